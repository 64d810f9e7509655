/*
 * Maps LINQ to SQL rows of TicketPrintedXML, each holding one XML string for a ticket.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketPrintedXML")]
    public partial class TicketPrintedXML
    {
        /// <summary>
        /// The key is shop, series and ticket number with no item, so a ticket has at most one row.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int txm_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int txm_Serie { get; set; }
        [Column(IsPrimaryKey = true)] public int txm_NumeroTicket { get; set; }
        [Column] public string txm_XML { get; set; }
    }
}
