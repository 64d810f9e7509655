using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketPecaServico
    {
        public int tps_CodigoServico { get; set; }
    }
}
