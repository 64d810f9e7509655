using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Tables and procedures of the cards, prepayments, vouchers and subscriptions
    /// </summary>
    public partial class DataCentralDataContext
    {
        public Table<CartaoCliente> CartaoCliente => GetTable<CartaoCliente>();
        public Table<CartaoClienteExtrato> CartaoClienteExtrato => GetTable<CartaoClienteExtrato>();
        public Table<Vouchers> Vouchers => GetTable<Vouchers>();
        public Table<Prepayment> Prepayment => GetTable<Prepayment>();
        public Table<PrepaymentOperation> PrepaymentOperation => GetTable<PrepaymentOperation>();
        public Table<TabelaPrecoServicoPacote> TabelaPrecoServicoPacote => GetTable<TabelaPrecoServicoPacote>();
        public Table<TabelaPrecoServicoPacoteLoja> TabelaPrecoServicoPacoteLoja => GetTable<TabelaPrecoServicoPacoteLoja>();
        public Table<TabelaPrecoServicoPacoteItemCartao> TabelaPrecoServicoPacoteItemCartao => GetTable<TabelaPrecoServicoPacoteItemCartao>();
        public Table<TabelaPrecoServicoPacoteItemCartaoExtrato> TabelaPrecoServicoPacoteItemCartaoExtrato => GetTable<TabelaPrecoServicoPacoteItemCartaoExtrato>();
        public Table<SubscriptionsSynchro> SubscriptionsSynchro => GetTable<SubscriptionsSynchro>();

        /// <summary>
        /// Cards of a brand created in other shops since the last synchronisation less p_VariableHour hours
        /// </summary>
        [Function(Name = "dbo.pWS_Synchro_NewCarte")]
        public ISingleResult<pWS_Synchro_NewCarteResult> pWS_Synchro_NewCarte([Parameter(DbType = "Int")] int? p_CodeShop, [Parameter(DbType = "DateTime")] DateTime? p_DateLastSynchro, [Parameter(DbType = "Int")] int? p_VariableHour, [Parameter(DbType = "Int")] int? p_CodeMarque)
        {
            return (ISingleResult<pWS_Synchro_NewCarteResult>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), p_CodeShop, p_DateLastSynchro, p_VariableHour, p_CodeMarque).ReturnValue;
        }

        /// <summary>
        /// Prepayments that shops other than p_CodeShop changed since the last synchronisation
        /// </summary>
        [Function(Name = "dbo.pWS_Synchro_UpdatedPrepaymentsOtherShop")]
        public ISingleResult<pWS_Synchro_UpdatedPrepaymentsOtherShopResult> pWS_Synchro_UpdatedPrepaymentsOtherShop([Parameter(DbType = "Int")] int? p_CodeShop, [Parameter(DbType = "DateTime")] DateTime? p_DateLastSynchro)
        {
            return (ISingleResult<pWS_Synchro_UpdatedPrepaymentsOtherShopResult>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), p_CodeShop, p_DateLastSynchro).ReturnValue;
        }

        /// <summary>
        /// Prepayment operations that shops other than p_CodeShop made on one customer's card since
        /// the last synchronisation, other than the operation p_IDOpe
        /// </summary>
        [Function(Name = "dbo.pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarte")]
        public ISingleResult<pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarteResult> pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarte([Parameter(DbType = "Int")] int? p_CodeShop, [Parameter(DbType = "DateTime")] DateTime? p_DateLastSynchro, [Parameter(DbType = "Decimal")] decimal? p_Val, [Parameter(DbType = "VarChar(50)")] string p_IDCliente, [Parameter(DbType = "VarChar(50)")] string p_Carte, [Parameter(DbType = "BigInt")] long? p_IDOpe)
        {
            return (ISingleResult<pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarteResult>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), p_CodeShop, p_DateLastSynchro, p_Val, p_IDCliente, p_Carte, p_IDOpe).ReturnValue;
        }

        /// <summary>
        /// Subscriptions sold on cards that reached the centre since the last synchronisation
        /// </summary>
        [Function(Name = "dbo.pWS_Synchro_UpdatedSubcriptons")]
        public ISingleResult<pWS_Synchro_UpdatedSubcriptonsResult> pWS_Synchro_UpdatedSubcriptons([Parameter(DbType = "DateTime")] DateTime? p_DateLastSynchro)
        {
            return (ISingleResult<pWS_Synchro_UpdatedSubcriptonsResult>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), p_DateLastSynchro).ReturnValue;
        }

        /// <summary>
        /// Subscriptions sold on cards by shops other than p_CodeShop that reached the centre since the last synchronisation
        /// </summary>
        [Function(Name = "dbo.pWS_Synchro_UpdatedSubcriptonsByShopID")]
        public ISingleResult<pWS_Synchro_UpdatedSubcriptonsByShopIDResult> pWS_Synchro_UpdatedSubcriptonsByShopID([Parameter(DbType = "DateTime")] DateTime? p_DateLastSynchro, [Parameter(DbType = "Int")] int? p_CodeShop)
        {
            return (ISingleResult<pWS_Synchro_UpdatedSubcriptonsByShopIDResult>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), p_DateLastSynchro, p_CodeShop).ReturnValue;
        }

        /// <summary>
        /// Packages queued in SincronizacaoLoja for the shop, with the key of their queue row
        /// </summary>
        [Function(Name = "dbo.pWS_SynchroDown_Pacote")]
        public ISingleResult<pWS_SynchroDown_PacoteResult> pWS_SynchroDown_Pacote([Parameter(DbType = "Int")] int? p_CodeShop)
        {
            return (ISingleResult<pWS_SynchroDown_PacoteResult>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), p_CodeShop).ReturnValue;
        }

        /// <summary>
        /// Subscriptions queued in SincronizacaoLoja for the shop, with the key of their queue row
        /// </summary>
        [Function(Name = "dbo.pWS_SynchroDown_Subscriptions")]
        public ISingleResult<pWS_SynchroDown_SubscriptionsResult> pWS_SynchroDown_Subscriptions([Parameter(DbType = "Int")] int? p_CodeShop)
        {
            return (ISingleResult<pWS_SynchroDown_SubscriptionsResult>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), p_CodeShop).ReturnValue;
        }
    }
}
