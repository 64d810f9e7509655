/*
 * Maps the TabelaPrecoKit table with an int key and a decimal price.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoKit")]
    public partial class TabelaPrecoKit
    {
        [Column(IsPrimaryKey = true)] public int tpt_Codigo { get; set; }
        /// <summary>
        /// An unset price is 0m, not NULL.
        /// </summary>
        [Column] public decimal tpt_Preco { get; set; }
    }
}
