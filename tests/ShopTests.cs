/*
 * Tests the service's shop operations against the central database. Each test seeds rows with
 * Exec, calls one operation through service.Call with a token signed in as shop 101, and reads the
 * tables back with Rows. Most tests call an operation twice. The first call inserts, and the
 * second call sends changed values for some of the same keys, which shows that stored rows are
 * updated in place rather than duplicated. No test removes its rows, so each test works with its
 * own shop and customer codes in the 4000s and filters its queries by them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using _5NetSynchroData;
using Central = _5NetSynchroDataCentral;
using Xunit;

namespace WcfSynchro.Tests
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another, so the rows these tests add
    /// are not written while another test in the collection is running.
    /// </summary>
    [Collection("service")]
    public class ShopTests
    {
        private readonly ServiceFixture service;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test signs in again. Every call then
        /// carries shop 101's token, even when it addresses other shop codes.
        /// </summary>
        private readonly string token;

        public ShopTests(ServiceFixture service)
        {
            this.service = service;
            token = service.SignIn(101);
        }

        private static List<object[]> Rows(string sql, params object[] values)
        {
            return ServiceFixture.Rows(ServiceFixture.Central, sql, values);
        }

        private static void Exec(string sql, params object[] values)
        {
            ServiceFixture.Exec(ServiceFixture.Central, sql, values);
        }

        /// <summary>
        /// The version strings start as 'sql-old' and 'os-old', so a test can see which stored
        /// fields an update leaves alone.
        /// </summary>
        private static void NewShop(int code, int? province = null, int? member = null)
        {
            Exec("INSERT INTO \"Loja\" (\"loj_Codigo\", \"loj_Nome\", \"loj_ProvinceID\", \"loj_CodigoMembro\", \"loj_VersaoSQL\", \"loj_VersaoSO\") VALUES (@p0, 'Test', @p1, @p2, 'sql-old', 'os-old')", code, province, member);
        }

        [Fact]
        public void Up_LocalShop_writes_the_sent_fields_and_keeps_the_stored_ones_that_were_not_sent()
        {
            // Only SQLversion is set on the first info. The call still succeeds and writes that
            // one column.
            NewShop(4001);
            Assert.True(service.Call(token, s => s.Up_LocalShop(new clActualizationShopInfos { SQLversion = "sql-15" }, 4001)));   // the flag left at '\0'
            Assert.Equal("sql-15", Rows("SELECT \"loj_VersaoSQL\" FROM \"Loja\" WHERE \"loj_Codigo\" = 4001").Single()[0]);
            // Every field is set here, so after this call all eight checked columns hold values
            // from this info.
            var info = new clActualizationShopInfos { VersionSynchro = "2.1", IsActualVersion = 'S', SQLversion = "sql-16", SoftwareLastVersion = 7, SoftwareLastUpdateDate = new DateTime(2024, 5, 6, 7, 8, 9), EspaceDisk = 12.5, databaseSize = "300MB" };
            Assert.True(service.Call(token, s => s.Up_LocalShop(info, 4001)));
            // empty strings, 0, a whitespace flag and no date are "not sent"; the disk space is always written
            var empty = new clActualizationShopInfos { VersionSynchro = "", IsActualVersion = ' ', OSversion = "os-11", EspaceDisk = 3 };
            Assert.True(service.Call(token, s => s.Up_LocalShop(empty, 4001)));

            // Expected row, traced through the three calls: "2.1", "S", "sql-16", 7, the date and
            // "300MB" survive from the second call, because the third call sent them empty, blank,
            // null or zero. "os-11" and disk 3.0 come from the third call, which replaces 12.5.
            var row = Rows("SELECT \"loj_VersaoSincronizador\", \"loj_NaoAtualizaVersao\", \"loj_VersaoSQL\", \"loj_VersaoSO\", \"loj_VersaoUltimaAtualizacao\", \"loj_DataUltimaAtualizacao\", \"loj_EspacoDriveBD\", \"loj_TamanhoBD\" FROM \"Loja\" WHERE \"loj_Codigo\" = 4001").Single();
            Assert.Equal(new object[] { "2.1", "S", "sql-16", "os-11", 7, new DateTime(2024, 5, 6, 7, 8, 9), 3.0, "300MB" }, row);
            // There is no shop 4999, so the update finds no row and returns false.
            Assert.False(service.Call(token, s => s.Up_LocalShop(info, 4999)));
        }

        [Fact]
        public void The_shop_reads_its_row_and_member_and_releases_its_version()
        {
            NewShop(4002, member: 77);
            // The flag is set straight in the table so the download can be checked for 'S', and
            // the release can then be seen to change it.
            Exec("UPDATE \"Loja\" SET \"loj_NaoAtualizaVersao\" = 'S' WHERE \"loj_Codigo\" = 4002");
            var shop = service.Call(token, s => s.Down_GetInfosShop(4002));
            Assert.Equal("sql-old", shop.loj_VersaoSQL);
            // The one-character column comes back as a char, not as a string.
            Assert.Equal('S', shop.loj_NaoAtualizaVersao);
            Assert.Equal(77, service.Call(token, s => s.GetMemberByShop(4002)));
            // For an unknown shop code the member lookup returns null rather than failing.
            Assert.Null(service.Call(token, s => s.GetMemberByShop(4998)));

            // The release writes "N" into the flag column. An unknown shop gets false, as with
            // Up_LocalShop.
            Assert.True(service.Call(token, s => s.Down_ReleaseShopVersion(4002)));
            Assert.Equal("N", Rows("SELECT \"loj_NaoAtualizaVersao\" FROM \"Loja\" WHERE \"loj_Codigo\" = 4002").Single()[0]);
            Assert.False(service.Call(token, s => s.Down_ReleaseShopVersion(4998)));
        }

        [Fact]
        public void The_shop_dates_are_recorded_per_process_and_updated()
        {
            // The two numbers land in lds_VariacaoMinutos and lds_PrazoEntrega. This overload
            // stamps the current time.
            Assert.True(service.Call(token, s => s.Up_UpdateDatesShop_WCF(1, 1, 4003, "Tickets")));
            Assert.True(service.Call(token, s => s.Up_UpdateDatesShop_WCF(5, 2, 4003, "Tickets")));
            // This overload stores the given date and leaves both numbers null. The second call
            // with "Down" overwrites the first.
            Assert.True(service.Call(token, s => s.Up_UpdateDatesShop(4003, "Down", new DateTime(2024, 1, 1))));
            Assert.True(service.Call(token, s => s.Up_UpdateDatesShop(4003, "Down", new DateTime(2024, 2, 3))));

            // Ordered by type, "Down" sorts before "Tickets". Each index therefore holds one type
            // only if each type keeps a single row, which is what the repeated calls test.
            var rows = Rows("SELECT \"lds_Tipo\", \"lds_Data\", \"lds_VariacaoMinutos\", \"lds_PrazoEntrega\" FROM \"LojaSincronizacaoData\" WHERE \"lds_CodigoLoja\" = 4003 ORDER BY \"lds_Tipo\"");
            Assert.Equal(new object[] { "Down", new DateTime(2024, 2, 3), DBNull.Value, DBNull.Value }, rows[0]);
            Assert.Equal(new object[] { "Tickets", 5, 2 }, new[] { rows[1][0], rows[1][2], rows[1][3] });
            // The date written by the _WCF overload is compared with local time, with a minute of
            // leeway either way.
            Assert.InRange((DateTime)rows[1][1], DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void The_customisation_comes_down_without_the_central_only_fields_and_with_the_province_VAT_rates()
        {
            // Shop 4004 is given province 4004. Only the VAT rows of that province should reach
            // the shop.
            NewShop(4004, province: 4004);
            // ON CONFLICT DO NOTHING lets other tests or earlier runs have inserted the same VAT
            // types already.
            ServiceFixture.Exec(ServiceFixture.ShopsCentral, "INSERT INTO \"VATType\" VALUES (1), (2), (3) ON CONFLICT DO NOTHING");
            ServiceFixture.Exec(ServiceFixture.ShopsCentral, "INSERT INTO \"Unidade\" VALUES (4004, 4040)");
            // The third VAT row belongs to province 4005, so its rate of 9 must not appear.
            ServiceFixture.Exec(ServiceFixture.ShopsCentral, "INSERT INTO \"VAT\" VALUES (4040, 4004, 1, 5.5), (4040, 4004, 3, 20), (4040, 4005, 1, 9)");
            // Shop 4004 has a 'SMSSenha' row that must not come down. The 4005 'Moeda' row belongs
            // to another shop.
            Exec("INSERT INTO \"Customizacao\" VALUES (4004, 'ImpostoSobreServicoPctImpostoVATReduced', '0'), (4004, 'ImpostoSobreServicoPctImpostoVATIntermediate', '0'), (4004, 'ImpostoSobreProdutoPctImpostoVAT', '0'), (4004, 'SMSSenha', 'secret'), (4004, 'Moeda', 'EUR'), (4005, 'Moeda', 'BRL')");

            var rows = service.Call(token, s => s.Down_GetCustomizacaoByShop(4004)).ToDictionary(c => c.cst_Campo, c => c.cst_Conteudo);
            // Four keys remain: SMSSenha is dropped and no row of shop 4005 is added.
            Assert.Equal(new[] { "ImpostoSobreProdutoPctImpostoVAT", "ImpostoSobreServicoPctImpostoVATIntermediate", "ImpostoSobreServicoPctImpostoVATReduced", "Moeda" }, rows.Keys.OrderBy(k => k));
            Assert.Equal("", rows["ImpostoSobreServicoPctImpostoVATIntermediate"]);   // the province has no rate of type 2
            // The reduced rate is type 1, giving 5.5. The product VAT is type 3, giving 20. The
            // expected text is built with decimal.ToString at four decimal places in the current
            // culture.
            Assert.Equal(5.5000m.ToString(), rows["ImpostoSobreServicoPctImpostoVATReduced"]);
            Assert.Equal(20.0000m.ToString(), rows["ImpostoSobreProdutoPctImpostoVAT"]);
            Assert.Equal("EUR", rows["Moeda"]);
        }

        [Fact]
        public void Equipment_settings_local_sync_states_and_logins_are_stored_for_the_shop_and_updated()
        {
            var ini = new List<INI> { new INI { ini_Equipamento = "PC1", ini_Chave = "Printer", ini_Valor = "A" }, new INI { ini_Equipamento = "PC1", ini_Chave = "Drawer", ini_Valor = "1" } };
            // Both settings of equipment PC1 are inserted.
            Assert.True(service.Call(token, s => s.Up_ConfigEquipmentShop(4006, ini)));
            ini[0].ini_Valor = "B";
            // Only Printer is sent again, now with value B. Drawer is not in the batch but stays
            // stored.
            Assert.True(service.Call(token, s => s.Up_ConfigEquipmentShop(4006, ini.Take(1).ToList())));
            Assert.Equal(new[] { "Drawer=1", "Printer=B" }, Rows("SELECT \"ini_Chave\" || '=' || \"ini_Valor\" FROM \"INI\" WHERE \"ini_CodigoLoja\" = 4006 ORDER BY 1").Select(r => r[0]));

            var sync = new List<Central.LocalSyncStatus> { new Central.LocalSyncStatus { lss_Tabela = "Ticket", lss_Status = "OK" }, new Central.LocalSyncStatus { lss_Tabela = "Cliente", lss_Status = "Error" } };
            // Up_LocalSyncByshop returns nothing, so the lambda returns 0 to give Call a result.
            service.Call(token, s => { s.Up_LocalSyncByshop(sync, 4006); return 0; });
            sync[1].lss_Status = "OK";
            service.Call(token, s => { s.Up_LocalSyncByshop(sync, 4006); return 0; });
            // Two rows remain after two calls of two items each, so a table's status is updated
            // rather than added again.
            Assert.Equal(new[] { "Cliente=OK", "Ticket=OK" }, Rows("SELECT \"lss_Tabela\" || '=' || \"lss_Status\" FROM \"LocalSyncStatus\" WHERE \"lss_CodigoLoja\" = 4006 ORDER BY 1").Select(r => r[0]));

            var logins = new List<Central.LoginLocal> { new Central.LoginLocal { lgl_CodigoLoja = 4006, lgl_Codigo = 1, lgl_CodigoOperador = 4 }, new Central.LoginLocal { lgl_CodigoLoja = 4006, lgl_Codigo = 2, lgl_CodigoOperador = 5 } };
            // The operation returns the stored rows, here one for each login sent.
            Assert.Equal(2, service.Call(token, s => s.Up_LoginLocal(logins)).Count);
            logins[0].lgl_CodigoOperador = 6;
            // Login 1 is sent alone with operator 6. The returned row shows the update, and login
            // 2 keeps operator 5.
            Assert.Equal(6, service.Call(token, s => s.Up_LoginLocal(logins.Take(1).ToList())).Single().lgl_CodigoOperador);
            Assert.Equal(new object[] { 6, 5 }, Rows("SELECT \"lgl_CodigoOperador\" FROM \"LoginLocal\" WHERE \"lgl_CodigoLoja\" = 4006 ORDER BY \"lgl_Codigo\"").Select(r => r[0]));
        }

        [Fact]
        public void The_latest_date_and_highest_code_are_those_of_the_shop_in_the_named_table()
        {
            // For shop 4007 the latest date belongs to code 4701 and the highest code is 4702. The
            // two lookups are checked separately. Shop 4008's later date must not count.
            Exec("INSERT INTO \"Cliente\" (\"cli_CodigoLoja\", \"cli_Codigo\", \"cli_DataUltimaAlteracaoCentral\") VALUES (4007, 4701, '2024-03-01'), (4007, 4702, '2024-01-01'), (4008, 4801, '2025-01-01')");
            // The table is named by a string. The result is the latest
            // cli_DataUltimaAlteracaoCentral of that shop's rows.
            Assert.Equal(new DateTime(2024, 3, 1), service.Call(token, s => s.Up_GetUltimateDateFromCentral_WCF(4007, "Cliente")));
            Assert.Equal(4702, service.Call(token, s => s.Up_GetUltimateCode_WCF(4007, "Cliente")));
            // A shop with no rows gives DateTime.MinValue for the date and 0 for the code.
            Assert.Equal(DateTime.MinValue, service.Call(token, s => s.Up_GetUltimateDateFromCentral_WCF(4997, "Cliente")));
            Assert.Equal(0, service.Call(token, s => s.Up_GetUltimateCode_WCF(4997, "Cliente")));
        }

        [Fact]
        public void Operators_and_their_indicators_and_entries_are_stored_and_the_shop_reads_its_operators()
        {
            // The third operator belongs to shop 4011 and must not appear in shop 4010's list. The
            // TEF flag is set as true, null and false.
            var ops = new List<Operador> { new Operador { ope_CodigoLoja = 4010, ope_Codigo = 1, ope_Nome = "Ana", ope_AcessaPDVRotinasTEF = true }, new Operador { ope_CodigoLoja = 4010, ope_Codigo = 2, ope_Nome = "Rui", ope_AcessaPDVRotinasTEF = null }, new Operador { ope_CodigoLoja = 4011, ope_Codigo = 1, ope_Nome = "Other", ope_AcessaPDVRotinasTEF = false } };
            Assert.True(service.Call(token, s => s.Up_LocalOperators_WCF(ops)));
            ops[1].ope_Nome = "Rui Costa";
            // Only the second operator is sent again, with a new name. The first keeps its stored
            // row.
            Assert.True(service.Call(token, s => s.Up_LocalOperators_WCF(ops.Skip(1).Take(1).ToList())));
            // The names come back in operator code order and only for shop 4010. They are stored
            // in OperadorLoja_Local.
            Assert.Equal(new[] { "Ana", "Rui Costa" }, service.Call(token, s => s.Down_GetUsersfromShop(4010)).Select(o => o.oll_Nome));
            // The flag is stored as a small integer: true becomes 1, and null comes out as 0.
            Assert.Equal(new object[] { (short)1, (short)0 }, Rows("SELECT \"oll_AcessaPDVRotinasTEF\" FROM \"OperadorLoja_Local\" WHERE \"oll_CodigoLoja\" = 4010 ORDER BY \"oll_CodigoOperador\"").Select(r => r[0]));

            var ind = new List<IndicadorHeterogeneoIndividual> { new IndicadorHeterogeneoIndividual { ihi_CodigoLoja = 4010, ihi_Codigo = 1, ihi_CodigoOperador = 1, ihi_Valor = 1.5m }, new IndicadorHeterogeneoIndividual { ihi_CodigoLoja = 4010, ihi_Codigo = 2, ihi_CodigoOperador = 2, ihi_Valor = 2m } };
            Assert.Equal(2, service.Call(token, s => s.Up_IndicadorHeterogeno_WCF(ind)).Count);
            ind[0].ihi_Valor = 3m;
            // Indicator 1 is sent alone with value 3. The returned row carries the new value, and
            // indicator 2 keeps 2.
            Assert.Equal(3m, service.Call(token, s => s.Up_IndicadorHeterogeno_WCF(ind.Take(1).ToList())).Single().ihi_Valor);
            Assert.Equal(new object[] { 3m, 2m }, Rows("SELECT \"ihi_Valor\" FROM \"IndicadorHeterogeneoIndividual\" WHERE \"ihi_CodigoLoja\" = 4010 ORDER BY \"ihi_Codigo\"").Select(r => r[0]));

            // The second entry has no entry date at first. The update below gives it one.
            var entries = new List<OperadorEntradaSaidaFechamento> { new OperadorEntradaSaidaFechamento { oes_CodigoLoja = 4010, oes_Codigo = 1, oes_CodigoOperador = 1, oes_DataEntrada = new DateTime(2024, 6, 1, 8, 0, 0) }, new OperadorEntradaSaidaFechamento { oes_CodigoLoja = 4010, oes_Codigo = 2, oes_CodigoOperador = 2 } };
            Assert.Equal(2, service.Call(token, s => s.Up_Operador_WCF(entries)).Count);
            entries[1].oes_DataEntrada = new DateTime(2024, 6, 1, 9, 0, 0);
            Assert.Single(service.Call(token, s => s.Up_Operador_WCF(entries.Skip(1).ToList())));
            // Entry 1 keeps 8:00 from the first batch, and entry 2 has 9:00 from the update.
            Assert.Equal(new object[] { new DateTime(2024, 6, 1, 8, 0, 0), new DateTime(2024, 6, 1, 9, 0, 0) }, Rows("SELECT \"oes_DataEntrada\" FROM \"OperadorEntradaSaidaFechamento\" WHERE \"oes_CodigoLoja\" = 4010 ORDER BY \"oes_Codigo\"").Select(r => r[0]));
        }

        /// <summary>
        /// Every customer built here belongs to shop 4020. Each test picks its own code range in
        /// that shop.
        /// </summary>
        private static Cliente Customer(int code, string name, string email = "a@b.c", int? country = 351)
        {
            return new Cliente { cli_CodigoLoja = 4020, cli_Codigo = code, cli_Nome = name, cli_EMail = email, cli_Pais = country };
        }

        /// <summary>
        /// Reads code, name, email and country of shop 4020's customers whose codes lie between the
        /// two bounds, inclusive.
        /// </summary>
        private static List<object[]> Customers(int from, int to)
        {
            return Rows("SELECT \"cli_Codigo\", \"cli_Nome\", \"cli_EMail\", \"cli_Pais\" FROM \"Cliente\" WHERE \"cli_CodigoLoja\" = 4020 AND \"cli_Codigo\" BETWEEN @p0 AND @p1 ORDER BY 1", from, to);
        }

        [Fact]
        public void Customers_are_inserted_and_updated_with_all_their_columns()
        {
            Assert.Equal(2, service.Call(token, s => s.Up_Client_WCF(new List<Cliente> { Customer(4201, "Ana"), Customer(4202, "Rui") })).Count);
            // Customer 4202 is sent again with new name, email and country. All three change,
            // which is shown by the read below.
            Assert.Equal(34, service.Call(token, s => s.Up_Client_WCF(new List<Cliente> { Customer(4202, "Rui C", "r@c.d", 34) })).Single().cli_Pais);
            Assert.Equal(new[] { new object[] { 4201, "Ana", "a@b.c", 351 }, new object[] { 4202, "Rui C", "r@c.d", 34 } }, Customers(4201, 4202));
        }

        [Fact]
        public void New_customers_mode_inserts_the_new_ones_and_leaves_the_stored_ones_as_they_are()
        {
            service.Call(token, s => s.Up_Client_WCF(new List<Cliente> { Customer(4211, "Ana") }));
            // Both customers come back in the result, but the stored 4211 keeps its first name,
            // email and country. 4212 is inserted with a null country.
            Assert.Equal(2, service.Call(token, s => s.Up_NewCustomers_WCF(new List<Cliente> { Customer(4211, "Changed", "x@y.z", 34), Customer(4212, "Rui", country: null) })).Count);
            Assert.Equal(new[] { new object[] { 4211, "Ana", "a@b.c", 351 }, new object[] { 4212, "Rui", "a@b.c", DBNull.Value } }, Customers(4211, 4212));
        }

        [Fact]
        public void Clean_way_mode_changes_only_the_name_and_email_of_a_stored_customer()
        {
            service.Call(token, s => s.Up_Client_WCF(new List<Cliente> { Customer(4221, "ana  silva", "ANA@B.C") }));
            // The stored customer gets the new name and email but keeps country 351, although 34
            // was sent. The unknown 4222 is inserted with every field, including the null country.
            Assert.Equal(2, service.Call(token, s => s.Up_ClienteCleanWay_WCF(new List<Cliente> { Customer(4221, "Ana Silva", "ana@b.c", 34), Customer(4222, "Rui", "r@c.d", null) })).Count);
            Assert.Equal(new[] { new object[] { 4221, "Ana Silva", "ana@b.c", 351 }, new object[] { 4222, "Rui", "r@c.d", DBNull.Value } }, Customers(4221, 4222));
        }

        [Fact]
        public void Customer_histories_payments_and_logs_are_stored_and_updated()
        {
            var hist = new List<ClienteHistorico> { new ClienteHistorico { clh_CodigoLoja = 4030, clh_Codigo = 1, clh_CodigoCliente = 4201, clh_Descricao = "a" }, new ClienteHistorico { clh_CodigoLoja = 4030, clh_Codigo = 2, clh_CodigoCliente = 4202, clh_Descricao = "b" } };
            // The two histories are inserted. Only the second is sent again, with a new
            // description.
            Assert.Equal(2, service.Call(token, s => s.Up_ClientHistory_WCF(hist)).Count);
            hist[1].clh_Descricao = "c";
            Assert.Equal("c", service.Call(token, s => s.Up_ClientHistory_WCF(hist.Skip(1).ToList())).Single().clh_Descricao);
            Assert.Equal(new object[] { "a", "c" }, Rows("SELECT \"clh_Descricao\" FROM \"ClienteHistorico\" WHERE \"clh_CodigoLoja\" = 4030 ORDER BY \"clh_Codigo\"").Select(r => r[0]));

            var paid = new List<ClienteHistoricoPago> { new ClienteHistoricoPago { chp_CodigoLoja = 4030, chp_Codigo = 1, chp_Valor = 10m }, new ClienteHistoricoPago { chp_CodigoLoja = 4030, chp_Codigo = 2, chp_Valor = 20m } };
            // Payments return only true or false, not the stored rows.
            Assert.True(service.Call(token, s => s.Up_ClientHistoryPago_WCF(paid)));
            paid[1].chp_Valor = 25m;
            Assert.True(service.Call(token, s => s.Up_ClientHistoryPago_WCF(paid.Skip(1).ToList())));
            var twice = new ClienteHistoricoPago { chp_CodigoLoja = 4030, chp_Codigo = 3, chp_Valor = 30m };
            Assert.False(service.Call(token, s => s.Up_ClientHistoryPago_WCF(new List<ClienteHistoricoPago> { twice, twice })));   // nothing stored
            // Code 1 keeps 10, code 2 was updated to 25, and no row with 30 exists.
            Assert.Equal(new object[] { 10m, 25m }, Rows("SELECT \"chp_Valor\" FROM \"ClienteHistoricoPago\" WHERE \"chp_CodigoLoja\" = 4030 ORDER BY \"chp_Codigo\"").Select(r => r[0]));

            var comm = new List<LogComunicacaoCliente> { new LogComunicacaoCliente { lcc_CodigoLoja = 4030, lcc_Codigo = 1, lcc_Mensagem = "sms" }, new LogComunicacaoCliente { lcc_CodigoLoja = 4030, lcc_Codigo = 2, lcc_Mensagem = "mail" } };
            Assert.Equal(2, service.Call(token, s => s.Up_LogCommunicationClient_WCF(comm)).Count);
            comm[0].lcc_Mensagem = "push";
            // Log 1 is sent alone with the message changed to push, and a single row comes back.
            Assert.Single(service.Call(token, s => s.Up_LogCommunicationClient_WCF(comm.Take(1).ToList())));
            var down = new List<LogSynchroDownCliente> { new LogSynchroDownCliente { lsc_CodigoLoja = 4030, lsc_Codigo = 1, lsc_CodigoCliente = 4201 }, new LogSynchroDownCliente { lsc_CodigoLoja = 4030, lsc_Codigo = 2, lsc_CodigoCliente = 4202 } };
            Assert.Equal(2, service.Call(token, s => s.Up_LogSynchroDownClient_WCF(down)).Count);
            down[1].lsc_CodigoCliente = 4203;
            Assert.Single(service.Call(token, s => s.Up_LogSynchroDownClient_WCF(down.Skip(1).ToList())));
            // Ordered by message, the two logs read mail and push, so log 1 was updated rather
            // than added.
            Assert.Equal(new object[] { "mail", "push" }, Rows("SELECT \"lcc_Mensagem\" FROM \"LogComunicacaoCliente\" WHERE \"lcc_CodigoLoja\" = 4030 ORDER BY 1").Select(r => r[0]));
            // The down log of code 2 now points at customer 4203 instead of 4202.
            Assert.Equal(new object[] { 4201, 4203 }, Rows("SELECT \"lsc_CodigoCliente\" FROM \"LogSynchroDownCliente\" WHERE \"lsc_CodigoLoja\" = 4030 ORDER BY 1").Select(r => r[0]));
        }

        [Fact]
        public void Opt_in_actions_go_up_and_the_shop_reads_only_its_own()
        {
            var actions = new List<LogActionOptIn> { new LogActionOptIn { lao_CodigoLoja = 4040, lao_Codigo = 1, lao_Acao = "in" }, new LogActionOptIn { lao_CodigoLoja = 4040, lao_Codigo = 2, lao_Acao = "in" }, new LogActionOptIn { lao_CodigoLoja = 4041, lao_Codigo = 1, lao_Acao = "in" } };
            // All three actions are stored, including the one of shop 4041.
            Assert.Equal(3, service.Call(token, s => s.Up_LogActionOptIn(actions)).Count);
            actions[1].lao_Acao = "out";
            Assert.Equal("out", service.Call(token, s => s.Up_LogActionOptIn(actions.Skip(1).Take(1).ToList())).Single().lao_Acao);
            // Shop 4040 reads only its own two actions in code order. The second reads "out" after
            // the update.
            Assert.Equal(new[] { "in", "out" }, service.Call(token, s => s.Down_getLogActionOptIn(4040)).Select(a => a.lao_Acao));
        }

        [Fact]
        public void Customers_come_down_from_the_change_date_on_for_all_shops_or_for_one_and_marketing_data_for_the_shop()
        {
            // The dates lie in 2090, after any date other tests write, so the all-shops download
            // is limited to these rows. The 4000 to 5000 filter below drops other codes that still
            // come down.
            Exec("INSERT INTO \"Cliente\" (\"cli_CodigoLoja\", \"cli_Codigo\", \"cli_DataUltimaAlteracaoCentral\") VALUES (4050, 4501, '2090-01-01'), (4050, 4502, '2090-02-01'), (4050, 4503, '2089-12-31'), (4051, 4504, '2090-03-01')");
            var from = new DateTime(2090, 1, 1);
            // The bound is inclusive: 4501, dated exactly 2090-01-01, is included. 4503, a day
            // earlier, is not. 4504 of shop 4051 comes down because this overload covers all
            // shops.
            Assert.Equal(new[] { 4501, 4502, 4504 }, service.Call(token, s => s.Down_GetClienteByDataUltimaAlteracaoCentral(from)).Select(c => c.cli_Codigo).Where(c => c > 4000 && c < 5000));
            // With a shop code only shop 4050's two customers remain.
            Assert.Equal(new[] { 4501, 4502 }, service.Call(token, s => s.Down_GetClienteByDataUltimaAlteracaoCentralByCodeShop(4050, from)).Select(c => c.cli_Codigo));

            Exec("INSERT INTO \"ClientMKT\" VALUES (4050, 4501, 'gold'), (4050, 4502, 'silver'), (4051, 4504, 'gold')");
            // Only shop 4050's segments come down, in the order the rows were inserted.
            Assert.Equal(new[] { "gold", "silver" }, service.Call(token, s => s.Down_GetClientInfosMKT(4050)).Select(c => c.cmk_Segmento));
        }
    }
}
