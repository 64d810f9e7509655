/*
 * Plain partial record of three int fields, a string and a fourth int, carrying data only and no
 * behaviour.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TabelaPrecoServicoPacoteItemCartao
    {
        public int tci_CodigoLoja { get; set; }
        public int tci_Codigo { get; set; }
        public int tci_CodigoPacote { get; set; }
        public string tci_NumeroCartao { get; set; }
        public int tci_Quantidade { get; set; }
    }
}
