/*
 * Declares the WCF service contract for exchanging shop data; each operation is a request-reply
 * message whose arguments and results are serialized. Most Up_ operations send lists of
 * _5NetSynchroData types and get back lists of the same-named _5NetSynchroDataCentral types. Most
 * Down_ operations take a shop code, often with codeLocal and a country code, and return
 * central-namespace lists. The interface holds no state of its own: whether a string passed to
 * init_setConnexionCentrale affects later calls depends on the implementing service and its
 * instancing, not on this contract. No operation declares a FaultContract, so clients receive
 * service failures only as untyped faults.
 */
using _5NetSynchroData;
using _5NetSynchroDataCentral;
using System.Collections.Generic;
using System.ServiceModel;

namespace WcfSynchro
{
    /// <summary>
    /// Name and Namespace are not set here, so the contract takes the interface name and WCF's
    /// default XML namespace. Each operation's action is built from these and the method name, so
    /// renaming the interface or any method breaks clients generated against the current contract.
    /// </summary>
    [ServiceContract]
    public interface ISynchro
    {
        /// <summary>
        /// IsOneWay is not set, so this void operation is still request-reply: the caller waits for
        /// the reply and gets a fault if the service throws. Several later operations take a string
        /// of the same name and type as their own argument.
        /// </summary>
        [OperationContract]
        void init_setConnexionCentrale(string p_stringConnexionCentrale);

        /// <summary>
        /// Returns a single central TB_CentralShop rather than a list. The parameter names become
        /// element names in the message, so renaming AppiKey or p_CodeShop changes the wire format.
        /// </summary>
        [OperationContract]
        _5NetSynchroDataCentral.TB_CentralShop init_GetShop(int p_CodeShop, string AppiKey);

        /// <summary>
        /// Shop code comes first and country code second, and both are plain ints. A call that
        /// swaps them still compiles, and nothing in the contract notices the mistake.
        /// init_GetTicketList below uses the same pair in the same order.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.TB_ScriptSQL> up_GetScriptList(int p_CodeShop, int p_CountryCode);

        [OperationContract]
        List<_5NetSynchroDataCentral.TB_TicketToSynchro> init_GetTicketList(int p_CodeShop, int p_CountryCode);

        /// <summary>
        /// Both imported namespaces define types with the same simple names (Ticket, Cliente,
        /// CartaoCliente, LogActionOptIn and others), so every signature names its types in full.
        /// Dropping the prefix would be an ambiguous-reference compile error. This operation sends
        /// one Ticket and gets only a bool back.
        /// </summary>
        [OperationContract]
        bool Up_LocalTicket_WCF(_5NetSynchroData.Ticket p_TicketLocal);

        /// <summary>
        /// Sends the whole operator list in one message and gets a single bool for all of it, not a
        /// result per item.
        /// </summary>
        [OperationContract]
        bool Up_LocalOperators_WCF(List<_5NetSynchroData.Operador> p_OperatorLocal);

        /// <summary>
        /// The parameter and the result are both named Ticket, but they are distinct CLR types from
        /// different namespaces. The caller sends local headers and receives objects of the central
        /// shape.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Ticket> Up_LocalTicketHeaders_WCF(List<_5NetSynchroData.Ticket> p_TicketLocalHeaders);

        /// <summary>
        /// Takes one local object plus the shop code as a separate int and returns only a bool.
        /// </summary>
        [OperationContract]
        bool Up_LocalShop(_5NetSynchroData.clActualizationShopInfos p_upShop, int p_CodeShop);

        /// <summary>
        /// Takes IList&lt;T&gt; where neighbouring operations take List&lt;T&gt;. Both serialize to
        /// the same collection shape, so the choice affects only the service-side signature, not
        /// clients.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.ClienteHistorico> Up_ClientHistory_WCF(IList<_5NetSynchroData.ClienteHistorico> p_UpCliHist);

        [OperationContract]
        bool Up_ClientHistoryPago_WCF(IList<_5NetSynchroData.ClienteHistoricoPago> p_UpCliHistPago);

        /// <summary>
        /// The result list uses the central FluxoCaixa type, while the input uses the local type of
        /// the same name.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.FluxoCaixa> Up_FluxoCaica_WCF(List<_5NetSynchroData.FluxoCaixa> p_UpFCX);

