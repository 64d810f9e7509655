/*
 * Plain data class holding a ticket's shop, series and number, with its XML kept as one string.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketPrintedXML
    {
        public int txm_CodigoLoja { get; set; }
        public int txm_Serie { get; set; }
        public int txm_NumeroTicket { get; set; }
        public string txm_XML { get; set; }
    }
}
