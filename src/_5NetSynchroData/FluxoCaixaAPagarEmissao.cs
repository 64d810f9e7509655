/*
 * Plain partial record of four int fields and a decimal; Ticket keeps instances of this type in a
 * list.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FluxoCaixaAPagarEmissao
    {
        public int fpe_CodigoLoja { get; set; }
        public int fpe_Codigo { get; set; }
        public int fpe_Serie { get; set; }
        public int fpe_NumeroTicket { get; set; }
        public decimal fpe_Valor { get; set; }
    }
}
