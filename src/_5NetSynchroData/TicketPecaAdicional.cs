/*
 * Plain partial record of five int fields and a decimal; TicketPeca keeps instances of it in a
 * list.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketPecaAdicional
    {
        public int tpa_CodigoLoja { get; set; }
        public int tpa_Serie { get; set; }
        public int tpa_NumeroTicket { get; set; }
        public int tpa_NumeroItem { get; set; }
        public int tpa_CodigoAdicional { get; set; }
        public decimal tpa_Valor { get; set; }
    }
}
