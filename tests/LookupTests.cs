/*
 * Checks the download operations that send reference data from the central database to a shop.
 * Most tests follow one pattern: insert two rows into a lookup table, queue one for shop 101 and
 * one for shop 102 in SincronizacaoLoja, and expect shop 101's download to return only its own
 * row. Discounts, shop promotions and messages get their own tests, since their results also
 * depend on an active flag, a per-shop link table or a read mark. Inserted codes are in the 9000
 * range, apart from the codes that other test classes write to the shared database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using _5NetSynchroDataCentral;
using Xunit;

namespace WcfSynchro.Tests
{
    /// <summary>
    /// Shares the collection's single fixture and database with the other classes in "service".
    /// </summary>
    [Collection("service")]
    public class LookupTests
    {
        private readonly ServiceFixture service;

        public LookupTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// Runs SQL without parameters on the central database.
        /// </summary>
        private static void Sql(string sql)
        {
            ServiceFixture.Exec(ServiceFixture.Central, sql);
        }

        /// <summary>
        /// Adds one queue entry: the shop, the table's column prefix and the record code, stored as
        /// text.
        /// </summary>
        private static void Queue(int shop, string prefix, int code)
        {
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"SincronizacaoLoja\" (\"sil_CodigoLoja\", \"sil_Prefixo\", \"sil_CodigoRegistro\") VALUES (@p0, @p1, @p2)", shop, prefix, code.ToString());
        }

        /// <summary>
        /// Rows `first` and `first + 1` of the table, queued for shops 101 and 102: shop 101 gets its row only
        /// </summary>
        private void OnlyTheQueuedRowComesDown<T>(string table, string prefix, int first, Func<ISynchro, List<T>> download, Func<T, int> code)
        {
            // Inserts only the code column, so the table must accept rows whose other columns are
            // left to their defaults; table and prefix are pasted into the SQL and must match the
            // schema exactly.
            Sql("INSERT INTO \"" + table + "\" (\"" + prefix + "_Codigo\") VALUES (" + first + "), (" + (first + 1) + ")");
            // Shop 101 gets the first row and shop 102 the second, so a download that ignored the
            // shop would return both.
            Queue(101, prefix, first);
            Queue(102, prefix, first + 1);
            // The expected array holds exactly one code, so any other row queued for shop 101 in
            // that table would fail the check.
            Assert.Equal(new[] { first }, service.Call(service.SignIn(101), download).Select(code));
        }

        [Fact]
        public void Justifications_and_observations_queued_for_the_shop_come_down()
        {
            // Every call here uses codes 9001 and 9002, which do not clash because each goes to a
            // different table with its own queue prefix.
            OnlyTheQueuedRowComesDown("JustificativaAbortarTicket", "jat", 9001, s => s.Down_GetJustifCancelTck(101, 0), r => r.jat_Codigo);
            OnlyTheQueuedRowComesDown("JustificativaAlteracaoFormaPagamento", "jaf", 9001, s => s.Down_GetJustifModifPaiement(101, 0), r => r.jaf_Codigo);
            OnlyTheQueuedRowComesDown("JustificativaAnulacao", "jan", 9001, s => s.Down_GetJustifCancel(101, 0), r => r.jan_Codigo);
            OnlyTheQueuedRowComesDown("JustificativaDesconto", "jde", 9001, s => s.Down_GetJUstifPromo(101, 0), r => r.jde_Codigo);
            OnlyTheQueuedRowComesDown("JustificativaForcarPreco", "jfp", 9001, s => s.Down_GetJustifPriceForced(101, 0), r => r.jfp_Codigo);
            OnlyTheQueuedRowComesDown("JustificativaIndenizacao", "jin", 9001, s => s.Down_GetJustifIndemnity(101, 0), r => r.jin_Codigo);
            OnlyTheQueuedRowComesDown("JustificativaRetrabalho", "jre", 9001, s => s.Down_GetJustifRework(101, 0), r => r.jre_Codigo);
            OnlyTheQueuedRowComesDown("ObservacaoCor", "oco", 9001, s => s.Down_GetObsColor(101, 0), r => r.oco_Codigo);
            OnlyTheQueuedRowComesDown("ObservacaoDefeito", "ode", 9001, s => s.Down_GetObsDefect(101, 0), r => r.ode_Codigo);
            OnlyTheQueuedRowComesDown("ObservacaoDefeitoPeca", "odp", 9001, s => s.Down_GetObsArtDefect(101, 0), r => r.odp_Codigo);
            OnlyTheQueuedRowComesDown("ObservacaoDefeitoPecaFamilia", "odf", 9001, s => s.Down_GetObsArtFamilyDefect(101, 0), r => r.odf_Codigo);
            OnlyTheQueuedRowComesDown("ObservacaoEstampa", "oes", 9001, s => s.Down_GetObsPrint(101, 0), r => r.oes_Codigo);
            OnlyTheQueuedRowComesDown("ObservacaoMarca", "oma", 9001, s => s.Down_GetObsBrand(101, 0), r => r.oma_Codigo);
            OnlyTheQueuedRowComesDown("ObservacaoTamanho", "ota", 9001, s => s.Down_GetObsSize(101, 0), r => r.ota_Codigo);
            OnlyTheQueuedRowComesDown("GrupoObservacaoDefeito", "god", 9001, s => s.Down_GetGroupDefect(101, 0), r => r.god_Codigo);
        }

        [Fact]
        public void Customer_and_shop_lookups_queued_for_the_shop_come_down()
        {
            // Codes 9011 and 9012 keep these rows apart from those of the previous test.
            OnlyTheQueuedRowComesDown("ClienteFormaConhecimento", "cfc", 9011, s => s.Down_GetCustomersKnowledge(101, 0), r => r.cfc_Codigo);
            OnlyTheQueuedRowComesDown("ClienteProfissao", "cpr", 9011, s => s.Down_GetProfsCustomers(101, 0), r => r.cpr_Codigo);
            OnlyTheQueuedRowComesDown("ClienteRenda", "cre", 9011, s => s.Down_GetIncomeCustomers(101, 0), r => r.cre_Codigo);
            OnlyTheQueuedRowComesDown("ClienteTitulo", "cti", 9011, s => s.Down_GetTitleCustomers(101, 0), r => r.cti_Codigo);
            OnlyTheQueuedRowComesDown("ClienteEscolaridade", "ces", 9011, s => s.Down_GetSchoolCustomers(101, 0), r => r.ces_Codigo);
            OnlyTheQueuedRowComesDown("Pais", "pai", 9011, s => s.Down_GetCountry(101, 0), r => r.pai_Codigo);
            OnlyTheQueuedRowComesDown("UF", "uf", 9011, s => s.Down_GetUF(101, 0), r => r.uf_Codigo);
            OnlyTheQueuedRowComesDown("CedulaMoeda", "ced", 9011, s => s.Down_GetMoney(101, 0), r => r.ced_Codigo);
            OnlyTheQueuedRowComesDown("DataPrevistaEntrega", "dpe", 9011, s => s.Down_GetDateDelivery(101, 0), r => r.dpe_Codigo);
            OnlyTheQueuedRowComesDown("FormaPagamento", "fpg", 9011, s => s.Down_GetPaymentMode(101, 0), r => r.fpg_Codigo);
            // Runs on the payment-form rows queued by the line above and must return the same
            // single code, so it has to stay after that line.
            Assert.Equal(new[] { 9011 }, service.Call(service.SignIn(101), s => s.Down_GetPaymentModeUpdated(101, 0)).Select(r => r.fpg_Codigo));
            OnlyTheQueuedRowComesDown("Categoria", "cat", 9011, s => s.Down_GetCategory(101, 0), r => r.cat_Codigo);
            OnlyTheQueuedRowComesDown("Conta", "con", 9011, s => s.Down_GetContacts(101, 0), r => r.con_Codigo);
            OnlyTheQueuedRowComesDown("Indicador", "ind", 9011, s => s.Down_GetIndicators(101, 0), r => r.ind_Codigo);
            OnlyTheQueuedRowComesDown("IndicadorMeta", "inm", 9011, s => s.Down_getIndicadorMeta(101, 0), r => r.inm_Codigo);
            OnlyTheQueuedRowComesDown("OperadorFuncao", "opf", 9011, s => s.Down_GetOpeFunctions(101, 0), r => r.opf_Codigo);
            OnlyTheQueuedRowComesDown("OperadorMotivoSaida", "oms", 9011, s => s.Down_GetOpeMotivationExit(101, 0), r => r.oms_Codigo);
            OnlyTheQueuedRowComesDown("Convenio", "cnv", 9011, s => s.Down_GetAgreements(101, 0), r => r.cnv_Codigo);
            OnlyTheQueuedRowComesDown("PerguntasGerais", "pge", 9011, s => s.Down_GetgeneralQuestions(101, 0), r => r.pge_Codigo);
            OnlyTheQueuedRowComesDown("ProdutoDevolucao", "pdv", 9011, s => s.Down_GetProductReturns(101, 0), r => r.pdv_Codigo);
        }

        [Fact]
        public void Discounts_queued_for_the_shop_come_down_as_active_or_to_deactivate()
        {
            // Inserts code and a second column positionally: 1 for 9021 and 9023, 0 for 9022 and
            // 9024.
            Sql("INSERT INTO \"Desconto\" VALUES (9021, 1), (9022, 0), (9023, 1), (9024, 0)");
            Queue(101, "des", 9021);
            Queue(101, "des", 9022);
            Queue(102, "des", 9023);
            Queue(102, "des", 9024);
            string token = service.SignIn(101);
            // Of shop 101's two queued discounts, only the one with 1 comes down as active.
            Assert.Equal(new[] { 9021 }, service.Call(token, s => s.Down_GetDiscounts(101, 0)).Select(d => d.des_Codigo));
            // The one with 0 comes down for deactivation, and neither of shop 102's discounts
            // appears.
            Assert.Equal(new[] { 9022 }, service.Call(token, s => s.Down_GetDiscountsToDesactivate(101, 0)).Select(d => d.des_Codigo));
        }

        [Fact]
        public void Promotions_and_their_rules_queued_for_the_shop_come_down()
        {
            OnlyTheQueuedRowComesDown("Promocao", "prm", 9031, s => s.Down_GetPromotions(101, 0), r => r.prm_Codigo);
            // This download takes only the shop code.
            OnlyTheQueuedRowComesDown("ImagemPromocao", "ipr", 9031, s => s.Down_GetPicturePromo(101), r => r.ipr_Codigo);
            OnlyTheQueuedRowComesDown("PromocaoDescontoAcumuladoRegraFaturamento", "pda", 9031, s => s.Down_GetPromosAccumulatedBillingRule(101, 0), r => r.pda_Codigo);
            OnlyTheQueuedRowComesDown("PromocaoFormaPagamento", "pfp", 9031, s => s.Down_GetPromosPayementMode(101, 0), r => r.pfp_Codigo);
            OnlyTheQueuedRowComesDown("PromocaoPecaFamiliaRegra", "ppf", 9031, s => s.Down_GetPromosArtFamilyRue(101, 0), r => r.ppf_Codigo);
            OnlyTheQueuedRowComesDown("PromocaoPecaServicoBeneficio", "psb", 9031, s => s.Down_GetPromosArtServicesBenefit(101, 0), r => r.psb_Codigo);
            OnlyTheQueuedRowComesDown("PromocaoPecaServicoRegra", "psr", 9031, s => s.Down_GetPromosArtServiceRule(101, 0), r => r.psr_Codigo);
            OnlyTheQueuedRowComesDown("PromocaoRanking", "prk", 9031, s => s.Down_GetPromosRanking(101, 0), r => r.prk_Codigo);
            OnlyTheQueuedRowComesDown("PromocaoServicoGrupoRegra", "pgs", 9031, s => s.Down_GetPromosServiceGroupRule(101, 0), r => r.pgs_Codigo);
        }

        [Fact]
        public void The_shop_gets_its_active_promotions_and_those_it_has_to_deactivate()
        {
            // Promocao rows are inserted with only their code column.
            Sql("INSERT INTO \"Promocao\" VALUES (9041), (9042), (9043)");
            // Link rows hold promotion, shop and a flag; promotion 9041 is flagged 1 for shop 101
            // but 0 for shop 102.
            Sql("INSERT INTO \"PromocaoLoja\" VALUES (9041, 101, 1), (9042, 101, 0), (9043, 102, 1), (9041, 102, 0)");
            string token = service.SignIn(101);
            // The range filter drops other promotions in the shared table, such as those from the
            // previous test.
            Assert.Equal(new[] { 9041 }, service.Call(token, s => s.Down_GetPromotionsAssocied(101)).Select(p => p.prm_Codigo).Where(c => c >= 9041 && c <= 9043));
            // Shop 101 must get only its own 9042 link; the 9041 link flagged 0 for shop 102 must
            // not appear.
            Assert.Equal(new[] { "9042:101" }, service.Call(token, s => s.Down_GetPromosToDesactivate(101)).Where(p => p.plj_CodigoPromocao >= 9041 && p.plj_CodigoPromocao <= 9043).Select(p => p.plj_CodigoPromocao + ":" + p.plj_CodigoLoja));
        }

        [Fact]
        public void A_message_marked_read_does_not_come_down_again_and_the_other_shop_keeps_its_own()
        {
            // Rows hold code, shop, text and a read flag; 9054 is already flagged 1 and must not
            // come down.
            Sql("INSERT INTO \"Mensagem\" VALUES (9051, 101, 'Close early', 0), (9052, 101, 'Inventory', 0), (9053, 102, 'Hello', 0), (9054, 101, 'Old', 1)");
            string token = service.SignIn(101);
            // Only shop 101's two unread messages come down, in this order.
            Assert.Equal(new[] { "Close early", "Inventory" }, service.Call(token, s => s.Down_GetMessages(101)).Where(m => m.men_Codigo > 9050 && m.men_Codigo < 9060).Select(m => m.men_Texto));
            // Marking shop 101's own message as read returns true.
            Assert.True(service.Call(token, s => s.Down_UpdateMessage(101, 9051)));
            // Shop 101 cannot mark shop 102's message, and the call returns false.
            Assert.False(service.Call(token, s => s.Down_UpdateMessage(101, 9053)));
            // After the mark, 9051 no longer comes down while 9052 still does.
            Assert.Equal(new[] { 9052 }, service.Call(token, s => s.Down_GetMessages(101)).Select(m => m.men_Codigo).Where(c => c > 9050 && c < 9060));
            // Shop 102 still sees 9053, showing the refused call at 295 left it unread.
            Assert.Equal(new[] { 9053 }, service.Call(service.SignIn(102), s => s.Down_GetMessages(102)).Select(m => m.men_Codigo).Where(c => c > 9050 && c < 9060));
        }
    }
}
