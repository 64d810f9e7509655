/*
 * Integration tests of the service's B2B operations against the central database. Each test signs
 * a shop in through the shared ServiceFixture, seeds rows with raw SQL through Exec, calls service
 * operations with the returned token, and then checks both what the call returns and what Rows
 * reads back from the tables. Keys seeded or sent lie between 6001 and 6999. Where a Down_ call
 * lists a whole shop's rows, its result is cut to that range before comparing. SQL here is written
 * directly for PostgreSQL, with quoted mixed-case names, LOCALTIMESTAMP and interval arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Shop = _5NetSynchroData;

namespace WcfSynchro.Tests
{
    /// <summary>
    /// The collection name makes these tests share the fixture of the "service" collection, and
    /// xUnit runs the tests of one collection one after another, not in parallel.
    /// </summary>
    [Collection("service")]
    public class B2BTests
    {
        private readonly ServiceFixture service;

        public B2BTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// Runs a query on the central database and gives each result row as an object array, with
        /// values in the types the database returns: count(*) as a long, a smallint as a short.
        /// </summary>
        private static List<object[]> Rows(string sql, params object[] values)
        {
            return ServiceFixture.Rows(ServiceFixture.Central, sql, values);
        }

        /// <summary>
        /// Runs a statement on the central database, used here for seeding rows and for moving
        /// change times.
        /// </summary>
        private static void Exec(string sql, params object[] values)
        {
            ServiceFixture.Exec(ServiceFixture.Central, sql, values);
        }

        [Fact]
        public void B2B_customers_come_down_as_new_until_the_shop_gives_a_local_code_then_as_updated_when_changed_since()
        {
            // Customers 6001 to 6003 share country 6001 and 6004 is in another country, so only
            // the first three are expected from the calls for country 6001.
            Exec("INSERT INTO \"B2BCliente\" (\"bcl_Codigo\", \"bcl_Nome\", \"bcl_CodigoPais\") VALUES (6001, 'Hotel A', 6001), (6002, 'Hotel B', 6001), (6003, 'Hotel C', 6001), (6004, 'Other country', 6002)");
            string token = service.SignIn(101);
            var fresh = service.Call(token, s => s.Down_getNewCustomerB2B(101, 6001));
            Assert.Equal(new[] { 6001, 6002, 6003 }, fresh.Select(c => c.bcl_Codigo));
            Assert.Equal("Hotel B", fresh[1].bcl_Nome);
            // A customer the shop has not linked yet has no local code.
            Assert.Null(fresh[1].bcl_CodigoLocal);

            // Linking 6001 and 6002 to local codes leaves 6003 as the only new customer, and
            // neither link counts as an update until the customer changes after it.
            Assert.True(service.Call(token, s => s.Up_UpdateB2BLocalCliente(101, 6001, 6601)));
            Assert.True(service.Call(token, s => s.Up_UpdateB2BLocalCliente(101, 6002, 6602)));
            Assert.Equal(new[] { 6003 }, service.Call(token, s => s.Down_getNewCustomerB2B(101, 6001)).Select(c => c.bcl_Codigo));
            Assert.Empty(service.Call(token, s => s.Down_getUpdatedCustomerB2B(101, 6001)));
            // the other shop has no local codes yet
            Assert.Equal(3, service.Call(service.SignIn(102), s => s.Down_getNewCustomerB2B(102, 6001)).Count);

            // customer 6002 changed after the shop stored it
            Exec("UPDATE \"B2BCliente\" SET \"bcl_Nome\" = 'Hotel B2', \"bcl_DataAlteracao\" = LOCALTIMESTAMP + interval '1 hour' WHERE \"bcl_Codigo\" = 6002");
            // Moving the change time an hour past now puts it after the link's stored time, so
            // 6002 comes back as updated, with its new name and the local code 6602 set earlier.
            var updated = service.Call(token, s => s.Down_getUpdatedCustomerB2B(101, 6001));
            Assert.Equal(6002, updated.Single().bcl_Codigo);
            Assert.Equal("Hotel B2", updated.Single().bcl_Nome);
            Assert.Equal(6602, updated.Single().bcl_CodigoLocal);

            // Setting the change time an hour back and re-linking to 6612 puts the link after the
            // change, so nothing counts as updated. Single() on the link row shows that the second
            // link replaced the first rather than adding a row.
            Exec("UPDATE \"B2BCliente\" SET \"bcl_DataAlteracao\" = LOCALTIMESTAMP - interval '1 hour' WHERE \"bcl_Codigo\" = 6002");
            Assert.True(service.Call(token, s => s.Up_UpdateB2BLocalCliente(101, 6002, 6612)));
            Assert.Empty(service.Call(token, s => s.Down_getUpdatedCustomerB2B(101, 6001)));
            var link = Rows("SELECT \"bcl_CodigoLocal\" FROM \"B2BClienteLoja\" WHERE \"bcl_Codigo\" = 6002 AND \"bcl_CodigoLoja\" = 101");
            Assert.Equal(6612, link.Single()[0]);
        }

        [Fact]
        public void B2B_employees_go_up_and_come_down_for_the_shops_local_customer_and_take_their_washes()
        {
            // The link row is given positionally: customer 6010, shop 101, local code 6610 and the
            // link time. The employee lookups below find the customer through that local code and
            // country 34040.
            Exec("INSERT INTO \"B2BCliente\" (\"bcl_Codigo\", \"bcl_CodigoPais\") VALUES (6010, 34040)");
            Exec("INSERT INTO \"B2BClienteLoja\" VALUES (6010, 101, 6610, LOCALTIMESTAMP)");
            string token = service.SignIn(101);
            var sent = new List<Shop.B2BFuncionario>
            {
                new Shop.B2BFuncionario { bfu_Codigo = 6001, bfu_CodigoClienteB2B = 6010, bfu_Nome = "Ana" },
                new Shop.B2BFuncionario { bfu_Codigo = 6002, bfu_CodigoClienteB2B = 6010, bfu_Nome = "Rui" },
            };
            // Up_B2B_WCF returns the employees it stored. Sending the first again with a changed
            // name returns one entry and changes the stored name, so a known code updates instead
            // of inserting.
            Assert.Equal(new[] { 6001, 6002 }, service.Call(token, s => s.Up_B2B_WCF(sent)).Select(f => f.bfu_Codigo));
            sent[0].bfu_Nome = "Ana Maria";
            Assert.Single(service.Call(token, s => s.Up_B2B_WCF(sent.Take(1).ToList())));
            Assert.Equal("Ana Maria", Rows("SELECT \"bfu_Nome\" FROM \"B2BFuncionario\" WHERE \"bfu_Codigo\" = 6001").Single()[0]);

            var employees = service.Call(token, s => s.Down_getB2BFuncionario(101, 6610, 34040));
            Assert.Equal(new[] { "Ana Maria", "Rui" }, employees.Select(f => f.bfu_Nome));
            // A different shop, or a different country, finds no employees for the same local
            // code.
            Assert.Empty(service.Call(token, s => s.Down_getB2BFuncionario(102, 6610, 34040)));
            Assert.Empty(service.Call(token, s => s.Down_getB2BFuncionario(101, 6610, 34041)));

            var date = new DateTime(2024, 5, 6, 10, 30, 0);
            // Employee 6002 belongs to customer 6010, so recording washes with that customer
            // succeeds, while the call with 6099 returns false; the row then holds the count 7 and
            // the date sent.
            Assert.True(service.Call(token, s => s.Up_UpdateB2BFuncionario(101, 6002, 6010, 7, date)));
            Assert.False(service.Call(token, s => s.Up_UpdateB2BFuncionario(101, 6002, 6099, 7, date)));
            var row = Rows("SELECT \"bfu_NumeroLavagens\", \"bfu_DataUltimaLavagem\" FROM \"B2BFuncionario\" WHERE \"bfu_Codigo\" = 6002").Single();
            // bfu_NumeroLavagens reads back as a short, the smallint the database stores.
            Assert.Equal((short)7, row[0]);
            Assert.Equal(date, row[1]);
        }

        [Fact]
        public void Uniforms_come_down_by_barcode_or_employee_and_take_barcode_employee_count_brand_size_colour()
        {
            Exec("INSERT INTO \"B2BUniforme\" (\"bun_Codigo\", \"bun_CodigoBarras\", \"bun_CodigoFuncionario\") VALUES (6001, 'U6001', 6101), (6002, 'U6002', 6101), (6003, 'U6003', 6102)");
            string token = service.SignIn(101);
            // The barcode lookup returns only uniforms that exist, so the unknown U6999 is
            // dropped; employee 6101 has uniforms 6001 and 6002.
            Assert.Equal(new[] { 6001, 6003 }, service.Call(token, s => s.Down_getB2BUniforme(101, new List<string> { "U6001", "U6003", "U6999" })).Select(u => u.bun_Codigo));
            Assert.Equal(new[] { 6001, 6002 }, service.Call(token, s => s.Down_getB2BUniformeByCodeBFU(101, 6101)).Select(u => u.bun_Codigo));

            // The update finds uniform 6002 by its code and rewrites its barcode, employee,
            // quantity, brand, size, colour and comment, as the row read back shows. Code 6099 has
            // no row, and that call gives false.
            Assert.True(service.Call(token, s => s.Up_UpdateB2BUniforme(101, "U6092", 6002, 6102, 4, 61, 62, 63, "torn sleeve")));
            Assert.False(service.Call(token, s => s.Up_UpdateB2BUniforme(101, "U6099", 6099, 6102, 4, null, null, null, null)));
            var row = Rows("SELECT \"bun_CodigoBarras\", \"bun_CodigoFuncionario\", \"bun_Quantidade\", \"bun_CodigoMarca\", \"bun_CodigoTamanho\", \"bun_CodigoCor\", \"bun_Comentario\" FROM \"B2BUniforme\" WHERE \"bun_Codigo\" = 6002").Single();
            Assert.Equal(new object[] { "U6092", 6102, 4, 61, 62, 63, "torn sleeve" }, row);
            // Moving uniform 6002 to employee 6102 makes it appear in that employee's list beside
            // 6003.
            Assert.Equal(new[] { 6002, 6003 }, service.Call(token, s => s.Down_getB2BUniformeByCodeBFU(101, 6102)).Select(u => u.bun_Codigo));
        }

        [Fact]
        public void Claims_and_their_categories_go_up_and_the_claim_ids_come_back_once_each()
        {
            string token = service.SignIn(101);
            var earlier = new List<Shop.B2BClaim> { new Shop.B2BClaim { Cla_Id = 6003, Cla_ShopCode = 101, Cla_CustomerCode = 6001, Cla_Description = "Stain" } };
            var earlierCategory = new List<Shop.B2BClaimArticleCategory> { new Shop.B2BClaimArticleCategory { Clc_ClaimId = 6003, Clc_ArticleCategoryId = 1, Clc_Quantity = 1 } };
            // Claim 6003 goes up first with one category, so the second call meets it again only
            // through its categories.
            Assert.Equal(new long[] { 6003 }, service.Call(token, s => s.Up_UpdateB2BClaimArticleCategory(earlier, earlierCategory)));

            var claims = new List<Shop.B2BClaim>
            {
                new Shop.B2BClaim { Cla_Id = 6001, Cla_ShopCode = 101, Cla_CustomerCode = 6001, Cla_Description = "Missing shirt" },
                new Shop.B2BClaim { Cla_Id = 6002, Cla_ShopCode = 101, Cla_CustomerCode = 6001, Cla_Description = "Late" },
            };
            var categories = new List<Shop.B2BClaimArticleCategory>
            {
                new Shop.B2BClaimArticleCategory { Clc_ClaimId = 6002, Clc_ArticleCategoryId = 1, Clc_Quantity = 2 },
                new Shop.B2BClaimArticleCategory { Clc_ClaimId = 6002, Clc_ArticleCategoryId = 2, Clc_Quantity = 3 },
                new Shop.B2BClaimArticleCategory { Clc_ClaimId = 6003, Clc_ArticleCategoryId = 1, Clc_Quantity = 5 },
                new Shop.B2BClaimArticleCategory { Clc_ClaimId = 6003, Clc_ArticleCategoryId = 2, Clc_Quantity = 1 },
            };
            // The result lists each claim id once: 6001 and 6002 from the claims sent, and 6003,
            // which only the categories name. This holds even though 6002 has two categories,
            // while 6001 has none.
            Assert.Equal(new long[] { 6001, 6002, 6003 }, service.Call(token, s => s.Up_UpdateB2BClaimArticleCategory(claims, categories)));
            // claim 6003's category 1 was updated, not added
            Assert.Equal(5, Rows("SELECT \"Clc_Quantity\" FROM \"B2BClaimArticleCategory\" WHERE \"Clc_ClaimId\" = 6003 AND \"Clc_ArticleCategoryId\" = 1").Single()[0]);

            // The shop's claims may include rows outside the seeded range, so the list is cut to
            // 6001..6999 before comparing.
            var down = service.Call(token, s => s.Down_getB2BClaim(101)).Where(c => c.Cla_Id >= 6001 && c.Cla_Id <= 6999).ToList();
            Assert.Equal(new long[] { 6001, 6002, 6003 }, down.Select(c => c.Cla_Id));
            Assert.Equal("Late", down[1].Cla_Description);
            var downCategories = service.Call(token, s => s.Down_getB2BClaimArticleCategory(6002));
            // Claim 6002's categories come back as sent: categories 1 and 2, with quantities 2 and
            // 3.
            Assert.Equal(new[] { 1, 2 }, downCategories.Select(c => c.Clc_ArticleCategoryId));
            Assert.Equal(new[] { 2, 3 }, downCategories.Select(c => c.Clc_Quantity));
        }

        [Fact]
        public void Orders_are_stored_with_their_covers_conveyor_type_and_external_code_and_come_down_with_customer_and_details()
        {
            string token = service.SignIn(101);
            var orders = new List<Shop.Orders>
            {
                new Shop.Orders { ID = 6001, ShopCode = 101, OrderCustomerID = 6001 },
                new Shop.Orders { ID = 6002, ShopCode = 101, OrderCustomerID = 6001 },
            };
            var covers = new List<Shop.Covers>
            {
                new Shop.Covers { ID = 6001, OrderID = 6001, Description = "Sofa" },
                new Shop.Covers { ID = 6002, OrderID = 6001, Description = "Cushion" },
                new Shop.Covers { ID = 6003, OrderID = 6002, Description = "Chair" },
            };
            // The conveyor type and external code are passed once for the whole batch, and every
            // returned order carries the conveyor type C1.
            var stored = service.Call(token, s => s.up_ManageCustomers_WCF(orders, "C1", "EXT-6001", covers));
            Assert.Equal(new[] { 6001, 6002 }, stored.Select(o => o.ID));
            Assert.All(stored, o => Assert.Equal("C1", o.TypeConveyor));
            Assert.Equal(new[] { "Sofa", "Cushion" }, Rows("SELECT \"Description\" FROM \"Covers\" WHERE \"OrderID\" = 6001 ORDER BY \"ID\"").Select(r => r[0]));

            // an order already stored is updated, and so is its cover
            orders[0].OrderCustomerID = 6002;
            covers[1].Description = "Big cushion";
            // Resending order 6001 with cover 6002 updates the order's customer, conveyor type and
            // external code, and that cover's description. Cover 6001, which is not sent, keeps
            // its text.
            Assert.Single(service.Call(token, s => s.up_ManageCustomers_WCF(orders.Take(1).ToList(), "C2", "EXT-6002", covers.Skip(1).Take(1).ToList())));
            Assert.Equal(new object[] { 6002, "C2", "EXT-6002" }, Rows("SELECT \"OrderCustomerID\", \"TypeConveyor\", \"ExternalCode\" FROM \"Orders\" WHERE \"ID\" = 6001").Single());
            Assert.Equal(new[] { "Sofa", "Big cushion" }, Rows("SELECT \"Description\" FROM \"Covers\" WHERE \"OrderID\" = 6001 ORDER BY \"ID\"").Select(r => r[0]));

            // Customer and detail rows are inserted positionally. down[0] is order 6001, whose
            // customer is now 6002, so the customer lookup reaches the inserted name.
            Exec("INSERT INTO \"OrderCustomers\" VALUES (6002, 'Maria')");
            Exec("INSERT INTO \"OrdersDetails\" VALUES (6001, 6001, 'Wash', 1), (6002, 6001, 'Iron', 2), (6003, 6002, 'Wash', 1)");
            var down = service.Call(token, s => s.Down_getOrders(101)).Where(o => o.ID >= 6001 && o.ID <= 6999).ToList();
            Assert.Equal(new[] { 6001, 6002 }, down.Select(o => o.ID));
            Assert.Equal("Maria", service.Call(token, s => s.Down_getOrderCustomers(down[0].OrderCustomerID.Value)).Name);
            // The details of order 6001 come back in the order of their ids.
            Assert.Equal(new[] { "Wash", "Iron" }, service.Call(token, s => s.Down_getOrdersDetails(6001)).Select(d => d.Description));
        }

        [Fact]
        public void Deliveries_are_inserted_then_updated()
        {
            string token = service.SignIn(101);
            var deliveries = new List<Shop.Delivery>
            {
                new Shop.Delivery { dlv_CodigoLoja = 101, dlv_Codigo = 6001, dlv_NumeroTicket = 6001, dlv_Endereco = "Rua A 1", dlv_DataEntrega = new DateTime(2024, 5, 7) },
                new Shop.Delivery { dlv_CodigoLoja = 101, dlv_Codigo = 6002, dlv_NumeroTicket = 6002, dlv_Endereco = "Rua B 2" },
            };
            // Both deliveries are inserted and returned; the second one has no delivery date.
            Assert.Equal(new[] { 6001, 6002 }, service.Call(token, s => s.Up_Delivery_WCF(deliveries)).Select(d => d.dlv_Codigo));
            deliveries[0].dlv_Endereco = "Rua C 3";
            // Resending the first delivery with a new address updates it in place: the address
            // changes, and its delivery date is still the one first sent.
            Assert.Single(service.Call(token, s => s.Up_Delivery_WCF(deliveries.Take(1).ToList())));
            var rows = Rows("SELECT \"dlv_Endereco\", \"dlv_DataEntrega\" FROM \"Delivery\" WHERE \"dlv_CodigoLoja\" = 101 AND \"dlv_Codigo\" BETWEEN 6001 AND 6999 ORDER BY \"dlv_Codigo\"");
            Assert.Equal(new object[] { "Rua C 3", "Rua B 2" }, rows.Select(r => r[0]));
            Assert.Equal(new DateTime(2024, 5, 7), rows[0][1]);
        }

        [Fact]
        public void A_budget_is_stored_with_its_five_kinds_of_child_rows_and_updated()
        {
            string token = service.SignIn(101);
            var budgets = new List<Shop.Orcamento>
            {
                new Shop.Orcamento { orc_CodigoLoja = 101, orc_Numero = 6001, orc_Data = new DateTime(2024, 5, 6), orc_Valor = 12.5m },
                new Shop.Orcamento { orc_CodigoLoja = 101, orc_Numero = 6002, orc_Data = new DateTime(2024, 5, 6), orc_Valor = 3m },
            };
            // Notes, items, extras and services all belong to budget 6001 and products to budget
            // 6002, so each child table gets two rows in the seeded range.
            var notes = new List<Shop.OrcamentoObservacao> { Note(1, "Urgent"), Note(2, "Call first") };
            var items = new List<Shop.OrcamentoPeca>
            {
                new Shop.OrcamentoPeca { orp_CodigoLoja = 101, orp_NumeroOrcamento = 6001, orp_Item = 1, orp_CodigoPeca = 10, orp_Quantidade = 1 },
                new Shop.OrcamentoPeca { orp_CodigoLoja = 101, orp_NumeroOrcamento = 6001, orp_Item = 2, orp_CodigoPeca = 11, orp_Quantidade = 2 },
            };
            var extras = new List<Shop.OrcamentoPecaAdicional>
            {
                new Shop.OrcamentoPecaAdicional { opa_CodigoLoja = 101, opa_NumeroOrcamento = 6001, opa_ItemPeca = 1, opa_Item = 1, opa_CodigoPecaAdicional = 20 },
                new Shop.OrcamentoPecaAdicional { opa_CodigoLoja = 101, opa_NumeroOrcamento = 6001, opa_ItemPeca = 2, opa_Item = 1, opa_CodigoPecaAdicional = 21 },
            };
            var services = new List<Shop.OrcamentoPecaServico>
            {
                new Shop.OrcamentoPecaServico { ops_CodigoLoja = 101, ops_NumeroOrcamento = 6001, ops_ItemPeca = 1, ops_Item = 1, ops_CodigoServico = 30, ops_Valor = 5m },
                new Shop.OrcamentoPecaServico { ops_CodigoLoja = 101, ops_NumeroOrcamento = 6001, ops_ItemPeca = 2, ops_Item = 1, ops_CodigoServico = 31, ops_Valor = 7.5m },
            };
            var products = new List<Shop.OrcamentoProduto>
            {
                new Shop.OrcamentoProduto { opr_CodigoLoja = 101, opr_NumeroOrcamento = 6002, opr_Item = 1, opr_CodigoProduto = 40, opr_Quantidade = 1 },
                new Shop.OrcamentoProduto { opr_CodigoLoja = 101, opr_NumeroOrcamento = 6002, opr_Item = 2, opr_CodigoProduto = 41, opr_Quantidade = 2 },
            };
            var stored = service.Call(token, s => s.Up_Budget_WCF(budgets, notes, items, extras, services, products, null));
            Assert.Equal(new[] { 6001, 6002 }, stored.Select(o => o.orc_Numero));
            // Each string closes the table name and carries the WHERE clause up to its
            // budget-number column. The query then reads, for example, SELECT count(*) FROM
            // "OrcamentoPeca" WHERE "orp_CodigoLoja" = 101 AND "orp_NumeroOrcamento" BETWEEN 6001
            // AND 6999. count(*) comes back as a long, hence 2L.
            foreach (string table in new[] { "OrcamentoObservacao\" WHERE \"oob_CodigoLoja\" = 101 AND \"oob_NumeroOrcamento", "OrcamentoPeca\" WHERE \"orp_CodigoLoja\" = 101 AND \"orp_NumeroOrcamento",
                "OrcamentoPecaAdicional\" WHERE \"opa_CodigoLoja\" = 101 AND \"opa_NumeroOrcamento", "OrcamentoPecaServico\" WHERE \"ops_CodigoLoja\" = 101 AND \"ops_NumeroOrcamento",
                "OrcamentoProduto\" WHERE \"opr_CodigoLoja\" = 101 AND \"opr_NumeroOrcamento" })
                Assert.Equal(2L, Rows("SELECT count(*) FROM \"" + table + "\" BETWEEN 6001 AND 6999").Single()[0]);

            budgets[0].orc_Valor = 20m;
            services[1].ops_Valor = 15m;
            // Resending budget 6001 with all its child lists changes its value and the price of
            // service item 2 in place; one budget is returned because one is sent.
            Assert.Single(service.Call(token, s => s.Up_Budget_WCF(budgets.Take(1).ToList(), notes, items, extras, services, products, null)));
            Assert.Equal(20m, Rows("SELECT \"orc_Valor\" FROM \"Orcamento\" WHERE \"orc_CodigoLoja\" = 101 AND \"orc_Numero\" = 6001").Single()[0]);
            Assert.Equal(new object[] { 5m, 15m }, Rows("SELECT \"ops_Valor\" FROM \"OrcamentoPecaServico\" WHERE \"ops_CodigoLoja\" = 101 AND \"ops_NumeroOrcamento\" = 6001 ORDER BY \"ops_ItemPeca\"").Select(r => r[0]));
        }

        /// <summary>
        /// Builds a note for budget 6001 of shop 101 with the given item number and text.
        /// </summary>
        private static Shop.OrcamentoObservacao Note(int item, string text)
        {
            return new Shop.OrcamentoObservacao { oob_CodigoLoja = 101, oob_NumeroOrcamento = 6001, oob_Item = item, oob_Observacao = text };
        }
    }
}
