using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        public List<PromocaoLoja> getPromosToDelete(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ObservacaoMarca> getObsBrand(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ObservacaoTamanho> getObsSize(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ClienteFormaConhecimento> getCustomersKnowledge(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<GrupoObservacaoDefeito> getJGroupDefect(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ClienteProfissao> getCustomersProf(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ClienteRenda> getCustomersIncome(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ClienteTitulo> getCustomersTitle(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Pais> getCountry(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<UF> getUF(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<CedulaMoeda> getMoney(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Desconto> getDiscount(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Desconto> getDiscountToDesactivate(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<DataPrevistaEntrega> getDateDelivery(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<FormaPagamento> getPaymentMode(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PaymentModeUpdated> getPaymentModeUpdated(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Categoria> getCategory(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Conta> getContacts(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ClienteEscolaridade> getCustomersScol(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Indicador> getIndicators(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<OperadorFuncao> getOpertorsFunction(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<OperadorMotivoSaida> getOpertorsExitMotivation(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Promocao> getPromos(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Promocao> getPromosForOneShop(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ImagemPromocao> getPicturePromo(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PromocaoDescontoAcumuladoRegraFaturamento> getPromosDescontoAcumuladoRegraFaturamento(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PromocaoFormaPagamento> getPromosFormaPagamento(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PromocaoPecaFamiliaRegra> getPromosPecaFamiliaRegra(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PromocaoPecaServicoBeneficio> getPromosPecaServicoBeneficio(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PromocaoPecaServicoRegra> getPromosPecaServicoRegra(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PromocaoRanking> getPromosRanking(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PromocaoServicoGrupoRegra> getPromosServicoGrupoRegra(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Convenio> getAgreement(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PerguntasGerais> getGeneralQuestions(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ProdutoDevolucao> getProductReturns(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Mensagem> getMessages(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool UpdateMessage(int p_codeShop, int code, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<IndicadorMeta> getIndicadorMeta(int p_codeShop, int codelocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<JustificativaAbortarTicket> getJustifCancelTck(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<JustificativaAlteracaoFormaPagamento> getJustifModifPaiement(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<JustificativaAnulacao> getJustifCancel(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<JustificativaDesconto> getJustifPromo(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<JustificativaForcarPreco> getJustifForcedPrice(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<JustificativaIndenizacao> getJustifIndemnity(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<JustificativaRetrabalho> getJustifRework(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ObservacaoCor> getObsColor(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ObservacaoDefeitoUpdated> getObsDefect(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ObservacaoDefeitoPeca> getObsArtDefect(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ObservacaoDefeitoPecaFamilia> getObsArtFamilyDefect(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ObservacaoEstampa> getObsPrint(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }
    }
}
