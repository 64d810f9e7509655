/*
 * Maps ticket counts of a month closing by ticket kind for LINQ to SQL, one row per shop, year,
 * month and ticket kind.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Tickets of a month closing by ticket kind
    /// </summary>
    [Table(Name = "FechamentoMes_TipoTicket")]
    public partial class FechamentoMes_TipoTicket
    {
        [Column(IsPrimaryKey = true)] public int ftt_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int ftt_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int ftt_Mes { get; set; }
        /// <summary>
        /// Fourth key part: each ftt_TipoTicket value in a given shop and month gets its own row
        /// and count.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ftt_TipoTicket { get; set; }
        [Column] public int ftt_Quantidade { get; set; }
    }
}
