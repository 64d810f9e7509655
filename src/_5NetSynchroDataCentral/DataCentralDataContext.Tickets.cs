/*
 * Exposes the ticket, ticket-item, cash-flow and product tables through the shared context; every
 * property reads through GetTable, so all share this context's connection and change tracking.
 */
using System.Data.Linq;

namespace _5NetSynchroDataCentral
{
    public partial class DataCentralDataContext
    {
        public Table<Ticket> Ticket => GetTable<Ticket>();
        public Table<TicketPeca> TicketPeca => GetTable<TicketPeca>();
        /// <summary>
        /// TicketPecaServico, TicketPecaObservacaoDefeito, TicketProduto and TicketPressing here
        /// are not the like-named _5NetSynchroData classes, which this file does not import.
        /// </summary>
        public Table<TicketPecaServico> TicketPecaServico => GetTable<TicketPecaServico>();
        public Table<TicketPecaObservacaoDefeito> TicketPecaObservacaoDefeito => GetTable<TicketPecaObservacaoDefeito>();
        public Table<TicketPecaAdicional> TicketPecaAdicional => GetTable<TicketPecaAdicional>();
        public Table<FluxoCaixa> FluxoCaixa => GetTable<FluxoCaixa>();
        public Table<FluxoCaixaAPagarEmissao> FluxoCaixaAPagarEmissao => GetTable<FluxoCaixaAPagarEmissao>();
        public Table<TicketProduto> TicketProduto => GetTable<TicketProduto>();
        public Table<TicketObservacao> TicketObservacao => GetTable<TicketObservacao>();
        public Table<TicketPressing> TicketPressing => GetTable<TicketPressing>();
    }
}
