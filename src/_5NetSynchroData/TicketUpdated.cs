/*
 * Carries the same tps_ fields as TicketPecaServico except tps_Valor, keeping the service code and
 * nullable cancellation date.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketUpdated
    {
        public int tps_CodigoLoja { get; set; }
        public int tps_Serie { get; set; }
        public int tps_NumeroTicket { get; set; }
        public int tps_NumeroItem { get; set; }
        public int tps_CodigoServico { get; set; }
        public DateTime? tps_DataCancelamento { get; set; }
    }
}
