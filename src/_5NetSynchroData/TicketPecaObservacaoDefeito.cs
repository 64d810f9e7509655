using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketPecaObservacaoDefeito
    {
        public int tpd_CodigoLoja { get; set; }
        public int tpd_Serie { get; set; }
        public int tpd_NumeroTicket { get; set; }
        public int tpd_NumeroItem { get; set; }
        /// <summary>
        /// Shop, series, ticket and item number match the fields that name a TicketPeca.
        /// </summary>
        public int tpd_CodigoObservacaoDefeito { get; set; }
    }
}
