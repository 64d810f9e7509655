/*
 * Maps month closing totals for LINQ to SQL, one row per shop, year and month through a three-part
 * primary key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Month closing of a shop
    /// </summary>
    [Table(Name = "FechamentoMes")]
    public partial class FechamentoMes
    {
        [Column(IsPrimaryKey = true)] public int fme_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fme_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int fme_Mes { get; set; }
        /// <summary>
        /// Both totals are non-nullable decimal and int, so a NULL in either column fails when the
        /// row is read.
        /// </summary>
        [Column] public decimal fme_ValorFaturamento { get; set; }
        [Column] public int fme_QuantidadeTickets { get; set; }
    }
}
