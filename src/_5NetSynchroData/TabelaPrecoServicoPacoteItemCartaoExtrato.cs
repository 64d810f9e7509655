/*
 * Plain partial record of four int fields and a DateTime, carrying data only and no behaviour of
 * its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TabelaPrecoServicoPacoteItemCartaoExtrato
    {
        public int pce_CodigoLoja { get; set; }
        public int pce_Codigo { get; set; }
        public int pce_CodigoItemCartao { get; set; }
        public int pce_Quantidade { get; set; }
        public DateTime pce_Data { get; set; }
    }
}
