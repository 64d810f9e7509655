using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        public List<T> selectTableGeneric<T>(Type p_Type, int p_Code, string p_Filter) where T : class
        {
            throw new NotImplementedException();
        }

        public List<TabelaPrecoServicoPacoteLoja> getSubcriptionsToDelete(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<TabelaPrecoServicoPacote> getSubcriptionsForOneShop(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<SubcriptionsUpdated> getSubcriptionsAndItemsForOneShop(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<SubcriptionsUpdated> getSubcriptionsUpdated(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<pWS_Synchro_UpdatedSubcriptonsResult> GetUpdatedSubcriptonsOtherShops(DateTime p_datelastSynchro, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<pWS_Synchro_UpdatedSubcriptonsByShopIDResult> GetUpdatedSubcriptonsOtherShopsByCodeshop(DateTime p_datelastSynchro, NTLog p_log, int p_CodeShop)
        {
            throw new NotImplementedException();
        }

        public List<pWS_Synchro_UpdatedPrepaymentsOtherShopResult> GetUpdatedPrepaymentsOtherShop(int p_CodeShop, DateTime p_datelastSynchro, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarteResult> GetUpdatedPrepaymentsOtherShopForOneCarte(int p_CodeShop, DateTime p_datelastSynchro, decimal val, string idclient, string carte, long IDOpe, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<pWS_Synchro_NewCarteResult> GeNewCarteByShop(int p_CodeShop, DateTime p_datelastSynchro, int variablehour, int CodeMarque, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool UpdateDataUltimaAlteracaoByCartaoCliente(int p_CodeShop, string ccl_IDCliente, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<CartaoCliente> GetUpdatedCarteByShop(int p_CodeShop, DateTime p_datelastSynchro, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool? CheckInsertVouchers(string cardNumber, int shopCode, int ticketNumber, int ticketSerie, string idCliente)
        {
            throw new NotImplementedException();
        }

        public List<TabelaPrecoServicoPacoteItemCartaoExtrato> up_ExecuteUpdateServicoItem(List<TabelaPrecoServicoPacoteItemCartaoExtrato> p_arg0)
        {
            throw new NotImplementedException();
        }

        public List<TabelaPrecoServicoPacoteItemCartao> Up_SubcriptionsByshop(List<object> genericUp, int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<SubscriptionsSynchro> Up_NewSubcriptionsByshop(IList<SubscriptionsSynchro> p_table, int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<pWS_SynchroDown_PacoteResult> GetSynchroDownPacote(NTLog p_log, int p_CodeShop)
        {
            throw new NotImplementedException();
        }

        public List<pWS_SynchroDown_SubscriptionsResult> GetSynchroDownSubscriptions(NTLog p_log, int p_CodeShop)
        {
            throw new NotImplementedException();
        }

        public bool Down_DeleteSincronizacaoLojaByKey(int p_codeShop, List<long> Key, NTLog p_log)
        {
            throw new NotImplementedException();
        }
    }
}
