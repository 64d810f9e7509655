/*
 * Exercises the service's card calls end to end, from card upload through download. Each test
 * seeds or uploads rows, calls the service through the shared fixture with a token from SignIn,
 * and then checks the returned objects and the rows read back from the central database with raw
 * SQL. The tests share one database, so seeded codes sit in the 5000s and several assertions
 * filter results to those codes to ignore rows written by other tests. Uploads carry shop code 101
 * or 102, and most download assertions check that a shop gets the rows of the other shop and not
 * its own.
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
    /// Tests in one xUnit collection share a fixture instance and do not run in parallel with each
    /// other, which matters because they all write to the same central database.
    /// </summary>
    [Collection("service")]
    public class CardTests
    {
        private readonly ServiceFixture service;

        /// <summary>
        /// xUnit passes in the collection's shared fixture, so every test in the class uses the
        /// same one.
        /// </summary>
        public CardTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// Returns the first column of the query's only row; Single throws on zero or several rows,
        /// so each use also checks that exactly one row matched.
        /// </summary>
        private static object One(string sql, params object[] values)
        {
            return ServiceFixture.Rows(ServiceFixture.Central, sql, values).Single()[0];
        }

        /// <summary>
        /// Seeds a card straight into the central table with a zero balance, outside the service,
        /// so download tests control shop, brand and creation date exactly.
        /// </summary>
        private static void Card(string number, string customer, int shop, int brand, DateTime created)
        {
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"CartaoCliente\" (\"ccl_NumeroCartao\", \"ccl_IDCliente\", \"ccl_CodigoLoja\", \"ccl_CodigoMarca\", \"ccl_Saldo\", \"ccl_DataInclusao\") VALUES (@p0, @p1, @p2, @p3, 0, @p4)", number, customer, shop, brand, created);
        }

        [Fact]
        public void Cards_and_statements_go_up_and_the_Prepayment_mode_changes_only_the_balance()
        {
            // Signs in with 101, the same number the uploaded rows carry as their shop code.
            string token = service.SignIn(101);
            var cards = new List<Shop.CartaoCliente>
            {
                new Shop.CartaoCliente { ccl_NumeroCartao = "C5001", ccl_IDCliente = "K5001", ccl_CodigoLoja = 101, ccl_CodigoMarca = 1, ccl_Saldo = 10m, ccl_DataInclusao = new DateTime(2030, 1, 1) },
                new Shop.CartaoCliente { ccl_NumeroCartao = "C5002", ccl_IDCliente = "K5002", ccl_CodigoLoja = 101, ccl_CodigoMarca = 1, ccl_Saldo = 20m, ccl_DataInclusao = new DateTime(2030, 1, 1) },
            };
            // The upload returns the stored cards, expected in the order sent.
            Assert.Equal(new[] { "C5001", "C5002" }, service.Call(token, s => s.Up_CartaoCliente_WCF(cards)).Select(c => c.ccl_NumeroCartao));

            // Only the balance should take effect; customer and brand are changed too so the row
            // check below can show they were ignored.
            cards[0].ccl_Saldo = 99m;
            cards[0].ccl_IDCliente = "other";
            cards[0].ccl_CodigoMarca = 7;
            var stored = service.Call(token, s => s.Up_UpdateCustomersNewCardBalance_WCF(cards.Take(1).ToList())).Single();
            Assert.Equal(99m, stored.ccl_Saldo);
            // The returned object alone does not show what was stored, so the row is read back:
            // customer still K5001 and brand still 1, while the balance became 99.
            var row = ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"ccl_Saldo\", \"ccl_IDCliente\", \"ccl_CodigoMarca\" FROM \"CartaoCliente\" WHERE \"ccl_NumeroCartao\" = 'C5001'").Single();
            Assert.Equal(new object[] { 99m, "K5001", 1 }, row);

            var lines = new List<Shop.CartaoClienteExtrato>
            {
                new Shop.CartaoClienteExtrato { cce_CodigoLoja = 101, cce_Codigo = 5001, cce_NumeroCartao = "C5001", cce_Valor = 5m, cce_Data = new DateTime(2030, 1, 2) },
                new Shop.CartaoClienteExtrato { cce_CodigoLoja = 101, cce_Codigo = 5002, cce_NumeroCartao = "C5001", cce_Valor = -3m, cce_Data = new DateTime(2030, 1, 3) },
            };
            // Both statement lines belong to card C5001.
            Assert.Equal(2, service.Call(token, s => s.Up_CartaoClienteExtrato_WCF(lines)).Count);
            // The stored lines sum to 5 + (-3) = 2, so a missing or duplicated line would change
            // the total.
            Assert.Equal(2m, One("SELECT sum(\"cce_Valor\") FROM \"CartaoClienteExtrato\" WHERE \"cce_NumeroCartao\" = 'C5001'"));
        }

        [Fact]
        public void Only_unknown_barcodes_are_stored_and_the_barcodes_after_a_code_come_down()
        {
            // B5001 exists beforehand so the upload below meets one known barcode.
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"CardVerify\" (\"cvy_CodigoBarras\") VALUES ('B5001')");
            // Its generated code is the lower bound for the download at the end.
            int known = (int)One("SELECT \"cvy_Codigo\" FROM \"CardVerify\" WHERE \"cvy_CodigoBarras\" = 'B5001'");
            string token = service.SignIn(101);
            var barcodes = new[] { "B5001", "B5002", "B5003" }.Select(b => new Shop.CardVerify { cvy_CodigoBarras = b }).ToList();
            Assert.True(service.Call(token, s => s.Up_CardVerifyNotExist_WCF(barcodes)));
            // Three rows in total means only B5002 and B5003 were added; a second B5001 would make
            // four.
            Assert.Equal(3L, One("SELECT count(*) FROM \"CardVerify\" WHERE \"cvy_CodigoBarras\" IN ('B5001', 'B5002', 'B5003')"));
            // Re-sending a known barcode still returns true but adds nothing.
            Assert.True(service.Call(token, s => s.Up_CardVerifyNotExist_WCF(barcodes.Take(1).ToList())));
            Assert.Equal(1L, One("SELECT count(*) FROM \"CardVerify\" WHERE \"cvy_CodigoBarras\" = 'B5001'"));

            // Signs in with 102 and asks for the barcodes after B5001's code; rows from other
            // tests may come too, hence the B50 filter below.
            var down = service.Call(service.SignIn(102), s => s.Down_CardVerify_WCF(known));
            Assert.Equal(new[] { "B5002", "B5003" }, down.Select(c => c.cvy_CodigoBarras).Where(b => b.StartsWith("B50")));
            // Every returned code is strictly above the one passed, which is why B5001 itself is
            // missing.
            Assert.All(down, c => Assert.True(c.cvy_Codigo > known));
        }

        [Fact]
        public void New_cards_of_a_brand_come_down_from_the_other_shops_since_the_date_less_the_hours()
        {
            // Each card isolates one condition: C5020 qualifies, C5021 is created before the
            // cutoff, C5022 belongs to the calling shop 101, C5023 has brand 5021, and C5024 falls
            // just inside the window.
            Card("C5020", "K5020", 102, 5020, new DateTime(2030, 1, 2));
            Card("C5021", "K5021", 102, 5020, new DateTime(2029, 12, 31));
            Card("C5022", "K5022", 101, 5020, new DateTime(2030, 1, 2));
            Card("C5023", "K5023", 102, 5021, new DateTime(2030, 1, 2));
            Card("C5024", "K5024", 102, 5020, new DateTime(2029, 12, 31, 18, 0, 0));
            // The cutoff is the given noon less 24 hours, noon of the previous day, so C5024 at
            // 18:00 that day is in and C5021 at midnight is out.
            var down = service.Call(service.SignIn(101), s => s.Down_GetNewCarteByShop(101, new DateTime(2030, 1, 1, 12, 0, 0), 24, 5020));
            // Expected oldest first, so C5024 precedes C5020.
            Assert.Equal(new[] { "C5024", "C5020" }, down.Select(c => c.ccl_NumeroCartao));
            Assert.Equal("K5020", down[1].ccl_IDCliente);
            Assert.Empty(service.Call(service.SignIn(101), s => s.Down_GeNewCarte(new DateTime(2000, 1, 1), 24, 5020)));
        }

        [Fact]
        public void A_card_stamped_by_one_shop_comes_down_to_the_other_shops_only()
        {
            // Both cards belong to shop 101; the stamps below differ only in which shop applies
            // them.
            Card("C5030", "K5030", 101, 1, new DateTime(2030, 1, 1));
            Card("C5031", "K5031", 101, 1, new DateTime(2030, 1, 1));
            // One second back leaves a margin so stamps made next fall after this time even with
            // coarse clock resolution.
            DateTime before = DateTime.Now.AddSeconds(-1);
            // The call takes a customer id, not a card number, and records the calling shop on the
            // matching card.
            Assert.True(service.Call(service.SignIn(102), s => s.UpdateDataUltimaAlteracaoByCartaoCliente(102, "K5030")));
            Assert.True(service.Call(service.SignIn(101), s => s.UpdateDataUltimaAlteracaoByCartaoCliente(101, "K5031")));
            // An unknown customer returns false, telling the caller nothing was stamped.
            Assert.False(service.Call(service.SignIn(101), s => s.UpdateDataUltimaAlteracaoByCartaoCliente(101, "K5039")));
            Assert.Equal(102, One("SELECT \"ccl_CodigoLojaAlteracao\" FROM \"CartaoCliente\" WHERE \"ccl_NumeroCartao\" = 'C5030'"));

            // Signs in as the asked shop and keeps only this test's two cards, since the table
            // also holds cards from other tests.
            Func<int, DateTime, IEnumerable<string>> updated = (shop, since) => service.Call(service.SignIn(shop), s => s.GetUpdatedCarteByShop(shop, since))
                .Select(c => c.ccl_NumeroCartao).Where(n => n == "C5030" || n == "C5031");
            // Shop 101 gets only the card stamped by 102 and shop 102 only the one stamped by 101;
            // neither gets back its own stamp.
            Assert.Equal(new[] { "C5030" }, updated(101, before));
            Assert.Equal(new[] { "C5031" }, updated(102, before));
            // A date after both stamps yields nothing.
            Assert.Empty(updated(101, DateTime.Now.AddMinutes(1)));
        }

        [Fact]
        public void Vouchers_are_recorded_once_per_card_and_ticket()
        {
            string token = service.SignIn(101);
            // Same card, two tickets: both count as new because a voucher is told apart by card
            // and ticket.
            var vouchers = new List<Shop.BonPrivSynchroData>
            {
                new Shop.BonPrivSynchroData { CardNumber = "V5001", IdCliente = "K5001", ShopCode = 101, TicketNumber = 5001, TicketSerie = 1 },
                new Shop.BonPrivSynchroData { CardNumber = "V5001", IdCliente = "K5001", ShopCode = 101, TicketNumber = 5002, TicketSerie = 1 },
            };
            // The call returns how many vouchers it newly recorded.
            Assert.Equal(2, service.Call(token, s => s.Up_CheckVouchers(vouchers)));
            // The identical batch sent again records none, and the table still holds two rows.
            Assert.Equal(0, service.Call(token, s => s.Up_CheckVouchers(vouchers)));
            Assert.Equal(2L, One("SELECT count(*) FROM \"Vouchers\" WHERE \"vou_NumeroCartao\" = 'V5001'"));
        }

        [Fact]
        public void Prepayments_go_up_and_those_of_the_other_shops_since_the_date_come_down()
        {
            DateTime since = new DateTime(2030, 1, 1);
            // Builds a prepayment of 50 whose customer id is "K" plus the card number, so card
            // C5040 gives KC5040.
            Func<int, long, string, DateTime, Shop.Prepayment> prepayment = (shop, code, card, date) => new Shop.Prepayment { pre_CodigoLoja = shop, pre_Codigo = code, pre_IDCliente = "K" + card, pre_NumeroCartao = card, pre_Valor = 50m, pre_DataUltimaAlteracao = date };
            var up101 = new List<Shop.Prepayment> { prepayment(101, 5001, "C5040", since.AddDays(1)), prepayment(101, 5002, "C5040", since.AddDays(1)) };
            // 5004 is dated a day before the cutoff so the download below must leave it out.
            var up102 = new List<Shop.Prepayment> { prepayment(102, 5003, "C5040", since.AddDays(1)), prepayment(102, 5004, "C5040", since.AddDays(-1)) };
            Assert.Equal(2, service.Call(service.SignIn(101), s => s.Up_Prepayment_WCF(up101)).Count);
            Assert.Equal(2, service.Call(service.SignIn(102), s => s.Up_Prepayment_WCF(up102)).Count);
            // All four are stored, whatever their date.
            Assert.Equal(4L, One("SELECT count(*) FROM \"Prepayment\" WHERE \"pre_NumeroCartao\" = 'C5040'"));
            // For shop 101 only 5003 remains: 5001 and 5002 are its own and 5004 is too old.
            var down = service.Call(service.SignIn(101), s => s.Down_GetUpdatedPrepaymentsOtherShop(101, since)).Where(p => p.pre_NumeroCartao == "C5040");
            Assert.Equal(new[] { 5003L }, down.Select(p => p.pre_Codigo));

            // Every operation points at prepayment 5003 with a value of -5; only shop, code, card
            // and date vary.
            Func<int, long, string, DateTime, Shop.PrepaymentOperation> operation = (shop, code, card, date) => new Shop.PrepaymentOperation { pro_CodigoLoja = shop, pro_Codigo = code, pro_CodigoPrepayment = 5003, pro_IDCliente = "K5041", pro_NumeroCartao = card, pro_Valor = -5m, pro_Data = date };
            // 5010 and 5011 qualify by card and date, 5012 is too old and 5013 is on card C5042.
            var ops102 = new List<Shop.PrepaymentOperation> { operation(102, 5010, "C5041", since.AddDays(1)), operation(102, 5011, "C5041", since.AddDays(1)), operation(102, 5012, "C5041", since.AddDays(-1)), operation(102, 5013, "C5042", since.AddDays(1)) };
            Assert.Equal(4, service.Call(service.SignIn(102), s => s.Up_PrepaymentOperation_WCF(ops102)).Count);
            Assert.Single(service.Call(service.SignIn(101), s => s.Up_PrepaymentOperation_WCF(new List<Shop.PrepaymentOperation> { operation(101, 5014, "C5041", since.AddDays(1)) })));
            // For shop 101 and card C5041 only 5010 comes down: 5011 is the code passed in, 5012
            // is too old, 5013 is on another card and 5014 is 101's own.
            var forCard = service.Call(service.SignIn(101), s => s.Down_GetUpdatedPrepaymentsOtherShopForOneCarte(101, since, 5m, "K5041", "C5041", 5011));
            Assert.Equal(new[] { 5010L }, forCard.Select(o => o.pro_Codigo));
        }

        /// <summary>
        /// Builds a subscription item of quantity 10 whose card number takes the code's last two
        /// digits: % binds before +, so 5101 gives "C50" + 1, that is "C501".
        /// </summary>
        private static Shop.TabelaPrecoServicoPacoteItemCartao Item(int shop, int code, int package)
        {
            return new Shop.TabelaPrecoServicoPacoteItemCartao { tci_CodigoLoja = shop, tci_Codigo = code, tci_CodigoPacote = package, tci_NumeroCartao = "C50" + code % 100, tci_Quantidade = 10 };
        }

        [Fact]
        public void Card_subscriptions_and_used_services_go_up_and_come_down_to_the_other_shops_since_the_date()
        {
            // Taken before the uploads so the downloads below see their rows as changed after it.
            DateTime before = DateTime.Now.AddSeconds(-1);
            var from102 = new List<Shop.TabelaPrecoServicoPacoteItemCartao> { Item(102, 5101, 5101), Item(102, 5102, 5101) };
            Assert.Equal(2, service.Call(service.SignIn(102), s => s.Up_TabelaPrecoServicoPacoteItemCartao_WCF(from102)).Count);
            // Shop code 0 on purpose: the call stamps the shop passed to it.
            var from101 = new List<Shop.TabelaPrecoServicoPacoteItemCartao> { Item(0, 5103, 5101), Item(0, 5104, 5101) };
            Assert.All(service.Call(service.SignIn(101), s => s.Up_SubcriptionsByshop(from101, 101, null)), i => Assert.Equal(101, i.tci_CodigoLoja));
            // The stored rows carry shop 101 as well, not just the returned objects.
            Assert.Equal(2L, One("SELECT count(*) FROM \"TabelaPrecoServicoPacoteItemCartao\" WHERE \"tci_CodigoLoja\" = 101 AND \"tci_Codigo\" IN (5103, 5104)"));

            string token = service.SignIn(101);
            // Keeps codes 5101 to 5199, dropping items from other tests.
            Func<IEnumerable<int>, int[]> mine = codes => codes.Where(c => c > 5100 && c < 5200).ToArray();
            // Without a shop argument this download returns all four, 101's own included.
            Assert.Equal(new[] { 5101, 5102, 5103, 5104 }, mine(service.Call(token, s => s.Down_GetUpdatedSubcriptonsOtherShops(before)).Select(i => i.tci_Codigo)));
            // With shop 101 only the two uploaded by 102 come down.
            Assert.Equal(new[] { 5101, 5102 }, mine(service.Call(token, s => s.Down_GetUpdatedSubcriptonsOtherShopsByCodeShop(101, before)).Select(i => i.tci_Codigo)));
            Assert.Empty(mine(service.Call(token, s => s.Down_GetUpdatedSubcriptonsOtherShops(DateTime.Now.AddMinutes(1))).Select(i => i.tci_Codigo)));

            var used = new List<Shop.TabelaPrecoServicoPacoteItemCartaoExtrato>
            {
                new Shop.TabelaPrecoServicoPacoteItemCartaoExtrato { pce_CodigoLoja = 101, pce_Codigo = 5101, pce_CodigoItemCartao = 5103, pce_Quantidade = 1, pce_Data = new DateTime(2030, 1, 1) },
                new Shop.TabelaPrecoServicoPacoteItemCartaoExtrato { pce_CodigoLoja = 101, pce_Codigo = 5102, pce_CodigoItemCartao = 5103, pce_Quantidade = 2, pce_Data = new DateTime(2030, 1, 2) },
            };
            Assert.Equal(2, service.Call(token, s => s.Up_ItemService_WCF(used)).Count);
            // Both uses point at item 5103, so their quantities 1 and 2 add up to 3.
            Assert.Equal(3L, One("SELECT sum(\"pce_Quantidade\") FROM \"TabelaPrecoServicoPacoteItemCartaoExtrato\" WHERE \"pce_CodigoItemCartao\" = 5103"));
        }

        [Fact]
        public void A_shop_takes_down_its_packages_and_removes_the_queued_rows_it_took()
        {
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"TabelaPrecoServicoPacote\" VALUES (5201, 'P5201'), (5202, 'P5202'), (5203, 'P5203')");
            // Links packages to shops with a flag: 5201 to 101 with N, 5202 to 101 with S, 5203 to
            // 102 with N.
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"TabelaPrecoServicoPacoteLoja\" VALUES (5201, 101, 'N'), (5202, 101, 'S'), (5203, 102, 'N')");
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"TabelaPrecoServicoPacoteItemCartao\" VALUES (101, 5201, 5201, 'C5201', 4, now()), (102, 5202, 5201, 'C5202', 4, now())");
            string token = service.SignIn(101);
            // Shop 101 gets 5201, its N link; 5203 is linked to 102 only.
            Assert.Equal(new[] { 5201 }, service.Call(token, s => s.Down_GetSubcriptionsAssocied(101)).Select(p => p.tpp_Codigo).Where(c => c > 5200));
            // The S link comes back as the one to delete.
            Assert.Equal(new[] { 5202 }, service.Call(token, s => s.Down_getSubcriptionsToDelete(101)).Select(p => p.tpl_CodigoPacote).Where(c => c > 5200));
            // Package 5201 has items from shops 101 and 102, but only 101's item 5201 comes with
            // it.
            var withItems = service.Call(token, s => s.Down_GetSubcriptionsAndItemsAssocied(101)).Single(p => p.Subcription.tpp_Codigo == 5201);
            Assert.Equal(new[] { 5201 }, withItems.Items.Select(i => i.tci_Codigo));

            var headers = new List<Central.SubscriptionsSynchro>
            {
                new Central.SubscriptionsSynchro { sus_Codigo = 5201, sus_CodigoPacote = 5201, sus_NumeroCartao = "C5201", sus_DataInclusao = new DateTime(2030, 1, 1) },
                new Central.SubscriptionsSynchro { sus_Codigo = 5202, sus_CodigoPacote = 5203, sus_NumeroCartao = "C5202", sus_DataInclusao = new DateTime(2030, 1, 1) },
            };
            // Headers are sent without a shop code and each comes back stamped with 102.
            Assert.All(service.Call(service.SignIn(102), s => s.Up_HeaderSubcriptionsByshop(headers, 102, null)), h => Assert.Equal(102, h.sus_CodigoLoja));

            // Queues for 101 packages 5201 and 5203 under tpp, 5202 under tpo, and the header key
            // "102/5202" under sus, plus one tpp entry for 102 that must survive the deletion.
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"SincronizacaoLoja\" (\"sil_CodigoLoja\", \"sil_Prefixo\", \"sil_CodigoRegistro\") VALUES (101, 'tpp', '5201'), (101, 'tpp', '5203'), (101, 'tpo', '5202'), (101, 'sus', '102/5202'), (102, 'tpp', '5202')");
            var packages = service.Call(token, s => s.Down_GetSynchroDownPacote(101, null)).Where(p => p.tpp_Codigo > 5200).ToList();
            // Package download follows 101's tpp entries, so P5202 is absent although 5202 is
            // queued under tpo.
            Assert.Equal(new[] { "P5201", "P5203" }, packages.Select(p => p.tpp_Descricao));
            // The same two packages come down, even though 5203 is linked only to shop 102.
            Assert.Equal(new[] { 5201, 5203 }, service.Call(token, s => s.Down_GetSubcriptionsUpdated(101)).Select(p => p.Subcription.tpp_Codigo).Where(c => c > 5200));
            // The sus key 102/5202 resolves to header 5202 uploaded by shop 102, on card C5202.
            var subscriptions = service.Call(token, s => s.Down_GetSynchroDownSubscriptions(101, null)).Where(u => u.sus_Codigo > 5200).ToList();
            Assert.Equal(new[] { "C5202" }, subscriptions.Select(u => u.sus_NumeroCartao));

            // Keys come from the downloaded rows, so the delete names exactly the entries that
            // came down.
            var keys = packages.Select(p => p.sil_Codigo).Concat(subscriptions.Select(u => u.sil_Codigo)).ToList();
            Assert.True(service.Call(token, s => s.Up_DeleteSincronizacaoLojaByKey(101, keys, null)));
            // Those three entries of 101 are gone while 102's entry is kept.
            Assert.Equal(0L, One("SELECT count(*) FROM \"SincronizacaoLoja\" WHERE \"sil_CodigoLoja\" = 101 AND \"sil_CodigoRegistro\" IN ('5201', '5203', '102/5202')"));
            Assert.Equal(1L, One("SELECT count(*) FROM \"SincronizacaoLoja\" WHERE \"sil_CodigoLoja\" = 102 AND \"sil_CodigoRegistro\" = '5202'"));
        }
    }
}
