/*
 * Maps LINQ to SQL rows of TicketPecaServico: a service code on a ticket item, with its decimal
 * value and an optional cancellation date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketPecaServico")]
    public partial class TicketPecaServico
    {
        /// <summary>
        /// The key is shop, series, ticket, item and service code, so there is one row per service
        /// per item.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tps_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int tps_Serie { get; set; }
        [Column(IsPrimaryKey = true)] public int tps_NumeroTicket { get; set; }
        [Column(IsPrimaryKey = true)] public int tps_NumeroItem { get; set; }
        [Column(IsPrimaryKey = true)] public int tps_CodigoServico { get; set; }
        [Column] public decimal tps_Valor { get; set; }
        /// <summary>
        /// Nullable, so a row can have no cancellation date.
        /// </summary>
        [Column] public DateTime? tps_DataCancelamento { get; set; }
    }
}