        [OperationContract]
        List<_5NetSynchroDataCentral.TicketPeca> Up_TicketPeca_WCF(List<_5NetSynchroData.TicketPeca> p_UpTKP);

        [OperationContract]
        List<_5NetSynchroDataCentral.TicketPecaServico> Up_TicketPecaServico_WCF(List<_5NetSynchroData.TicketPecaServico> p_ListTicketPecaServico);

        [OperationContract]
        List<_5NetSynchroDataCentral.Cliente> Up_Client_WCF(List<_5NetSynchroData.Cliente> p_UpCLI);

        [OperationContract]
        List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartaoExtrato> Up_ItemService_WCF(List<_5NetSynchroData.TabelaPrecoServicoPacoteItemCartaoExtrato> p_UpPCE);

        [OperationContract]
        List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao> Up_TabelaPrecoServicoPacoteItemCartao_WCF(IList<_5NetSynchroData.TabelaPrecoServicoPacoteItemCartao> p_table);

        [OperationContract]
        List<_5NetSynchroDataCentral.B2BFuncionario> Up_B2B_WCF(List<_5NetSynchroData.B2BFuncionario> p_UpBFU);

        /// <summary>
        /// Besides the Lot list, this takes a second int argument named p_CodigoLojaLocal. Most
        /// other operations call that kind of value p_CodeShop or p_codeShop.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Lot> Up_Tracking_WCF(List<_5NetSynchroData.Lot> p_UpFCX, int p_CodigoLojaLocal);

        /// <summary>
        /// The table is chosen by a free string. The contract does not restrict which names are
        /// valid, so a misspelt name can only be caught by the service. Returns a DateTime, while
        /// Up_GetUltimateCode_WCF below returns an int for the same kind of input.
        /// </summary>
        [OperationContract]
        System.DateTime Up_GetUltimateDateFromCentral_WCF(int p_codeShop, string p_TableName);

        [OperationContract]
        int Up_GetUltimateCode_WCF(int p_codeShop, string p_TableName);

        [OperationContract]
        List<_5NetSynchroDataCentral.IndicadorHeterogeneoIndividual> Up_IndicadorHeterogeno_WCF(IList<_5NetSynchroData.IndicadorHeterogeneoIndividual> p_table);

        [OperationContract]
        List<_5NetSynchroDataCentral.OperadorEntradaSaidaFechamento> Up_Operador_WCF(IList<_5NetSynchroData.OperadorEntradaSaidaFechamento> p_table);

        [OperationContract]
        List<_5NetSynchroDataCentral.Cliente> Up_ClienteCleanWay_WCF(IList<_5NetSynchroData.Cliente> p_table);

        [OperationContract]
        List<_5NetSynchroDataCentral.Cliente> Up_NewCustomers_WCF(IList<_5NetSynchroData.Cliente> p_table);

        /// <summary>
        /// Sends and returns the same pair of CartaoCliente types as Up_CartaoCliente_WCF. The two
        /// remain separate operations with their own actions, so a client must call the one it
        /// means.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.CartaoCliente> Up_UpdateCustomersNewCardBalance_WCF(IList<_5NetSynchroData.CartaoCliente> p_table);

        /// <summary>
        /// Unlike most Up_ operations, this returns the local _5NetSynchroData.Ticket type, the
        /// same type that was sent, rather than a central one.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroData.Ticket> Up_NewTickets_WCF(IList<_5NetSynchroData.Ticket> p_table);

        /// <summary>
        /// Takes thirteen lists, p_table through p_table12, each of a different local
        /// FechamentoMes-related type, plus a string. Only central FechamentoMes items come back;
        /// the other twelve lists have no result list. Renaming any parameter changes the message
        /// elements and requires clients to be regenerated.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.FechamentoMes> Up_FechamentoMesNovo_WCF(IList<_5NetSynchroData.FechamentoMes> p_table
                                                        , IList<_5NetSynchroData.FechamentoMes_ClienteAtivos> p_table1
                                                        , IList<_5NetSynchroData.FechamentoMes_ClienteNovos> p_table2
                                                        , IList<_5NetSynchroData.FechamentoMes_Delivery> p_table3
                                                        , IList<_5NetSynchroData.FechamentoMes_DescontoEntrega> p_table4
                                                        , IList<_5NetSynchroData.FechamentoMes_EntregaDias> p_table5
                                                        , IList<_5NetSynchroData.FechamentoMes_PromocaoPeixeUrbano> p_table6
                                                        , IList<_5NetSynchroData.FechamentoMes_RecepcaoPorHora> p_table7
                                                        , IList<_5NetSynchroData.FechamentoMes_RecepcaoPorDiaSemana> p_table8
                                                        , IList<_5NetSynchroData.FechamentoMes_RecepcaoTipoPagamento> p_table9
                                                        , IList<_5NetSynchroData.FechamentoMes_Servico> p_table10
                                                        , IList<_5NetSynchroData.FechamentoMes_TipoPeca> p_table11
                                                        , IList<_5NetSynchroData.FechamentoMes_TipoTicket> p_table12, string p_stringConnexionCentrale);

