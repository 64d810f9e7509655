/*
 * Maps OrcamentoPecaServico rows under a four-part int key, each with a service code and a decimal
 * value.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OrcamentoPecaServico")]
    public partial class OrcamentoPecaServico
    {
        /// <summary>
        /// The key needs all four of store, number, ItemPeca and Item to match, and none of them is
        /// generated by the database.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ops_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int ops_NumeroOrcamento { get; set; }
        [Column(IsPrimaryKey = true)] public int ops_ItemPeca { get; set; }
        [Column(IsPrimaryKey = true)] public int ops_Item { get; set; }
        [Column] public int ops_CodigoServico { get; set; }
        /// <summary>
        /// An unset value is 0m and is stored as zero, not NULL.
        /// </summary>
        [Column] public decimal ops_Valor { get; set; }
    }
}
