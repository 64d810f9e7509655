/*
 * Maps the TabelaPrecoProduto table with an int key and a decimal price.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoProduto")]
    public partial class TabelaPrecoProduto
    {
        [Column(IsPrimaryKey = true)] public int tpo_Codigo { get; set; }
        /// <summary>
        /// An unset price is stored as 0m.
        /// </summary>
        [Column] public decimal tpo_Preco { get; set; }
    }
}
