using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FluxoCaixa
    {
        public int fcx_Codigo { get; set; }
    }
}
