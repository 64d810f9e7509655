/*
 * Maps the TabelaPrecoKilo table with an int key and a decimal price.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoKilo")]
    public partial class TabelaPrecoKilo
    {
        [Column(IsPrimaryKey = true)] public int tpk_Codigo { get; set; }
        /// <summary>
        /// An unset price is 0m.
        /// </summary>
        [Column] public decimal tpk_Preco { get; set; }
    }
}