        [OperationContract]
        List<_5NetSynchroDataCentral.ZDia> Up_Zdia_WCF(IList<_5NetSynchroData.ZDia> p_table);

        [OperationContract]
        List<_5NetSynchroDataCentral.CartaoCliente> Up_CartaoCliente_WCF(IList<_5NetSynchroData.CartaoCliente> p_table);

        [OperationContract]
        List<_5NetSynchroDataCentral.CartaoClienteExtrato> Up_CartaoClienteExtrato_WCF(IList<_5NetSynchroData.CartaoClienteExtrato> p_table);

        /// <summary>
        /// Like Up_CartaoExtratoNaoSincronizado_WCF below, this reports the whole list as one bool
        /// and returns no per-item result.
        /// </summary>
        [OperationContract]
        bool Up_CardVerifyNotExist_WCF(IList<_5NetSynchroData.CardVerify> p_table);

        [OperationContract]
        bool Up_CartaoExtratoNaoSincronizado_WCF(IList<_5NetSynchroData.CartaoClienteExtratoNaoSincronizado> p_table);

        /// <summary>
        /// Besides the Orders list, this takes two strings and a second list of local Covers. Only
        /// central Orders are returned, so the Covers list has no result of its own.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Orders> up_ManageCustomers_WCF(IList<_5NetSynchroData.Orders> p_table, string p_TypeConveyor, string p_CountryExterno, IList<_5NetSynchroData.Covers> p_LocalCovers);

        /// <summary>
        /// Returns IList of the local CardVerify type, the same type that Up_CardVerifyNotExist_WCF
        /// sends, rather than a central type. It is keyed by a single int code instead of a shop
        /// code.
        /// </summary>
        [OperationContract]
        IList<_5NetSynchroData.CardVerify> Down_CardVerify_WCF(int p_Code);

        /// <summary>
        /// The method name starts with a lowercase up without the _WCF suffix. Its operation name
        /// is taken from it exactly as written, so callers must match that spelling and case.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.AuditoriaContagemFechamentoCaixaDetalhe> up_LastAuditorioContagem(List<_5NetSynchroData.AuditoriaContagemFechamentoCaixaDetalhe> p_localContagem);

        /// <summary>
        /// p_Minutes and p_LivraisonDeDelais are both ints and sit side by side, so swapping them
        /// at a call site compiles silently. Up_UpdateDatesShop further down has a different
        /// signature and needs its own distinct name, because WCF cannot expose two methods under
        /// one operation name.
        /// </summary>
        [OperationContract]
        bool Up_UpdateDatesShop_WCF(int p_Minutes, int p_LivraisonDeDelais, int p_CodeShop, string p_Process);

        /// <summary>
        /// Takes no arguments and returns a DateTime. Down_GetCustomizacao and Down_getCEPCidade
        /// are the only other parameterless operations.
        /// </summary>
        [OperationContract]
        System.DateTime Util_GetDateTimeCentral();

        [OperationContract]
        List<_5NetSynchroDataCentral.Delivery> Up_Delivery_WCF(IList<_5NetSynchroData.Delivery> p_table);

