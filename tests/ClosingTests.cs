/*
 * Exercises the upload operations a shop uses to send closing data to the central database: month
 * closings with their detail tables, day closings with payment and count details, cash-count
 * audits, VAT journal lines, fiscal documents and tracking lots. Each test signs in through the
 * shared ServiceFixture to get a token and calls an operation with it, mostly twice with changed
 * values. It then checks both the entities the service returns and the rows read straight from the
 * central database with SQL. Exactly two or three rows after a repeated send shows that a resend
 * updated rows instead of adding copies. Codes in the 7000 range and year 7001 let the queries
 * pick out this class's rows from the shared database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Central = _5NetSynchroDataCentral;
using Shop = _5NetSynchroData;

namespace WcfSynchro.Tests
{
    /// <summary>
    /// Joins the collection defined by ServiceCollection, so xUnit builds one ServiceFixture for
    /// every class in it and does not run those classes in parallel; rows written here stay visible
    /// to the other classes.
    /// </summary>
    [Collection("service")]
    public class ClosingTests
    {
        private readonly ServiceFixture service;

        /// <summary>
        /// xUnit injects the collection's single ServiceFixture instance here.
        /// </summary>
        public ClosingTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// Runs a query on the central database and returns every row as an array of column values.
        /// </summary>
        private static List<object[]> Rows(string sql, params object[] values)
        {
            return ServiceFixture.Rows(ServiceFixture.Central, sql, values);
        }

        /// <summary>
        /// Single throws unless the query yields exactly one row, so this also asserts that the key
        /// matched one row; it returns that row's first column.
        /// </summary>
        private static object One(string sql, params object[] values)
        {
            return Rows(sql, values).Single()[0];
        }

        /// <summary>
        /// Uploads one closing for months 1 and 2 of year 7001 for shop 101, plus two rows for each
        /// of the twelve detail lists. Month closing revenue is value + m, so value 20 gives 21 and
        /// 22, and every quantity or amount equals value. The month, active-customer, new-customer,
        /// delivery and delivery-discount rows differ by month. The other detail rows all use month
        /// 1 and vary another key field by m (days, hour, weekday, payment form, service, part
        /// family, ticket type or a 7000 + m code), so each list holds two distinct rows. It
        /// returns the month closings the service gives back.
        /// </summary>
        private List<Central.FechamentoMes> SendMonths(string token, int value)
        {
            // These two values drive every list below, so each upload carries exactly two rows per
            // table.
            int[] months = { 1, 2 };
            return service.Call(token, s => s.Up_FechamentoMesNovo_WCF(
                months.Select(m => new Shop.FechamentoMes { fme_CodigoLoja = 101, fme_Ano = 7001, fme_Mes = m, fme_ValorFaturamento = value + m, fme_QuantidadeTickets = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_ClienteAtivos { fca_CodigoLoja = 101, fca_Ano = 7001, fca_Mes = m, fca_Quantidade = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_ClienteNovos { fcn_CodigoLoja = 101, fcn_Ano = 7001, fcn_Mes = m, fcn_Quantidade = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_Delivery { fdl_CodigoLoja = 101, fdl_Ano = 7001, fdl_Mes = m, fdl_Quantidade = value, fdl_Valor = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_DescontoEntrega { fde_CodigoLoja = 101, fde_Ano = 7001, fde_Mes = m, fde_Valor = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_EntregaDias { fed_CodigoLoja = 101, fed_Ano = 7001, fed_Mes = 1, fed_Dias = m, fed_Quantidade = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_PromocaoPeixeUrbano { fpu_CodigoLoja = 101, fpu_Ano = 7001, fpu_Mes = 1, fpu_CodigoPromocao = 7000 + m, fpu_Quantidade = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_RecepcaoPorHora { frh_CodigoLoja = 101, frh_Ano = 7001, frh_Mes = 1, frh_Hora = 8 + m, frh_Quantidade = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_RecepcaoPorDiaSemana { frd_CodigoLoja = 101, frd_Ano = 7001, frd_Mes = 1, frd_DiaSemana = m, frd_Quantidade = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_RecepcaoTipoPagamento { frp_CodigoLoja = 101, frp_Ano = 7001, frp_Mes = 1, frp_CodigoFormaPagamento = m, frp_Valor = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_Servico { fsv_CodigoLoja = 101, fsv_Ano = 7001, fsv_Mes = 1, fsv_CodigoServico = 7000 + m, fsv_Quantidade = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_TipoPeca { ftp_CodigoLoja = 101, ftp_Ano = 7001, ftp_Mes = 1, ftp_CodigoPecaFamilia = 7000 + m, ftp_Quantidade = value }).ToList(),
                months.Select(m => new Shop.FechamentoMes_TipoTicket { ftt_CodigoLoja = 101, ftt_Ano = 7001, ftt_Mes = 1, ftt_TipoTicket = m, ftt_Quantidade = value }).ToList(),
                null));
        }

        [Fact]
        public void A_month_closing_and_its_twelve_kinds_of_detail_are_stored_and_updated()
        {
            // Signs in as shop 101; the token goes into the SOAP header of each call below.
            string token = service.SignIn(101);
            // First upload with value 10; the returned closings come back in month order 1, 2.
            Assert.Equal(new[] { 1, 2 }, SendMonths(token, 10).Select(f => f.fme_Mes));
            // Same keys again with value 20, which must update the rows stored by the first
            // upload.
            var stored = SendMonths(token, 20);
            // 20 + 1 and 20 + 2, from the revenue formula in SendMonths.
            Assert.Equal(new[] { 21m, 22m }, stored.Select(f => f.fme_ValorFaturamento));
            // Exactly two rows for year 7001 with the new values shows the second upload replaced
            // the first rather than adding rows.
            Assert.Equal(new object[] { 21m, 22m }, Rows("SELECT \"fme_ValorFaturamento\" FROM \"FechamentoMes\" WHERE \"fme_Ano\" = 7001 ORDER BY \"fme_Mes\"").Select(r => r[0]));
            // Each entry is column prefix and table suffix for a detail table with a quantity
            // column; the two tables holding only amounts are checked after the loop.
            foreach (string table in new[] { "fca:ClienteAtivos", "fcn:ClienteNovos", "fdl:Delivery", "fed:EntregaDias", "fpu:PromocaoPeixeUrbano", "frh:RecepcaoPorHora",
                                             "frd:RecepcaoPorDiaSemana", "fsv:Servico", "ftp:TipoPeca", "ftt:TipoTicket" })
            {
                // p[0] is the column prefix and p[1] the part of the table name after
                // "FechamentoMes_".
                string[] p = table.Split(':');
                // Builds the query from the pair, for example prefix fca gives column
                // fca_Quantidade in table FechamentoMes_ClienteAtivos; two rows of 20 means both
                // rows were updated and none duplicated.
                Assert.Equal(new object[] { 20, 20 }, Rows("SELECT \"" + p[0] + "_Quantidade\" FROM \"FechamentoMes_" + p[1] + "\" WHERE \"" + p[0] + "_Ano\" = 7001").Select(r => r[0]));
            }
            // Delivery-discount and payment-type rows carry only an amount, so their value columns
            // are checked instead.
            Assert.Equal(new object[] { 20m, 20m }, Rows("SELECT \"fde_Valor\" FROM \"FechamentoMes_DescontoEntrega\" WHERE \"fde_Ano\" = 7001").Select(r => r[0]));
            Assert.Equal(new object[] { 20m, 20m }, Rows("SELECT \"frp_Valor\" FROM \"FechamentoMes_RecepcaoTipoPagamento\" WHERE \"frp_Ano\" = 7001").Select(r => r[0]));
        }

        /// <summary>
        /// Builds a day closing for shop 101 whose day of month is code - 7000, so code 7011 gives
        /// day 11; a code whose day does not exist in that month makes the DateTime constructor
        /// throw.
        /// </summary>
        private static Shop.ZDia Day(int code, decimal total, params decimal[] amounts)
        {
            var day = new Shop.ZDia { zdi_CodigoLoja = 101, zdi_Codigo = code, zdi_Data = new DateTime(2024, 3, code - 7000), zdi_ValorTotal = total };
            // Amount i becomes payment form i + 1 and note/coin code i + 1, so Day(7011, 60, 15,
            // 20, 25) yields forms and codes 1, 2 and 3.
            for (int i = 0; i < amounts.Length; i++)
            {
                day.ZDiaDetalhe.Add(new Shop.ZDiaDetalhe { zdd_CodigoLoja = 101, zdd_CodigoZDia = code, zdd_CodigoFormaPagamento = i + 1, zdd_Valor = amounts[i] });
                // The cast truncates the amount, so counts equal the amounts only while they are
                // whole numbers.
                day.ZdiaDetalheFormatoContagem.Add(new Shop.ZdiaDetalheFormatoContagem { zfc_CodigoLoja = 101, zfc_CodigoZDia = code, zfc_CodigoCedulaMoeda = i + 1, zfc_Quantidade = (int)amounts[i] });
            }
            return day;
        }

        [Fact]
        public void Day_closings_are_stored_with_their_details_and_counts()
        {
            string token = service.SignIn(101);
            // Day 7001 has total 30 with amounts 10 and 20; day 7002 has total 5 with one amount
            // of 5.
            var stored = service.Call(token, s => s.Up_Zdia_WCF(new List<Shop.ZDia> { Day(7001, 30, 10, 20), Day(7002, 5, 5) }));
            Assert.Equal(new[] { 7001, 7002 }, stored.Select(z => z.zdi_Codigo));
            // Ordering by day then payment form gives 10, 20 for day 7001 and 5 for day 7002.
            Assert.Equal(new object[] { 10m, 20m, 5m }, Rows("SELECT \"zdd_Valor\" FROM \"ZDiaDetalhe\" WHERE \"zdd_CodigoZDia\" IN (7001, 7002) ORDER BY \"zdd_CodigoZDia\", \"zdd_CodigoFormaPagamento\"").Select(r => r[0]));
            // The counts mirror the amounts as integers, in note/coin code order.
            Assert.Equal(new object[] { 10, 20, 5 }, Rows("SELECT \"zfc_Quantidade\" FROM \"ZdiaDetalheFormatoContagem\" WHERE \"zfc_CodigoZDia\" IN (7001, 7002) ORDER BY \"zfc_CodigoZDia\", \"zfc_CodigoCedulaMoeda\"").Select(r => r[0]));
        }

        [Fact]
        public void A_day_closing_sent_again_updates_it_and_its_children()
        {
            string token = service.SignIn(101);
            // Stores day 7011 with two details, payment forms 1 and 2.
            service.Call(token, s => s.Up_Zdia_WCF(new List<Shop.ZDia> { Day(7011, 30, 10, 20) }));
            // Sends 7011 again with a new total and three details, together with a new day 7012;
            // results come back in the order sent.
            var stored = service.Call(token, s => s.Up_Zdia_WCF(new List<Shop.ZDia> { Day(7011, 60, 15, 20, 25), Day(7012, 1, 1) }));
            Assert.Equal(new[] { 60m, 1m }, stored.Select(z => z.zdi_ValorTotal));
            // The returned entity carries the three new child rows, not the two stored earlier.
            Assert.Equal(new[] { 15m, 20m, 25m }, stored[0].ZDiaDetalhe.Select(d => d.zdd_Valor));
            Assert.Equal(60m, One("SELECT \"zdi_ValorTotal\" FROM \"ZDia\" WHERE \"zdi_Codigo\" = 7011"));
            // Exactly three rows for day 7011: forms 1 and 2 now hold 15 and 20 and form 3 was
            // added, so the earlier 10 no longer appears.
            Assert.Equal(new object[] { 15m, 20m, 25m }, Rows("SELECT \"zdd_Valor\" FROM \"ZDiaDetalhe\" WHERE \"zdd_CodigoZDia\" = 7011 ORDER BY \"zdd_CodigoFormaPagamento\"").Select(r => r[0]));
            Assert.Equal(new object[] { 15, 20, 25 }, Rows("SELECT \"zfc_Quantidade\" FROM \"ZdiaDetalheFormatoContagem\" WHERE \"zfc_CodigoZDia\" = 7011 ORDER BY \"zfc_CodigoCedulaMoeda\"").Select(r => r[0]));
        }

        [Fact]
        public void The_last_cash_count_audits_are_stored_and_updated()
        {
            string token = service.SignIn(101);
            // audits(v) builds audits 7001 and 7002 with value v + code, so audits(100) gives 7101
            // and 7102.
            Func<decimal, List<Shop.AuditoriaContagemFechamentoCaixaDetalhe>> audits = v => new[] { 7001, 7002 }
                .Select(c => new Shop.AuditoriaContagemFechamentoCaixaDetalhe { acf_CodigoLoja = 101, acf_Codigo = c, acf_Data = new DateTime(2024, 3, 1), acf_Valor = v + c }).ToList();
            // The first upload stores values 7001 and 7002; only the number of returned rows is
            // checked.
            Assert.Equal(2, service.Call(token, s => s.up_LastAuditorioContagem(audits(0))).Count);
            // The second upload with the same codes must return the updated values.
            Assert.Equal(new[] { 7101m, 7102m }, service.Call(token, s => s.up_LastAuditorioContagem(audits(100))).Select(a => a.acf_Valor));
            // Two rows with the new values show the audits were updated in place.
            Assert.Equal(new object[] { 7101m, 7102m }, Rows("SELECT \"acf_Valor\" FROM \"AuditoriaContagemFechamentoCaixaDetalhe\" WHERE \"acf_Codigo\" IN (7001, 7002) ORDER BY \"acf_Codigo\"").Select(r => r[0]));
        }

        [Fact]
        public void The_vat_journal_id_is_the_last_line_stored_for_the_shop()
        {
            // Uses shop 102, so the VAT lines are counted apart from the many rows shop 101 writes
            // in other tests.
            string token = service.SignIn(102);
            Func<int, decimal, Shop.DCI_AR_DiarioDeIva> line = (id, v) => new Shop.DCI_AR_DiarioDeIva { dci_CodigoLoja = 102, dci_ID = id, dci_Data = new DateTime(2024, 3, 1), dci_ValorIva = v };
            // Before any line is stored for shop 102 the last id is 0.
            Assert.Equal(0, service.Call(token, s => s.GetIdDCI_AR_DiarioDeIva(102)));
            Assert.True(service.Call(token, s => s.Up_DCI_AR_DiarioDeIva_WCF(new List<Shop.DCI_AR_DiarioDeIva> { line(7001, 1), line(7002, 2) })));
            // The last id becomes the highest id sent, 7002.
            Assert.Equal(7002, service.Call(token, s => s.GetIdDCI_AR_DiarioDeIva(102)));
            // Resends 7002 with a new amount and adds 7003.
            Assert.True(service.Call(token, s => s.Up_DCI_AR_DiarioDeIva_WCF(new List<Shop.DCI_AR_DiarioDeIva> { line(7002, 22), line(7003, 3) })));
            Assert.Equal(7003, service.Call(token, s => s.GetIdDCI_AR_DiarioDeIva(102)));
            // Three rows, with 22 at id 7002, show the resent line was updated and not stored
            // twice.
            Assert.Equal(new object[] { 1m, 22m, 3m }, Rows("SELECT \"dci_ValorIva\" FROM \"DCI_AR_DiarioDeIva\" WHERE \"dci_CodigoLoja\" = 102 ORDER BY \"dci_ID\"").Select(r => r[0]));
        }

        [Fact]
        public void Fiscal_documents_their_duplicates_and_grand_totals_are_stored_and_updated()
        {
            string token = service.SignIn(101);
            int[] ids = { 7001, 7002 };
            // Round 1 stores the rows and round 2 resends the same ids with doubled values, so the
            // checks after the loop see the update.
            for (int v = 1; v <= 2; v++)
            {
                // The value is v * id, so round 2 gives 14002 and 14004.
                var documents = service.Call(token, s => s.Up_Document_WCF(ids.Select(i => new Shop.Document { doc_CodigoLoja = 101, doc_ID = i, doc_Numero = "A-" + i, doc_Valor = v * i }).ToList()));
                // Each duplicate points at the document with the same id, and its date's day is
                // the round number.
                var duplicates = service.Call(token, s => s.Up_DocumentDuplicata_WCF(ids.Select(i => new Shop.DocumentDuplicata { ddu_CodigoLoja = 101, ddu_ID = i, ddu_DocumentID = i, ddu_Data = new DateTime(2024, 3, v) }).ToList()));
                var totals = service.Call(token, s => s.Up_GrandTotal_WCF(ids.Select(i => new Shop.GrandTotal { grt_CodigoLoja = 101, grt_ID = i, grt_Valor = v * i }).ToList()));
                Assert.Equal(ids, documents.Select(d => d.doc_ID));
                Assert.Equal(ids, duplicates.Select(d => d.ddu_ID));
                // The cast makes the expected values decimal, matching grt_Valor.
                Assert.Equal(ids.Select(i => v * (decimal)i), totals.Select(t => t.grt_Valor));
            }
            Assert.Equal(new object[] { 14002m, 14004m }, Rows("SELECT \"doc_Valor\" FROM \"Document\" WHERE \"doc_ID\" IN (7001, 7002) ORDER BY \"doc_ID\"").Select(r => r[0]));
            // No ORDER BY is needed because both rows must hold the round-2 date.
            Assert.Equal(new object[] { new DateTime(2024, 3, 2), new DateTime(2024, 3, 2) }, Rows("SELECT \"ddu_Data\" FROM \"DocumentDuplicata\" WHERE \"ddu_ID\" IN (7001, 7002)").Select(r => r[0]));
            Assert.Equal(new object[] { 14002m, 14004m }, Rows("SELECT \"grt_Valor\" FROM \"GrandTotal\" WHERE \"grt_ID\" IN (7001, 7002) ORDER BY \"grt_ID\"").Select(r => r[0]));
        }

        [Fact]
        public void Tracking_lots_are_stored_under_the_shops_local_code_with_their_sub_lots_and_items()
        {
            string token = service.SignIn(101);
            int[] ids = { 7001, 7002 };
            for (int v = 1; v <= 2; v++)
            {
                // Lots are sent without a shop code; the second argument supplies 101, and the
                // returned lots must carry it.
                var lots = service.Call(token, s => s.Up_Tracking_WCF(ids.Select(i => new Shop.Lot { lot_ID = i, lot_Status = v }).ToList(), 101));
                Assert.Equal(new[] { 101, 101 }, lots.Select(l => l.lot_CodigoLoja));
                // Both sub-lots point at lot 7001 and hold the round number as quantity.
                var subLots = service.Call(token, s => s.Up_SubLot_WCF(ids.Select(i => new Shop.SubLot { slt_CodigoLoja = 101, slt_ID = i, slt_LotID = 7001, slt_Quantidade = v }).ToList()));
                // Both items point at sub-lot 7001; their barcode becomes "B1", then "B2".
                var items = service.Call(token, s => s.Up_SubLotItem_WCF(ids.Select(i => new Shop.SubLotItem { sli_CodigoLoja = 101, sli_ID = i, sli_SubLotID = 7001, sli_CodigoBarras = "B" + v }).ToList()));
                Assert.Equal(ids, subLots.Select(l => l.slt_ID));
                Assert.Equal(new[] { "B" + v, "B" + v }, items.Select(l => l.sli_CodigoBarras));
            }
            // Status 2 from round 2, read under shop code 101, shows the lots were stored under
            // the code passed to the call.
            Assert.Equal(new object[] { 2, 2 }, Rows("SELECT \"lot_Status\" FROM \"Lot\" WHERE \"lot_CodigoLoja\" = 101 AND \"lot_ID\" IN (7001, 7002)").Select(r => r[0]));
            Assert.Equal(new object[] { 2, 2 }, Rows("SELECT \"slt_Quantidade\" FROM \"SubLot\" WHERE \"slt_ID\" IN (7001, 7002)").Select(r => r[0]));
            Assert.Equal(new object[] { "B2", "B2" }, Rows("SELECT \"sli_CodigoBarras\" FROM \"SubLotItem\" WHERE \"sli_ID\" IN (7001, 7002)").Select(r => r[0]));
        }
    }
}
