using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TabelaPrecoServicoPacoteItemCartaoExtrato
    {
        public int pce_Codigo { get; set; }
    }
}