        /// <summary>
        /// Takes six local Orcamento-related lists, p_table through p_table5, plus a string, and
        /// returns only central Orcamento items.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Orcamento> Up_Budget_WCF(IList<_5NetSynchroData.Orcamento> p_table
                                                                , IList<_5NetSynchroData.OrcamentoObservacao> p_table1
                                                                , IList<_5NetSynchroData.OrcamentoPeca> p_table2
                                                                , IList<_5NetSynchroData.OrcamentoPecaAdicional> p_table3
                                                                , IList<_5NetSynchroData.OrcamentoPecaServico> p_table4
                                                                , IList<_5NetSynchroData.OrcamentoProduto> p_table5, string p_stringConnexionCentrale);

        /// <summary>
        /// Sends local TicketUpdated items but receives central TicketPecaServico items, a
        /// different type from the one sent.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.TicketPecaServico> Up_UpdateTicketServicesCanceled_WCF(IList<_5NetSynchroData.TicketUpdated> p_table);

        /// <summary>
        /// Returns an int for the whole list rather than a list or bool. The parameter does not
        /// follow the p_ prefix used elsewhere, and that name is what appears in the message.
        /// </summary>
        [OperationContract]
        int Up_CheckVouchers(IList<_5NetSynchroData.BonPrivSynchroData> bonPrivSynchroData);

        [OperationContract]
        bool Up_DCI_AR_DiarioDeIva_WCF(List<_5NetSynchroData.DCI_AR_DiarioDeIva> l_DCI_AR_DiarioDeIva);

        /// <summary>
        /// The return type comes from the Models sub-namespace, which the using directives above do
        /// not import, so its full name is required.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Models.TofUpdate> Down_getTofUpdate(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.SincronizacaoLoja> Down_GetUpdateSincronizacaoLoja(int p_codeShop);

        /// <summary>
        /// Takes no shop code, while Down_GetCustomizacaoByShop below returns the same type
        /// filtered by one int. The two need different method names because WCF operations cannot
        /// be overloaded without explicit names.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Customizacao> Down_GetCustomizacao();

        [OperationContract]
        List<_5NetSynchroDataCentral.Customizacao> Down_GetCustomizacaoByShop(int p_codeShop);

        /// <summary>
        /// First of a family of delete operations that share p_codeShop and Prefix. The others take
        /// one int, a list of ints, one string, a list of strings or a list of long keys, each
        /// under its own method name, since the contract cannot overload one name.
        /// </summary>
        [OperationContract]
        bool Down_DeleteSincronizacaoLoja(int p_codeShop, string Prefix);

        [OperationContract]
        bool Down_DeleteSincronizacaoLojabYcODE(int p_codeShop, string Prefix, int Code);

        [OperationContract]
        bool Down_DeleteSincronizacaoLojaByListCode(int p_codeShop, string Prefix, List<int> Code);

        [OperationContract]
        bool Down_ReleaseShopVersion(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.OperadorLoja_Local> Down_GetUsersfromShop(int p_codeShop);

        /// <summary>
        /// OldValue and NewValue are two separate int lists, and nothing in the signature ties
        /// their lengths together. The table is again chosen by a free string.
        /// </summary>
        [OperationContract]
        bool ValidationDownOK(int p_codeShop, string p_Table, List<int> OldValue, List<int> NewValue, int p_CodeCountry);

        /// <summary>
        /// This and the service, article and product operations below take the shop code, codeLocal
        /// and country code in that order.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.ServicoGrupo> Down_GetGroupServices(int p_codeShop, int codeLocal, int p_CodeCountry);

        [OperationContract]
        List<_5NetSynchroDataCentral.ServicoUpdated> Down_GetServices(int p_codeShop, int codeLocal, int p_CodeCountry);

        /// <summary>
        /// Puts the country code before the shop code, the reverse of Down_GetServices. Since both
        /// are ints, a call with them swapped still compiles. Down_GetArticlesByIDs has the same
        /// reversed order.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.ServicoUpdated> Down_GetServicesById(int p_CodeCountry, int p_codeShop, List<int> serviceIds);

        [OperationContract]
        List<_5NetSynchroDataCentral.PecaUpdated> Down_GetArticles(int p_codeShop, int codeLocal, int p_CodeCountry);

        [OperationContract]
        List<_5NetSynchroDataCentral.PecaUpdated> Down_GetArticlesByIDs(int p_CodeCountry, int p_CodeShop, List<int> ArticleIDs);

        [OperationContract]
        List<_5NetSynchroDataCentral.ProdutoUpdated> Down_GetProduts(int p_codeShop, int codeLocal, int p_CodeCountry);

        [OperationContract]
        List<_5NetSynchroDataCentral.ProdutoGrupo> Down_GetGroupProduts(int p_codeShop, int codeLocal, int p_CodeCountry);

        [OperationContract]
        List<_5NetSynchroDataCentral.ProdutoMarca> Down_GetBrandProduts(int p_codeShop, int codeLocal, int p_CodeCountry);

        [OperationContract]
        List<_5NetSynchroDataCentral.ProdutoSubGrupo> Down_GetSubGroupProduts(int p_codeShop, int codeLocal, int p_CodeCountry);

        [OperationContract]
        List<_5NetSynchroDataCentral.PecaFamilia> Down_GetFamilyArticles(int p_codeShop, int codeLocal, int p_CodeCountry);

        /// <summary>
        /// Has no Down_ prefix and takes only the shop code. Down_getOneTabelaPrecoServico below
        /// returns the same PriceList type for a single int ID instead.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.PriceList> getTabelaPrecoServico(int p_CodeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.PriceList> Down_getOneTabelaPrecoServico(int p_ID);

        /// <summary>
        /// From here on, most Down_ operations take only the shop code and codeLocal, without the
        /// country code used by the service, article and product operations above.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Equipamento> Down_GetEquipements(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Impressora> Down_GetPrinters(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.JustificativaAbortarTicket> Down_GetJustifCancelTck(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.JustificativaAlteracaoFormaPagamento> Down_GetJustifModifPaiement(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.JustificativaAnulacao> Down_GetJustifCancel(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.JustificativaDesconto> Down_GetJUstifPromo(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.JustificativaForcarPreco> Down_GetJustifPriceForced(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.JustificativaIndenizacao> Down_GetJustifIndemnity(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.JustificativaRetrabalho> Down_GetJustifRework(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ObservacaoCor> Down_GetObsColor(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ObservacaoDefeitoUpdated> Down_GetObsDefect(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ObservacaoDefeitoPeca> Down_GetObsArtDefect(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ObservacaoDefeitoPecaFamilia> Down_GetObsArtFamilyDefect(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ObservacaoEstampa> Down_GetObsPrint(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ObservacaoMarca> Down_GetObsBrand(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ObservacaoTamanho> Down_GetObsSize(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ClienteFormaConhecimento> Down_GetCustomersKnowledge(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.GrupoObservacaoDefeito> Down_GetGroupDefect(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ClienteProfissao> Down_GetProfsCustomers(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ClienteRenda> Down_GetIncomeCustomers(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ClienteTitulo> Down_GetTitleCustomers(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ClienteEscolaridade> Down_GetSchoolCustomers(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Pais> Down_GetCountry(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.UF> Down_GetUF(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.CedulaMoeda> Down_GetMoney(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Desconto> Down_GetDiscounts(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.DataPrevistaEntrega> Down_GetDateDelivery(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.FormaPagamento> Down_GetPaymentMode(int p_codeShop, int codeLocal);

        /// <summary>
        /// Returns PaymentModeUpdated rather than the FormaPagamento type of Down_GetPaymentMode,
        /// although both take the same two arguments.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.PaymentModeUpdated> Down_GetPaymentModeUpdated(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Categoria> Down_GetCategory(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Conta> Down_GetContacts(int p_codeShop, int codeLocal);

        /// <summary>
        /// Returns the same central Desconto type as Down_GetDiscounts with the same arguments. The
        /// two are separate operations and separate actions.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Desconto> Down_GetDiscountsToDesactivate(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Indicador> Down_GetIndicators(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.OperadorFuncao> Down_GetOpeFunctions(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.OperadorMotivoSaida> Down_GetOpeMotivationExit(int p_codeShop, int codeLocal);

        /// <summary>
        /// The price-list operations here take only the shop code, with no codeLocal.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.PriceListProducts> Down_GetProductsPriceList(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.PriceListKilo> Down_GetPriceListKilo(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.PriceListKit> Down_GetPriceListKit(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.Promocao> Down_GetPromotions(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Promocao> Down_GetPromotionsAssocied(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.TabelaPrecoServicoPacote> Down_GetSubcriptionsAssocied(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.SubcriptionsUpdated> Down_GetSubcriptionsAndItemsAssocied(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.PromocaoDescontoAcumuladoRegraFaturamento> Down_GetPromosAccumulatedBillingRule(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.PromocaoFormaPagamento> Down_GetPromosPayementMode(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.PromocaoPecaFamiliaRegra> Down_GetPromosArtFamilyRue(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.PromocaoPecaServicoBeneficio> Down_GetPromosArtServicesBenefit(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.PromocaoPecaServicoRegra> Down_GetPromosArtServiceRule(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.PromocaoRanking> Down_GetPromosRanking(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.PromocaoServicoGrupoRegra> Down_GetPromosServiceGroupRule(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Convenio> Down_GetAgreements(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.PerguntasGerais> Down_GetgeneralQuestions(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.ProdutoDevolucao> Down_GetProductReturns(int p_codeShop, int codeLocal);

        /// <summary>
        /// Takes only a string, with no shop code.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.PecaAdicional> Down_GetAddArticles(string p_stringConnexionCentrale);

        [OperationContract]
        List<_5NetSynchroDataCentral.SubcriptionsUpdated> Down_GetSubcriptionsUpdated(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.UnidadeSoftwareExterno> Down_GetShopsoftware(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.EmailDestinatario> Down_GetEmaildestinataire(int p_codeShop, int codeLocal);

        [OperationContract]
        List<_5NetSynchroDataCentral.Mensagem> Down_GetMessages(int p_codeShop);

        [OperationContract]
        bool Down_UpdateMessage(int p_codeShop, int code);

        [OperationContract]
        List<_5NetSynchroDataCentral.IndicadorMeta> Down_getIndicadorMeta(int p_codeShop, int codelocal);

        /// <summary>
        /// Returns the same result type as Down_getUpdatedCustomerB2B below, with the same
        /// arguments. Only the operation called tells the two apart.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_Synchro_NewClientB2BResult> Down_getNewCustomerB2B(int p_CodeShop, int p_country);

        [OperationContract]
        bool Up_UpdateB2BLocalCliente(int p_CodeShop, int codeClientB2B, int Newcode);

        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_Synchro_NewClientB2BResult> Down_getUpdatedCustomerB2B(int p_CodeShop, int p_country);

        [OperationContract]
        List<_5NetSynchroDataCentral.B2BUniforme> Down_getB2BUniforme(int p_CodeShop, List<string> p_CodigoBarras);

        [OperationContract]
        List<_5NetSynchroDataCentral.B2BUniforme> Down_getB2BUniformeByCodeBFU(int p_CodeShop, int p_CodigoBFU);

        /// <summary>
        /// IdBrand, IdSize and IdColor are int?, so a caller can send null for any of them; every
        /// other number here is a required int. The parameter called value is an int here but a
        /// short in Up_UpdateB2BFuncionario below.
        /// </summary>
        [OperationContract]
        bool Up_UpdateB2BUniforme(int p_CodeShop, string p_CodigoBarras, int Code, int CodeEmp, int value, int? IdBrand, int? IdSize, int? IdColor, string Comment);

        /// <summary>
        /// value is a short, so a caller holding an int must narrow it before the call.
        /// </summary>
        [OperationContract]
        bool Up_UpdateB2BFuncionario(int p_CodeShop, int Code, int CodeCliB2B, short value, System.DateTime DateTck);

        /// <summary>
        /// Sends a single local TicketPressing and returns an int, whereas Down_getTicketPressing
        /// returns central TicketPressing items as a list.
        /// </summary>
        [OperationContract]
        int Up_InsertTicketPressing(_5NetSynchroData.TicketPressing tcp);

        [OperationContract]
        List<_5NetSynchroDataCentral.TicketPressing> Down_getTicketPressing(int p_CodeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.B2BFuncionario> Down_getB2BFuncionario(int p_CodeShop, int codelocal, int country);

        [OperationContract]
        List<_5NetSynchroDataCentral.TabelaPrecoServicoOrdenacaoPeca> Down_getOrdenacaoPeca(int p_CodeShop, int codelocal, int country);

        /// <summary>
        /// Filters only by a DateTime. The ByCodeShop variant below adds the shop code and needs
        /// its own name for the same overload reason.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.Cliente> Down_GetClienteByDataUltimaAlteracaoCentral(System.DateTime DataUltimaAlteracaoCentral);

        [OperationContract]
        List<_5NetSynchroDataCentral.Cliente> Down_GetClienteByDataUltimaAlteracaoCentralByCodeShop(int p_CodeShop, System.DateTime DataUltimaAlteracaoCentral);

        [OperationContract]
        List<_5NetSynchroDataCentral.CEPCidade> Down_getCEPCidade();

        [OperationContract]
        List<_5NetSynchroDataCentral.Orders> Down_getOrders(int p_CodeShop);

        /// <summary>
        /// Returns one OrderCustomers object for an int ID rather than a list.
        /// Down_getOrdersDetails uses the same kind of ID argument.
        /// </summary>
        [OperationContract]
        _5NetSynchroDataCentral.OrderCustomers Down_getOrderCustomers(int ID);

        [OperationContract]
        List<_5NetSynchroDataCentral.OrdersDetails> Down_getOrdersDetails(int ID);

        [OperationContract]
        List<_5NetSynchroDataCentral.DominioEmail> Down_GetEmailDomaine(int p_CodeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_Synchro_UpdatedSubcriptonsResult> Down_GetUpdatedSubcriptonsOtherShops(System.DateTime p_datelastSynchro);

        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_Synchro_UpdatedSubcriptonsByShopIDResult> Down_GetUpdatedSubcriptonsOtherShopsByCodeShop(int p_CodeShop, System.DateTime p_datelastSynchro);

        [OperationContract]
        bool Up_UpdateDatesShop(int p_CodeShop, string type, System.DateTime dateMAJ);

        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_Synchro_UpdatedPrepaymentsOtherShopResult> Down_GetUpdatedPrepaymentsOtherShop(int p_CodeShop, System.DateTime p_datelastSynchro);

        /// <summary>
        /// Mixes a DateTime, a decimal, two strings and a long after the shop code. All are
        /// required, and none is nullable.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarteResult> Down_GetUpdatedPrepaymentsOtherShopForOneCarte(int p_CodeShop, System.DateTime p_datelastSynchro, decimal val, string idclient, string carte, long IDOpe);

        /// <summary>
        /// Besides the date, takes two ints, and the ByShop variant below adds the shop code in
        /// front. Because both ints sit next to each other, swapping them compiles silently.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_Synchro_NewCarteResult> Down_GeNewCarte(System.DateTime p_datelastSynchro, int variablehour, int CodeMarque);

        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_Synchro_NewCarteResult> Down_GetNewCarteByShop(int p_CodeShop, System.DateTime p_datelastSynchro, int variablehour, int CodeMarque);

        [OperationContract]
        bool UpdateDataUltimaAlteracaoByCartaoCliente(int p_CodeShop, string ccl_IDCliente);

        [OperationContract]
        List<_5NetSynchroDataCentral.CartaoCliente> GetUpdatedCarte(System.DateTime p_datelastSynchro);

        [OperationContract]
        List<_5NetSynchroDataCentral.CartaoCliente> GetUpdatedCarteByShop(int p_CodeShop, System.DateTime p_datelastSynchro);

        [OperationContract]
        int GetIdDCI_AR_DiarioDeIva(int p_CodeShop);

        /// <summary>
        /// Returns int?, so null is a legal reply and callers must handle it separately from any
        /// number.
        /// </summary>
        [OperationContract]
        int? GetMemberByShop(int p_CodeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.ImagemPromocao> Down_GetPicturePromo(int p_codeShop);

        /// <summary>
        /// Returns one central Loja object rather than a list.
        /// </summary>
        [OperationContract]
        _5NetSynchroDataCentral.Loja Down_GetInfosShop(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteLoja> Down_getSubcriptionsToDelete(int p_CodeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.LogActionOptIn> Down_getLogActionOptIn(int p_CodeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.LogActionOptIn> Up_LogActionOptIn(IList<_5NetSynchroData.LogActionOptIn> p_table);

        [OperationContract]
        bool Down_DeleteSincronizacaoLojaByStringCode(int p_codeShop, string Prefix, string Code);

        [OperationContract]
        bool Down_DeleteSincronizacaoLojaByListeStringCode(int p_codeShop, string Prefix, List<string> Code);

        [OperationContract]
        List<_5NetSynchroDataCentral.Prepayment> Up_Prepayment_WCF(List<_5NetSynchroData.Prepayment> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.PrepaymentOperation> Up_PrepaymentOperation_WCF(List<_5NetSynchroData.PrepaymentOperation> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.B2BClaim> Down_getB2BClaim(int p_CodeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.B2BClaimArticleCategory> Down_getB2BClaimArticleCategory(long ID);

        /// <summary>
        /// Sends two local lists and gets back a list of long values instead of objects.
        /// </summary>
        [OperationContract]
        List<long> Up_UpdateB2BClaimArticleCategory(List<_5NetSynchroData.B2BClaim> lclaims, List<_5NetSynchroData.B2BClaimArticleCategory> lclaimcategory);

        [OperationContract]
        List<_5NetSynchroDataCentral.PromocaoLoja> Down_GetPromosToDesactivate(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.SubLot> Up_SubLot_WCF(List<_5NetSynchroData.SubLot> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.SubLotItem> Up_SubLotItem_WCF(List<_5NetSynchroData.SubLotItem> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.Document> Up_Document_WCF(List<_5NetSynchroData.Document> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.DocumentDuplicata> Up_DocumentDuplicata_WCF(List<_5NetSynchroData.DocumentDuplicata> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.GrandTotal> Up_GrandTotal_WCF(List<_5NetSynchroData.GrandTotal> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.ClientMKT> Down_GetClientInfosMKT(int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.LogComunicacaoCliente> Up_LogCommunicationClient_WCF(List<_5NetSynchroData.LogComunicacaoCliente> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.LogSynchroDownCliente> Up_LogSynchroDownClient_WCF(List<_5NetSynchroData.LogSynchroDownCliente> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.TicketPayment> Up_TicketPayment_WCF(List<_5NetSynchroData.TicketPayment> p_Up);

        [OperationContract]
        List<_5NetSynchroDataCentral.TicketPrintedXML> Up_TicketPrintedXML_WCF(List<_5NetSynchroData.TicketPrintedXML> p_Up);

        /// <summary>
        /// Takes the list, the shop code and a string, and returns central items of the type whose
        /// local form was sent.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao> Up_SubcriptionsByshop(IList<_5NetSynchroData.TabelaPrecoServicoPacoteItemCartao> p_table, int p_codeShop, string p_stringConnexionCentrale);

        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_SynchroDown_PacoteResult> Down_GetSynchroDownPacote(int p_CodeShop, string p_stringConnexionCentrale);

        [OperationContract]
        bool Up_DeleteSincronizacaoLojaByKey(int p_codeShop, List<long> Key, string p_stringConnexionCentrale);

        /// <summary>
        /// The only operation whose argument and result are each a single plain string.
        /// </summary>
        [OperationContract]
        string GetShortURL(string longUrl);

        [OperationContract]
        bool Up_ConfigEquipmentShop(int p_codeShop, List<_5NetSynchroData.INI> Eqts);

        /// <summary>
        /// Both sent and returned items use the central SubscriptionsSynchro type, not a local one.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.SubscriptionsSynchro> Up_HeaderSubcriptionsByshop(IList<_5NetSynchroDataCentral.SubscriptionsSynchro> p_table, int p_codeShop, string p_stringConnexionCentrale);

        [OperationContract]
        List<_5NetSynchroDataCentral.pWS_SynchroDown_SubscriptionsResult> Down_GetSynchroDownSubscriptions(int p_CodeShop, string p_stringConnexionCentrale);

        /// <summary>
        /// This void operation is still request-reply, and it sends central LocalSyncStatus items
        /// instead of local types.
        /// </summary>
        [OperationContract]
        void Up_LocalSyncByshop(IList<_5NetSynchroDataCentral.LocalSyncStatus> p_table, int p_codeShop);

        [OperationContract]
        List<_5NetSynchroDataCentral.TagsArticles> Up_TagsArticlesByshop(IList<_5NetSynchroDataCentral.TagsArticles> p_table, int p_codeShop);

        /// <summary>
        /// Like Up_TagsArticlesByshop and Up_LogTicketTrocaFormaPagamentoByshop, this sends and
        /// receives central types.
        /// </summary>
        [OperationContract]
        List<_5NetSynchroDataCentral.LoginLocal> Up_LoginLocal(IList<_5NetSynchroDataCentral.LoginLocal> p_table);

        [OperationContract]
        List<_5NetSynchroDataCentral.LogTicketTrocaFormaPagamento> Up_LogTicketTrocaFormaPagamentoByshop(IList<_5NetSynchroDataCentral.LogTicketTrocaFormaPagamento> p_table);
    }
}
