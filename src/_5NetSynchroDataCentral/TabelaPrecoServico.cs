/*
 * Maps the TabelaPrecoServico table with an int key, a table code and a decimal price.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoServico")]
    public partial class TabelaPrecoServico
    {
        [Column(IsPrimaryKey = true)] public int tps_Codigo { get; set; }
        /// <summary>
        /// This is a non-nullable int, not part of the key.
        /// </summary>
        [Column] public int tps_CodigoTabela { get; set; }
        [Column] public decimal tps_Preco { get; set; }
    }
}
