using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        /// <summary>
        /// The shop's promotions that it has to switch off
        /// </summary>
        public List<PromocaoLoja> getPromosToDelete(int p_codeShop, NTLog p_log)
        {
            return Read(db => db.PromocaoLoja.Where(p => p.plj_CodigoLoja == p_codeShop && p.plj_Ativo == false).ToList());
        }

        /// <summary>
        /// The brand observations queued for the shop
        /// </summary>
        public List<ObservacaoMarca> getObsBrand(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ObservacaoMarca>(p_codeShop);
        }

        /// <summary>
        /// The size observations queued for the shop
        /// </summary>
        public List<ObservacaoTamanho> getObsSize(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ObservacaoTamanho>(p_codeShop);
        }

        /// <summary>
        /// The ways customers came to know the shop queued for the shop
        /// </summary>
        public List<ClienteFormaConhecimento> getCustomersKnowledge(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ClienteFormaConhecimento>(p_codeShop);
        }

        /// <summary>
        /// The groups of defect observations queued for the shop
        /// </summary>
        public List<GrupoObservacaoDefeito> getJGroupDefect(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<GrupoObservacaoDefeito>(p_codeShop);
        }

        /// <summary>
        /// The customer professions queued for the shop
        /// </summary>
        public List<ClienteProfissao> getCustomersProf(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ClienteProfissao>(p_codeShop);
        }

        /// <summary>
        /// The customer incomes queued for the shop
        /// </summary>
        public List<ClienteRenda> getCustomersIncome(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ClienteRenda>(p_codeShop);
        }

        /// <summary>
        /// The customer titles queued for the shop
        /// </summary>
        public List<ClienteTitulo> getCustomersTitle(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ClienteTitulo>(p_codeShop);
        }

        /// <summary>
        /// The countries queued for the shop
        /// </summary>
        public List<Pais> getCountry(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Pais>(p_codeShop);
        }

        /// <summary>
        /// The states queued for the shop
        /// </summary>
        public List<UF> getUF(int p_codeShop, NTLog p_log)
        {
            return Queued<UF>(p_codeShop);
        }

        /// <summary>
        /// The notes and coins queued for the shop
        /// </summary>
        public List<CedulaMoeda> getMoney(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<CedulaMoeda>(p_codeShop);
        }

        /// <summary>
        /// The active discounts queued for the shop
        /// </summary>
        public List<Desconto> getDiscount(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Desconto>(p_codeShop, d => d.des_Ativo == true);
        }

        /// <summary>
        /// The discounts queued for the shop that it has to switch off
        /// </summary>
        public List<Desconto> getDiscountToDesactivate(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Desconto>(p_codeShop, d => d.des_Ativo == false);
        }

        /// <summary>
        /// The expected delivery dates queued for the shop
        /// </summary>
        public List<DataPrevistaEntrega> getDateDelivery(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<DataPrevistaEntrega>(p_codeShop);
        }

        /// <summary>
        /// The payment modes queued for the shop
        /// </summary>
        public List<FormaPagamento> getPaymentMode(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<FormaPagamento>(p_codeShop);
        }

        /// <summary>
        /// The payment modes queued for the shop, as the shop applies them
        /// </summary>
        public List<PaymentModeUpdated> getPaymentModeUpdated(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Copy<FormaPagamento, PaymentModeUpdated>(Queued<FormaPagamento>(p_codeShop));
        }

        /// <summary>
        /// The categories queued for the shop
        /// </summary>
        public List<Categoria> getCategory(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Categoria>(p_codeShop);
        }

        /// <summary>
        /// The contacts queued for the shop
        /// </summary>
        public List<Conta> getContacts(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Conta>(p_codeShop);
        }

        /// <summary>
        /// The customer schooling levels queued for the shop
        /// </summary>
        public List<ClienteEscolaridade> getCustomersScol(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ClienteEscolaridade>(p_codeShop);
        }

        /// <summary>
        /// The indicators queued for the shop
        /// </summary>
        public List<Indicador> getIndicators(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Indicador>(p_codeShop);
        }

        /// <summary>
        /// The operator functions queued for the shop
        /// </summary>
        public List<OperadorFuncao> getOpertorsFunction(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<OperadorFuncao>(p_codeShop);
        }

        /// <summary>
        /// The operator exit reasons queued for the shop
        /// </summary>
        public List<OperadorMotivoSaida> getOpertorsExitMotivation(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<OperadorMotivoSaida>(p_codeShop);
        }

        /// <summary>
        /// The promotions queued for the shop
        /// </summary>
        public List<Promocao> getPromos(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Promocao>(p_codeShop);
        }

        /// <summary>
        /// The promotions active for the shop in PromocaoLoja
        /// </summary>
        public List<Promocao> getPromosForOneShop(int p_codeShop, NTLog p_log)
        {
            return Read(db => WithKeys<Promocao>(db, db.PromocaoLoja.Where(p => p.plj_CodigoLoja == p_codeShop && p.plj_Ativo == true).ToList().Select(p => (object)p.plj_CodigoPromocao), null));
        }

        /// <summary>
        /// The promotion pictures queued for the shop
        /// </summary>
        public List<ImagemPromocao> getPicturePromo(int p_codeShop, NTLog p_log)
        {
            return Queued<ImagemPromocao>(p_codeShop);
        }

        /// <summary>
        /// The accumulated-discount billing rules of the promotions queued for the shop
        /// </summary>
        public List<PromocaoDescontoAcumuladoRegraFaturamento> getPromosDescontoAcumuladoRegraFaturamento(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<PromocaoDescontoAcumuladoRegraFaturamento>(p_codeShop);
        }

        /// <summary>
        /// The payment-mode rules of the promotions queued for the shop
        /// </summary>
        public List<PromocaoFormaPagamento> getPromosFormaPagamento(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<PromocaoFormaPagamento>(p_codeShop);
        }

        /// <summary>
        /// The article-family rules of the promotions queued for the shop
        /// </summary>
        public List<PromocaoPecaFamiliaRegra> getPromosPecaFamiliaRegra(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<PromocaoPecaFamiliaRegra>(p_codeShop);
        }

        /// <summary>
        /// The article-service benefits of the promotions queued for the shop
        /// </summary>
        public List<PromocaoPecaServicoBeneficio> getPromosPecaServicoBeneficio(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<PromocaoPecaServicoBeneficio>(p_codeShop);
        }

        /// <summary>
        /// The article-service rules of the promotions queued for the shop
        /// </summary>
        public List<PromocaoPecaServicoRegra> getPromosPecaServicoRegra(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<PromocaoPecaServicoRegra>(p_codeShop);
        }

        /// <summary>
        /// The promotion rankings queued for the shop
        /// </summary>
        public List<PromocaoRanking> getPromosRanking(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<PromocaoRanking>(p_codeShop);
        }

        /// <summary>
        /// The service-group rules of the promotions queued for the shop
        /// </summary>
        public List<PromocaoServicoGrupoRegra> getPromosServicoGrupoRegra(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<PromocaoServicoGrupoRegra>(p_codeShop);
        }

        /// <summary>
        /// The agreements queued for the shop
        /// </summary>
        public List<Convenio> getAgreement(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Convenio>(p_codeShop);
        }

        /// <summary>
        /// The general questions queued for the shop
        /// </summary>
        public List<PerguntasGerais> getGeneralQuestions(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<PerguntasGerais>(p_codeShop);
        }

        /// <summary>
        /// The product returns queued for the shop
        /// </summary>
        public List<ProdutoDevolucao> getProductReturns(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ProdutoDevolucao>(p_codeShop);
        }

        /// <summary>
        /// The shop's messages that it has not read yet
        /// </summary>
        public List<Mensagem> getMessages(int p_codeShop, NTLog p_log)
        {
            return Read(db => db.Mensagem.Where(m => m.men_CodigoLoja == p_codeShop && m.men_Lida == false).OrderBy(m => m.men_Codigo).ToList());
        }

        /// <summary>
        /// Marks the shop's message code as read, so that it does not come down again
        /// </summary>
        public bool UpdateMessage(int p_codeShop, int code, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    db.Mensagem.Where(m => m.men_CodigoLoja == p_codeShop && m.men_Codigo == code).First().men_Lida = true;
                    db.SubmitChanges();
                    log.Info("Message " + code + " of shop " + p_codeShop + " read");
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return false;
            }
        }

        /// <summary>
        /// The indicator targets queued for the shop
        /// </summary>
        public List<IndicadorMeta> getIndicadorMeta(int p_codeShop, int codelocal, NTLog p_log)
        {
            return Queued<IndicadorMeta>(p_codeShop);
        }

        /// <summary>
        /// The reasons for aborting a ticket queued for the shop
        /// </summary>
        public List<JustificativaAbortarTicket> getJustifCancelTck(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<JustificativaAbortarTicket>(p_codeShop);
        }

        /// <summary>
        /// The reasons for changing a payment mode queued for the shop
        /// </summary>
        public List<JustificativaAlteracaoFormaPagamento> getJustifModifPaiement(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<JustificativaAlteracaoFormaPagamento>(p_codeShop);
        }

        /// <summary>
        /// The cancellation reasons queued for the shop
        /// </summary>
        public List<JustificativaAnulacao> getJustifCancel(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<JustificativaAnulacao>(p_codeShop);
        }

        /// <summary>
        /// The discount reasons queued for the shop
        /// </summary>
        public List<JustificativaDesconto> getJustifPromo(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<JustificativaDesconto>(p_codeShop);
        }

        /// <summary>
        /// The reasons for forcing a price queued for the shop
        /// </summary>
        public List<JustificativaForcarPreco> getJustifForcedPrice(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<JustificativaForcarPreco>(p_codeShop);
        }

        /// <summary>
        /// The indemnity reasons queued for the shop
        /// </summary>
        public List<JustificativaIndenizacao> getJustifIndemnity(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<JustificativaIndenizacao>(p_codeShop);
        }

        /// <summary>
        /// The rework reasons queued for the shop
        /// </summary>
        public List<JustificativaRetrabalho> getJustifRework(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<JustificativaRetrabalho>(p_codeShop);
        }

        /// <summary>
        /// The colour observations queued for the shop
        /// </summary>
        public List<ObservacaoCor> getObsColor(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ObservacaoCor>(p_codeShop);
        }

        /// <summary>
        /// The defect observations queued for the shop, as the shop applies them
        /// </summary>
        public List<ObservacaoDefeitoUpdated> getObsDefect(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Copy<ObservacaoDefeito, ObservacaoDefeitoUpdated>(Queued<ObservacaoDefeito>(p_codeShop));
        }

        /// <summary>
        /// The defect observations of the articles queued for the shop
        /// </summary>
        public List<ObservacaoDefeitoPeca> getObsArtDefect(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ObservacaoDefeitoPeca>(p_codeShop);
        }

        /// <summary>
        /// The defect observations of the article families queued for the shop
        /// </summary>
        public List<ObservacaoDefeitoPecaFamilia> getObsArtFamilyDefect(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ObservacaoDefeitoPecaFamilia>(p_codeShop);
        }

        /// <summary>
        /// The print observations queued for the shop
        /// </summary>
        public List<ObservacaoEstampa> getObsPrint(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ObservacaoEstampa>(p_codeShop);
        }
    }
}
