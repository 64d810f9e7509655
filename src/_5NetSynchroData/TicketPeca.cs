/*
 * Partial record of five int fields, three nullable ints and three lists of related record types.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketPeca
    {
        public int tkp_CodigoLoja { get; set; }
        public int tkp_Serie { get; set; }
        public int tkp_NumeroTicket { get; set; }
        public int tkp_NumeroItem { get; set; }
        public int tkp_CodigoPeca { get; set; }
        public int? tkp_CodigoFuncionarioB2B { get; set; }
        public int? tkp_PontosUnidadeLavagem { get; set; }
        public int? tkp_Quantidade { get; set; }
        /// <summary>
        /// The lists start empty when the object is built, so items can be added without a null
        /// check; a caller may still set one to null.
        /// </summary>
        public List<TicketPecaAdicional> TicketPecaAdicional { get; set; } = new List<TicketPecaAdicional>();
        public List<TicketPecaObservacaoDefeito> TicketPecaObservacaoDefeito { get; set; } = new List<TicketPecaObservacaoDefeito>();
        public List<TicketPecaServico> TicketPecaServico { get; set; } = new List<TicketPecaServico>();
    }
}
