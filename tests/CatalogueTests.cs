/*
 * Checks that catalogue data reaches a shop through the SincronizacaoLoja queue, where each entry
 * pairs a shop, a table prefix and a code. Each test seeds central tables with raw SQL, queues
 * codes for shops 101 and 102, then signs in and expects most downloads to return only the rows
 * queued for the asked shop. Several calls also take a trailing 1 that must match the seeded rows'
 * second column, and calls by id bypass the queue. Codes in the 8000s keep these rows apart from
 * other tests in the shared database.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace WcfSynchro.Tests
{
    /// <summary>
    /// Shares the fixture and the central database with the card tests and does not run in parallel
    /// with them.
    /// </summary>
    [Collection("service")]
    public class CatalogueTests
    {
        private readonly ServiceFixture service;

        public CatalogueTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// Runs a statement with no parameters, so values are written inline.
        /// </summary>
        private static void Sql(string sql)
        {
            ServiceFixture.Exec(ServiceFixture.Central, sql);
        }

        /// <summary>
        /// Queues the codes of a table (its prefix) for a shop
        /// </summary>
        private static void Queue(int shop, string prefix, params object[] codes)
        {
            // Codes are stored as text via ToString, so integer and string codes share one column.
            foreach (object code in codes)
                ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"SincronizacaoLoja\" (\"sil_CodigoLoja\", \"sil_Prefixo\", \"sil_CodigoRegistro\") VALUES (@p0, @p1, @p2)", shop, prefix, code.ToString());
        }

        /// <summary>
        /// Sorted by the code column so comparisons do not depend on insertion order.
        /// </summary>
        private static List<string> Queued(int shop, string prefix)
        {
            return ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"sil_CodigoRegistro\" FROM \"SincronizacaoLoja\" WHERE \"sil_CodigoLoja\" = @p0 AND \"sil_Prefixo\" = @p1 ORDER BY 1", shop, prefix).Select(r => (string)r[0]).ToList();
        }

        [Fact]
        public void The_queue_comes_down_for_the_calling_shop_with_a_count_per_table()
        {
            // Two prefixes for 101, plus one entry for 102 that must not come down.
            Queue(101, "q8a", 8001, 8002);
            Queue(101, "q8b", "X8");
            Queue(102, "q8a", 8003);
            string token = service.SignIn(101);
            // The prefix filter drops entries queued by other tests.
            var queue = service.Call(token, s => s.Down_GetUpdateSincronizacaoLoja(101)).Where(q => q.sil_Prefixo.StartsWith("q8")).ToList();
            Assert.Equal(new[] { "8001", "8002", "X8" }, queue.Select(q => q.sil_CodigoRegistro));
            Assert.All(queue, q => Assert.Equal(101, q.sil_CodigoLoja));
            var counts = service.Call(token, s => s.Down_getTofUpdate(101)).Where(t => t.Prefix.StartsWith("q8")).ToList();
            // Counts are per prefix and per calling shop: q8a gives 2 because 8003 is queued for
            // 102.
            Assert.Equal(new[] { "q8a:2", "q8b:1" }, counts.Select(t => t.Prefix + ":" + t.Count));
        }

        [Fact]
        public void Deleting_by_code_by_list_and_by_prefix_removes_exactly_the_entries_named()
        {
            // Shop 101 gets eleven d8a entries, d8b holds the same code 8011, and 102 holds three,
            // so each delete can be checked for staying within shop and prefix.
            Queue(101, "d8a", 8011, 8012, 8013, 8014, 8015, 8016, 8017, 8018, "A8", "B8", "C8");
            Queue(101, "d8b", 8011);
            Queue(102, "d8a", 8011, 8012, 8013);
            string token = service.SignIn(101);
            Assert.True(service.Call(token, s => s.Down_DeleteSincronizacaoLojabYcODE(101, "d8a", 8011)));
            Assert.True(service.Call(token, s => s.Down_DeleteSincronizacaoLojaByListCode(101, "d8a", new List<int> { 8012, 8013 })));
            Assert.True(service.Call(token, s => s.Down_DeleteSincronizacaoLojaByStringCode(101, "d8a", "A8")));
            // A string list can name numeric codes as text, here 8014.
            Assert.True(service.Call(token, s => s.Down_DeleteSincronizacaoLojaByListeStringCode(101, "d8a", new List<string> { "B8", "8014" })));
            // The codes in the first list, 8015 and 8016, are removed by this call too.
            Assert.True(service.Call(token, s => s.ValidationDownOK(101, "d8a", new List<int> { 8015, 8016 }, new List<int> { 1, 2 }, 1)));
            // Eight of the eleven are gone, leaving 8017, 8018 and C8.
            Assert.Equal(new[] { "8017", "8018", "C8" }, Queued(101, "d8a"));
            Assert.Equal(new[] { "8011" }, Queued(101, "d8b"));
            Assert.Equal(new[] { "8011", "8012", "8013" }, Queued(102, "d8a"));
            // Drops every d8a entry of 101 while d8b and shop 102 keep theirs.
            Assert.True(service.Call(token, s => s.Down_DeleteSincronizacaoLoja(101, "d8a")));
            Assert.Empty(Queued(101, "d8a"));
            Assert.Equal(new[] { "8011" }, Queued(101, "d8b"));
            Assert.Equal(3, Queued(102, "d8a").Count);
        }

        [Fact]
        public void Services_come_down_when_queued_for_the_shop_and_of_its_country()
        {
            // The second column, 1 or 2, is matched against the trailing 1 of the downloads below.
            Sql("INSERT INTO \"ServicoGrupo\" VALUES (8021, 1), (8022, 1), (8023, 2)");
            Sql("INSERT INTO \"Servico\" VALUES (8021, 1, 'Wash'), (8022, 1, 'Iron'), (8023, 2, 'Dye'), (8024, 1, 'Fold')");
            Queue(101, "sgr", 8021, 8023);
            Queue(102, "sgr", 8022);
            Queue(101, "srv", 8021, 8023, 8024);
            Queue(102, "srv", 8022);
            string token = service.SignIn(101);
            // Only 8021: 8023 is queued for 101 but carries 2, and 8022 is queued for 102.
            Assert.Equal(new[] { 8021 }, service.Call(token, s => s.Down_GetGroupServices(101, 0, 1)).Select(g => g.sgr_Codigo));
            // 8024 has no group row yet still comes down; sorting makes the comparison independent
            // of the call's order.
            Assert.Equal(new[] { "8021:Wash", "8024:Fold" }, service.Call(token, s => s.Down_GetServices(101, 0, 1)).OrderBy(x => x.srv_Codigo).Select(x => x.srv_Codigo + ":" + x.srv_Descricao));
            // By id the queue does not matter: 8022, queued only for 102, comes back, while 8023
            // is dropped for carrying 2.
            Assert.Equal(new[] { 8022 }, service.Call(token, s => s.Down_GetServicesById(1, 101, new List<int> { 8022, 8023 })).Select(x => x.srv_Codigo));
        }

        [Fact]
        public void Articles_come_down_when_queued_for_the_shop_and_tags_are_stored_for_it()
        {
            Sql("INSERT INTO \"Peca\" VALUES (8031, 1, 'Shirt'), (8032, 1, 'Coat'), (8033, 2, 'Hat')");
            Sql("INSERT INTO \"PecaFamilia\" VALUES (8031, 1), (8032, 1)");
            Sql("INSERT INTO \"TabelaPrecoServicoOrdenacaoPeca\" VALUES (8031, 1), (8032, 2)");
            Sql("INSERT INTO \"PecaAdicional\" VALUES (8031), (8032)");
            Queue(101, "pec", 8031, 8033);
            Queue(102, "pec", 8032);
            Queue(101, "pfa", 8032);
            Queue(101, "tso", 8031, 8032);
            string token = service.SignIn(101);
            // 8033 is queued for 101 but carries 2.
            Assert.Equal(new[] { "8031:Shirt" }, service.Call(token, s => s.Down_GetArticles(101, 0, 1)).Select(p => p.pec_Codigo + ":" + p.pec_Descricao));
            // By id both 8031 and 8032 come back regardless of queue; 8033 is dropped for carrying
            // 2.
            Assert.Equal(new[] { 8031, 8032 }, service.Call(token, s => s.Down_GetArticlesByIDs(1, 101, new List<int> { 8031, 8032, 8033 })).Select(p => p.pec_Codigo).OrderBy(c => c));
            Assert.Equal(new[] { 8032 }, service.Call(token, s => s.Down_GetFamilyArticles(101, 0, 1)).Select(f => f.pfa_Codigo));
            // Both are queued under tso, but 8032's second column is 2, so only 8031 comes down.
            Assert.Equal(new[] { 8031 }, service.Call(token, s => s.Down_getOrdenacaoPeca(101, 0, 1)).Select(o => o.tso_Codigo));
            // Takes no shop, so the test only checks that 8032 is among whatever rows the table
            // holds.
            Assert.Contains(service.Call(token, s => s.Down_GetAddArticles(null)), a => a.pad_Codigo == 8032);
            var stored = service.Call(token, s => s.Up_TagsArticlesByshop(new List<_5NetSynchroDataCentral.TagsArticles> { new _5NetSynchroDataCentral.TagsArticles { tga_CodigoPeca = 8031, tga_Tag = "t8" } }, 101));
            // No code was sent; the service assigns a positive one and stores the calling shop
            // 101.
            Assert.True(stored.Single().tga_Codigo > 0);
            Assert.Equal(101, ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"tga_CodigoLoja\" FROM \"TagsArticles\" WHERE \"tga_Tag\" = 't8'").Single()[0]);
        }

        [Fact]
        public void Products_come_down_when_queued_for_the_shop()
        {
            Sql("INSERT INTO \"Produto\" VALUES (8041, 1, 'Soap'), (8042, 1, 'Hanger')");
            Sql("INSERT INTO \"ProdutoGrupo\" VALUES (8041), (8042)");
            Sql("INSERT INTO \"ProdutoSubGrupo\" VALUES (8041), (8042)");
            Sql("INSERT INTO \"ProdutoMarca\" VALUES (8041), (8042)");
            // Each of the four prefixes queues 8041 for 101 and 8042 for 102, so every download
            // should yield only 8041.
            foreach (string prefix in new[] { "pro", "pgr", "psg", "pma" })
            {
                Queue(101, prefix, 8041);
                Queue(102, prefix, 8042);
            }
            string token = service.SignIn(101);
            Assert.Equal(new[] { "8041:Soap" }, service.Call(token, s => s.Down_GetProduts(101, 0, 1)).Select(p => p.pro_Codigo + ":" + p.pro_Descricao));
            Assert.Equal(new[] { 8041 }, service.Call(token, s => s.Down_GetGroupProduts(101, 0, 1)).Select(p => p.pgr_Codigo));
            Assert.Equal(new[] { 8041 }, service.Call(token, s => s.Down_GetSubGroupProduts(101, 0, 1)).Select(p => p.psg_Codigo));
            Assert.Equal(new[] { 8041 }, service.Call(token, s => s.Down_GetBrandProduts(101, 0, 1)).Select(p => p.pma_Codigo));
        }

        [Fact]
        public void Price_lists_come_down_when_queued_for_the_shop_or_by_their_id()
        {
            // The second column groups rows: 8051 and 8052 share 8050, while 8053 under 8059 is
            // never queued.
            Sql("INSERT INTO \"TabelaPrecoServico\" VALUES (8051, 8050, 10.5), (8052, 8050, 12), (8053, 8059, 7)");
            Sql("INSERT INTO \"TabelaPrecoProduto\" VALUES (8051, 1.5), (8052, 2)");
            Sql("INSERT INTO \"TabelaPrecoKilo\" VALUES (8051, 3.5), (8052, 4)");
            Sql("INSERT INTO \"TabelaPrecoKit\" VALUES (8051, 5.5), (8052, 6)");
            foreach (string prefix in new[] { "tps", "tpo", "tpk", "tpt" })
            {
                Queue(101, prefix, 8051);
                Queue(102, prefix, 8052);
            }
            string token = service.SignIn(101);
            // Invariant culture keeps the decimal point a dot, so 10.5 matches whatever the
            // machine's locale.
            Assert.Equal(new[] { "8051:10.5" }, service.Call(token, s => s.getTabelaPrecoServico(101)).Select(p => p.tps_Codigo + ":" + p.tps_Preco.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            // Asking by 8050 returns both of its rows regardless of the queue.
            Assert.Equal(new[] { 8051, 8052 }, service.Call(token, s => s.Down_getOneTabelaPrecoServico(8050)).Select(p => p.tps_Codigo).OrderBy(c => c));
            Assert.Equal(new[] { 1.5m }, service.Call(token, s => s.Down_GetProductsPriceList(101)).Select(p => p.tpo_Preco));
            Assert.Equal(new[] { 3.5m }, service.Call(token, s => s.Down_GetPriceListKilo(101)).Select(p => p.tpk_Preco));
            Assert.Equal(new[] { 5.5m }, service.Call(token, s => s.Down_GetPriceListKit(101)).Select(p => p.tpt_Preco));
        }

        [Fact]
        public void Equipment_printers_software_emails_and_post_codes_come_down_when_queued_for_the_shop()
        {
            foreach (string table in new[] { "Equipamento", "Impressora", "UnidadeSoftwareExterno", "EmailDestinatario", "DominioEmail", "CEPCidade" })
                Sql("INSERT INTO \"" + table + "\" VALUES (8061), (8062)");
            // Every prefix queues 8061 for 101 and 8062 for 102.
            foreach (string prefix in new[] { "eqp", "imp", "use", "emd", "dem", "cep" })
            {
                Queue(101, prefix, 8061);
                Queue(102, prefix, 8062);
            }
            // Signs in with 102 so the downloads are checked against the other shop's queue.
            string token = service.SignIn(102);
            Assert.Equal(new[] { 8062 }, service.Call(token, s => s.Down_GetEquipements(102, 0)).Select(r => r.eqp_Codigo));
            Assert.Equal(new[] { 8062 }, service.Call(token, s => s.Down_GetPrinters(102, 0)).Select(r => r.imp_Codigo));
            Assert.Equal(new[] { 8062 }, service.Call(token, s => s.Down_GetShopsoftware(102, 0)).Select(r => r.use_Codigo));
            Assert.Equal(new[] { 8062 }, service.Call(token, s => s.Down_GetEmaildestinataire(102, 0)).Select(r => r.emd_Codigo));
            Assert.Equal(new[] { 8062 }, service.Call(token, s => s.Down_GetEmailDomaine(102)).Select(r => r.dem_Codigo));
            // Takes no shop argument, yet only 8062, the entry queued for 102, is expected.
            Assert.Equal(new[] { 8062 }, service.Call(token, s => s.Down_getCEPCidade()).Select(r => r.cep_Codigo));
        }
    }
}
