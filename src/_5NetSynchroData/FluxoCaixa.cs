/*
 * Plain partial record of four int fields and a decimal; Ticket keeps instances of it in a list.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FluxoCaixa
    {
        public int fcx_CodigoLoja { get; set; }
        public int fcx_Codigo { get; set; }
        public int fcx_Serie { get; set; }
        public int fcx_NumeroTicket { get; set; }
        public decimal fcx_Valor { get; set; }
    }
}
