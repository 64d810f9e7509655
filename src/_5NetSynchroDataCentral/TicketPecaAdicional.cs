/*
 * Maps LINQ to SQL rows of TicketPecaAdicional, each holding a decimal value for one additional
 * code on one ticket item.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketPecaAdicional")]
    public partial class TicketPecaAdicional
    {
        /// <summary>
        /// The five key columns together identify a row: shop, series and ticket number, then the
        /// item, then the additional code, so each code can appear only once per item.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tpa_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int tpa_Serie { get; set; }
        [Column(IsPrimaryKey = true)] public int tpa_NumeroTicket { get; set; }
        [Column(IsPrimaryKey = true)] public int tpa_NumeroItem { get; set; }
        [Column(IsPrimaryKey = true)] public int tpa_CodigoAdicional { get; set; }
        [Column] public decimal tpa_Valor { get; set; }
    }
}
