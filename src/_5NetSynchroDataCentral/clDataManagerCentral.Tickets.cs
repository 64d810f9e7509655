using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {

        public List<TicketPressing> GetTicketPressing(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public int InsertTicketPressing(TicketPressing tck, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool up_ExecuteUpdate_Ticket(Ticket ticketCentral)
        {
            throw new NotImplementedException();
        }

        public void DeleteTicketListFromTbSynchro(int p_CodeShop, int p_NumeroTicket)
        {
            throw new NotImplementedException();
        }

        public List<TicketPeca> up_New_ExecuteUpdate_TicketPeca(List<TicketPeca> p_arg0)
        {
            throw new NotImplementedException();
        }

        public List<TicketPecaServico> up_New_ExecuteUpdate_TicketPecaServico(List<TicketPecaServico> p_arg0)
        {
            throw new NotImplementedException();
        }

        public List<FluxoCaixa> up_New_ExecuteUpdateFluxoCaixa(List<FluxoCaixa> convertedFluxoCaixa)
        {
            throw new NotImplementedException();
        }

        public List<TicketPecaServico> up_ExecuteUpdateServicesCanceled_Ticket(List<object> convsertedTable)
        {
            throw new NotImplementedException();
        }

        public List<LogTicketTrocaFormaPagamento> Up_LogTicketTrocaFormaPagamentoByshop(IList<LogTicketTrocaFormaPagamento> p_table)
        {
            throw new NotImplementedException();
        }
    }
}
