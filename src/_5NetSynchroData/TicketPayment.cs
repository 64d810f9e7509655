/*
 * Plain partial record of five int fields and a decimal, carrying data only; any unset number
 * reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketPayment
    {
        public int tpy_CodigoLoja { get; set; }
        public int tpy_Serie { get; set; }
        public int tpy_NumeroTicket { get; set; }
        public int tpy_Sequencia { get; set; }
        public int tpy_CodigoFormaPagamento { get; set; }
        public decimal tpy_Valor { get; set; }
    }
}
