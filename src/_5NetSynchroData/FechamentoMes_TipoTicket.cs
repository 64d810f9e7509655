/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_TipoTicket
    {
        public int ftt_CodigoLoja { get; set; }
        public int ftt_Ano { get; set; }
        public int ftt_Mes { get; set; }
        public int ftt_TipoTicket { get; set; }
        public int ftt_Quantidade { get; set; }
    }
}
