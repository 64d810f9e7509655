/*
 * Maps OrcamentoProduto lines under a three-part int key, with a product code and a quantity.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OrcamentoProduto")]
    public partial class OrcamentoProduto
    {
        /// <summary>
        /// The key is opr_CodigoLoja with opr_NumeroOrcamento and opr_Item, and the caller must set
        /// all three before inserting.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int opr_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int opr_NumeroOrcamento { get; set; }
        [Column(IsPrimaryKey = true)] public int opr_Item { get; set; }
        [Column] public int opr_CodigoProduto { get; set; }
        /// <summary>
        /// An unset quantity is 0, not NULL.
        /// </summary>
        [Column] public int opr_Quantidade { get; set; }
    }
}
