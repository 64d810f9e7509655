/*
 * Plain partial record of four int fields and a string; Ticket keeps instances of it in a list.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketObservacao
    {
        public int tob_CodigoLoja { get; set; }
        public int tob_Serie { get; set; }
        public int tob_NumeroTicket { get; set; }
        public int tob_Sequencia { get; set; }
        public string tob_Observacao { get; set; }
    }
}
