/*
 * Tests the upload of tickets into the central database. Helpers build shop-side ticket graphs for
 * shop 101 and series 3. The tests send them with the Up_ operations under a token for that shop,
 * then count the rows of each central table for a ticket number. The B2B tests check which unit
 * movements a ticket books in UEMovimento, depending on the customer's control flags and each
 * item's employee, points and quantity. Each test uses its own ticket numbers from 3001 upward,
 * and customer codes from 3001, so their rows do not mix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Shop = _5NetSynchroData;
using Central = _5NetSynchroDataCentral;

namespace WcfSynchro.Tests
{
    [Collection("service")]
    public class TicketTests
    {
        /// <summary>
        /// Loja matches the shop the tests sign in as. Serie is written on every row these helpers
        /// build.
        /// </summary>
        private const int Loja = 101, Serie = 3;
        private static readonly DateTime Emission = new DateTime(2024, 5, 6, 14, 30, 0);
        private readonly ServiceFixture service;

        public TicketTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// The piece code is 3000 plus the item number. Employee, washing points and quantity stay
        /// null unless given.
        /// </summary>
        private static Shop.TicketPeca Item(int numero, int item, int? funcionario = null, int? points = null, int? quantity = null)
        {
            return new Shop.TicketPeca { tkp_CodigoLoja = Loja, tkp_Serie = Serie, tkp_NumeroTicket = numero, tkp_NumeroItem = item, tkp_CodigoPeca = 3000 + item, tkp_CodigoFuncionarioB2B = funcionario, tkp_PontosUnidadeLavagem = points, tkp_Quantidade = quantity };
        }

        /// <summary>
        /// Every ticket has the same emission date and a total of 10. The items become its
        /// TicketPeca list.
        /// </summary>
        private static Shop.Ticket Ticket(int numero, int? clienteB2B, params Shop.TicketPeca[] items)
        {
            return new Shop.Ticket { tck_CodigoLoja = Loja, tck_Serie = Serie, tck_Numero = numero, tck_DataEmissao = Emission, tck_CodigoClienteB2B = clienteB2B, tck_ValorTotal = 10m, TicketPeca = items.ToList() };
        }

        /// <summary>A ticket with two items and a row of every child table</summary>
        private static Shop.Ticket FullTicket(int numero)
        {
            // Item 1 gets a service and a defect note, and item 2 an additional. The ticket itself
            // gets one row in each of its four other child tables. Counts for this ticket are
            // therefore 1, 2, then 1 for each of the seven other tables.
            Shop.Ticket ticket = Ticket(numero, null, Item(numero, 1), Item(numero, 2));
            ticket.TicketPeca[0].TicketPecaServico.Add(new Shop.TicketPecaServico { tps_CodigoLoja = Loja, tps_Serie = Serie, tps_NumeroTicket = numero, tps_NumeroItem = 1, tps_CodigoServico = 3001, tps_Valor = 4.5m });
            ticket.TicketPeca[0].TicketPecaObservacaoDefeito.Add(new Shop.TicketPecaObservacaoDefeito { tpd_CodigoLoja = Loja, tpd_Serie = Serie, tpd_NumeroTicket = numero, tpd_NumeroItem = 1, tpd_CodigoObservacaoDefeito = 3001 });
            ticket.TicketPeca[1].TicketPecaAdicional.Add(new Shop.TicketPecaAdicional { tpa_CodigoLoja = Loja, tpa_Serie = Serie, tpa_NumeroTicket = numero, tpa_NumeroItem = 2, tpa_CodigoAdicional = 3001, tpa_Valor = 1m });
            ticket.FluxoCaixa.Add(new Shop.FluxoCaixa { fcx_CodigoLoja = Loja, fcx_Codigo = numero, fcx_Serie = Serie, fcx_NumeroTicket = numero, fcx_Valor = 10m });
            ticket.FluxoCaixaAPagarEmissao.Add(new Shop.FluxoCaixaAPagarEmissao { fpe_CodigoLoja = Loja, fpe_Codigo = numero, fpe_Serie = Serie, fpe_NumeroTicket = numero, fpe_Valor = 3m });
            ticket.TicketProduto.Add(new Shop.TicketProduto { tpr_CodigoLoja = Loja, tpr_Serie = Serie, tpr_NumeroTicket = numero, tpr_NumeroItem = 1, tpr_CodigoProduto = 3001, tpr_Quantidade = 2 });
            ticket.TicketObservacao.Add(new Shop.TicketObservacao { tob_CodigoLoja = Loja, tob_Serie = Serie, tob_NumeroTicket = numero, tob_Sequencia = 1, tob_Observacao = "urgent" });
            return ticket;
        }

        private static long Count(string table, string prefix, int numero)
        {
            // The header table names its number column tck_Numero. The child tables use the prefix
            // with _NumeroTicket.
            string numberColumn = table == "Ticket" ? "tck_Numero" : prefix + "_NumeroTicket";
            // count(*) comes back as a 64-bit integer, so the cast is to long.
            return (long)ServiceFixture.Rows(ServiceFixture.Central, "SELECT count(*) FROM \"" + table + "\" WHERE \"" + prefix + "_CodigoLoja\" = @p0 AND \"" + numberColumn + "\" = @p1", Loja, numero)[0][0];
        }

        private static long[] Counts(int numero)
        {
            // The order of the counts matches the expected arrays in the tests: header, items,
            // services, defects, additionals, cash flow, payable cash flow, products,
            // observations.
            return new[] { Count("Ticket", "tck", numero), Count("TicketPeca", "tkp", numero), Count("TicketPecaServico", "tps", numero), Count("TicketPecaObservacaoDefeito", "tpd", numero),
                Count("TicketPecaAdicional", "tpa", numero), Count("FluxoCaixa", "fcx", numero), Count("FluxoCaixaAPagarEmissao", "fpe", numero), Count("TicketProduto", "tpr", numero), Count("TicketObservacao", "tob", numero) };
        }

        /// <summary>(employee, customer, item, quantity, date, system, type, validation) of the movements booked for the ticket</summary>
        private static List<object[]> Movements(int numero)
        {
            return ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"uem_CodigoFuncionario\", \"uem_CodigoCliente\", \"uem_Item\", \"uem_Quantidade\", \"uem_Data\", \"uem_Sistema\", \"uem_Tipo\", \"uem_Valida\" FROM \"UEMovimento\" WHERE \"uem_CodigoLoja\" = @p0 AND \"uem_Serie\" = @p1 AND \"uem_Numero\" = @p2 ORDER BY \"uem_Item\"", Loja, Serie, numero);
        }

        private static void B2BCustomer(int code, char controlsWashings, int washingUnits, char controlsUniforms)
        {
            // The two flags are written as one-character strings, with the washing units between
            // them.
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"B2BCliente\" VALUES (@p0, @p1, @p2, @p3)", code, controlsWashings.ToString(), washingUnits, controlsUniforms.ToString());
        }

        [Fact]
        public void A_ticket_is_stored_with_all_its_rows_leaves_the_queue_and_is_replaced_when_sent_again()
        {
            // Ticket 3001 is queued for synchronisation first, so the upload can be seen to remove
            // it from the queue.
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"TB_TicketToSynchro\" (\"tts_CodigoLoja\", \"tts_CodigoPais\", \"tts_Numero\") VALUES (@p0, 1, 3001)", Loja);
            string token = service.SignIn(Loja);

            Assert.True(service.Call(token, s => s.Up_LocalTicket_WCF(FullTicket(3001))));
            Assert.Equal(new long[] { 1, 2, 1, 1, 1, 1, 1, 1, 1 }, Counts(3001));
            Assert.Empty(ServiceFixture.Rows(ServiceFixture.Central, "SELECT 1 FROM \"TB_TicketToSynchro\" WHERE \"tts_CodigoLoja\" = @p0 AND \"tts_Numero\" = 3001", Loja));
            Assert.Equal("urgent", ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"tob_Observacao\" FROM \"TicketObservacao\" WHERE \"tob_NumeroTicket\" = 3001")[0][0]);

            // The ticket is sent again with one bare item and a new total. The counts below drop
            // to 1, 1 and seven zeros, so the stored ticket is replaced with its child rows, not
            // merged.
            Shop.Ticket again = Ticket(3001, null, Item(3001, 1));
            again.tck_ValorTotal = 25m;
            Assert.True(service.Call(token, s => s.Up_LocalTicket_WCF(again)));
            Assert.Equal(new long[] { 1, 1, 0, 0, 0, 0, 0, 0, 0 }, Counts(3001));
            Assert.Equal(25m, ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"tck_ValorTotal\" FROM \"Ticket\" WHERE \"tck_CodigoLoja\" = @p0 AND \"tck_Numero\" = 3001", Loja)[0][0]);
        }

        [Fact]
        public void New_tickets_are_stored_one_by_one_and_the_stored_ones_come_back()
        {
            string token = service.SignIn(Loja);
            // The two tickets come back in the order sent. The full one has all its child rows,
            // and the bare one has a single item.
            List<Shop.Ticket> stored = service.Call(token, s => s.Up_NewTickets_WCF(new List<Shop.Ticket> { FullTicket(3002), Ticket(3003, null, Item(3003, 1)) }));
            Assert.Equal(new[] { 3002, 3003 }, stored.Select(t => t.tck_Numero));
            Assert.Equal(new long[] { 1, 2, 1, 1, 1, 1, 1, 1, 1 }, Counts(3002));
            Assert.Equal(1, Count("TicketPeca", "tkp", 3003));
        }

        [Fact]
        public void A_B2B_ticket_of_a_customer_with_washing_units_books_the_positive_points_negated()
        {
            // Customer 3001 controls washings, has washing units and does not control uniforms, so
            // points are booked.
            B2BCustomer(3001, '1', 1, '0');
            // Item 1 has employee and 3 points. Item 2 has 0 points, item 3 no employee, and item
            // 4 no points, so only item 1 books.
            Shop.Ticket ticket = Ticket(3010, 3001, Item(3010, 1, 3001, 3, 1), Item(3010, 2, 3002, 0, 1), Item(3010, 3, null, 5, 1), Item(3010, 4, 3004, null, 2));
            Assert.True(service.Call(service.SignIn(Loja), s => s.Up_LocalTicket_WCF(ticket)));

            object[] movement = Assert.Single(Movements(3010));
            // The movement books -3 for item 1 of employee and customer 3001. It is dated the
            // emission day without its time, with "5NET", "T" and "Y" in the last three columns.
            Assert.Equal(new object[] { 3001, 3001, 1, -3, Emission.Date, "5NET", "T", "Y" }, movement);
        }

        [Fact]
        public void A_B2B_ticket_of_a_customer_without_washing_units_books_the_positive_quantities_negated()
        {
            // With 0 washing units the quantities are booked instead of points. Item 1 books -2.
            // Item 2's quantity of 0 and item 3's missing employee book nothing.
            B2BCustomer(3002, '1', 0, '0');
            Shop.Ticket ticket = Ticket(3011, 3002, Item(3011, 1, 3001, 4, 2), Item(3011, 2, 3002, null, 0), Item(3011, 3, null, null, 1));
            Assert.True(service.Call(service.SignIn(Loja), s => s.Up_LocalTicket_WCF(ticket)));
            Assert.Equal(new[] { -2 }, Movements(3011).Select(m => (int)m[3]));

            // a customer code that is not stored keeps the flags' defaults: quantities are booked
            Assert.True(service.Call(service.SignIn(Loja), s => s.Up_LocalTicket_WCF(Ticket(3012, 3999, Item(3012, 1, 3001, 4, 1)))));
            // Customer 3999 does not exist, and quantity 1 is booked as -1.
            Assert.Equal(new[] { -1 }, Movements(3012).Select(m => (int)m[3]));
        }

        [Fact]
        public void Uncontrolled_customers_controlled_uniforms_cancelled_tickets_and_tickets_without_customer_book_nothing()
        {
            // Customer 3003 does not control washings, and customer 3004 controls uniforms.
            // Neither books movements.
            B2BCustomer(3003, '0', 1, '0');
            B2BCustomer(3004, '1', 1, '1');
            string token = service.SignIn(Loja);
            Assert.True(service.Call(token, s => s.Up_LocalTicket_WCF(Ticket(3013, 3003, Item(3013, 1, 3001, 3, 1)))));
            Assert.True(service.Call(token, s => s.Up_LocalTicket_WCF(Ticket(3014, 3004, Item(3014, 1, 3001, 3, 1)))));
            // Customer 3001 would book points, but a cancellation date is set, so nothing is
            // booked.
            Shop.Ticket cancelled = Ticket(3015, 3001, Item(3015, 1, 3001, 3, 1));
            cancelled.tck_DataAnulacao = Emission.AddHours(1);
            Assert.True(service.Call(token, s => s.Up_LocalTicket_WCF(cancelled)));
            Assert.True(service.Call(token, s => s.Up_LocalTicket_WCF(Ticket(3016, null, Item(3016, 1, 3001, 3, 1)))));

            foreach (int numero in new[] { 3013, 3014, 3015, 3016 })
            {
                // Every ticket is still stored. Only the movements are missing.
                Assert.Equal(1, Count("Ticket", "tck", numero));
                Assert.Empty(Movements(numero));
            }
        }

        [Fact]
        public void Headers_items_services_and_cash_flow_rows_are_inserted_when_new_and_updated_when_stored()
        {
            string token = service.SignIn(Loja);
            Shop.Ticket header = Ticket(3020, null);
            // The header is inserted and returned with its total of 10.
            Assert.Equal(10m, Assert.Single(service.Call(token, s => s.Up_LocalTicketHeaders_WCF(new List<Shop.Ticket> { header }))).tck_ValorTotal);
            header.tck_ValorTotal = 12m;
            header.tck_DataAnulacao = Emission;
            // The batch updates 3020 and inserts 3021. Only 3020's returned row is checked, for
            // the new total and the cancellation date.
            Central.Ticket updated = Assert.Single(service.Call(token, s => s.Up_LocalTicketHeaders_WCF(new List<Shop.Ticket> { header, Ticket(3021, null) })
                .Where(t => t.tck_Numero == 3020)));
            Assert.Equal(12m, updated.tck_ValorTotal);
            Assert.Equal(new object[] { 12m, Emission }, ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"tck_ValorTotal\", \"tck_DataAnulacao\" FROM \"Ticket\" WHERE \"tck_CodigoLoja\" = @p0 AND \"tck_Numero\" = 3020", Loja).Single());
            Assert.Equal(1, Count("Ticket", "tck", 3021));

            Shop.TicketPeca item = Item(3020, 1, null, null, 1);
            Assert.Single(service.Call(token, s => s.Up_TicketPeca_WCF(new List<Shop.TicketPeca> { item })));
            item.tkp_Quantidade = 5;
            // A piece code of -1 is sent, and the row below expects 0 stored with the new quantity
            // of 5.
            item.tkp_CodigoPeca = -1;
            Assert.Equal(new int?[] { 5 }, service.Call(token, s => s.Up_TicketPeca_WCF(new List<Shop.TicketPeca> { item })).Select(p => p.tkp_Quantidade));
            Assert.Equal(new object[] { 0, 5 }, ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"tkp_CodigoPeca\", \"tkp_Quantidade\" FROM \"TicketPeca\" WHERE \"tkp_NumeroTicket\" = 3020").Single());

            var servico = new Shop.TicketPecaServico { tps_CodigoLoja = Loja, tps_Serie = Serie, tps_NumeroTicket = 3020, tps_NumeroItem = 1, tps_CodigoServico = 3002, tps_Valor = 2m };
            Assert.Single(service.Call(token, s => s.Up_TicketPecaServico_WCF(new List<Shop.TicketPecaServico> { servico })));
            servico.tps_Valor = 7m;
            Assert.Equal(new[] { 7m }, service.Call(token, s => s.Up_TicketPecaServico_WCF(new List<Shop.TicketPecaServico> { servico })).Select(p => p.tps_Valor));
            // The service of item 1 was updated to 7, and there is still only one row.
            Assert.Equal(1, Count("TicketPecaServico", "tps", 3020));

            var fluxo = new Shop.FluxoCaixa { fcx_CodigoLoja = Loja, fcx_Codigo = 3020, fcx_Serie = Serie, fcx_NumeroTicket = 3020, fcx_Valor = 1m };
            Assert.Single(service.Call(token, s => s.Up_FluxoCaica_WCF(new List<Shop.FluxoCaixa> { fluxo })));
            fluxo.fcx_Valor = 9m;
            Assert.Equal(new[] { 9m }, service.Call(token, s => s.Up_FluxoCaica_WCF(new List<Shop.FluxoCaixa> { fluxo })).Select(f => f.fcx_Valor));
            // The cash flow row is found again by shop and code 3020 and holds the updated 9.
            Assert.Equal(9m, ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"fcx_Valor\" FROM \"FluxoCaixa\" WHERE \"fcx_CodigoLoja\" = @p0 AND \"fcx_Codigo\" = 3020", Loja)[0][0]);
        }

        [Fact]
        public void Cancelled_services_get_their_cancellation_date()
        {
            string token = service.SignIn(Loja);
            Assert.True(service.Call(token, s => s.Up_LocalTicket_WCF(FullTicket(3030))));
            var cancellation = new Shop.TicketUpdated { tps_CodigoLoja = Loja, tps_Serie = Serie, tps_NumeroTicket = 3030, tps_NumeroItem = 1, tps_CodigoServico = 3001, tps_DataCancelamento = Emission };
            // Only the cancellation date is sent for service 3001 of item 1. The stored value of
            // 4.5 from the full ticket stays.
            Central.TicketPecaServico cancelled = Assert.Single(service.Call(token, s => s.Up_UpdateTicketServicesCanceled_WCF(new List<Shop.TicketUpdated> { cancellation })));
            Assert.Equal(Emission, cancelled.tps_DataCancelamento);
            Assert.Equal(new object[] { Emission, 4.5m }, ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"tps_DataCancelamento\", \"tps_Valor\" FROM \"TicketPecaServico\" WHERE \"tps_NumeroTicket\" = 3030").Single());
        }

        [Fact]
        public void Payments_printed_tickets_and_payment_mode_changes_are_stored_and_come_back()
        {
            string token = service.SignIn(Loja);
            var payment = new Shop.TicketPayment { tpy_CodigoLoja = Loja, tpy_Serie = Serie, tpy_NumeroTicket = 3040, tpy_Sequencia = 1, tpy_CodigoFormaPagamento = 1, tpy_Valor = 5m };
            Assert.Single(service.Call(token, s => s.Up_TicketPayment_WCF(new List<Shop.TicketPayment> { payment })));
            payment.tpy_CodigoFormaPagamento = 2;
            Assert.Equal(new[] { 2 }, service.Call(token, s => s.Up_TicketPayment_WCF(new List<Shop.TicketPayment> { payment })).Select(p => p.tpy_CodigoFormaPagamento));
            // Payment sequence 1 now has payment mode 2, and its value stays 5.
            Assert.Equal(new object[] { 2, 5m }, ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"tpy_CodigoFormaPagamento\", \"tpy_Valor\" FROM \"TicketPayment\" WHERE \"tpy_NumeroTicket\" = 3040").Single());

            var printed = new Shop.TicketPrintedXML { txm_CodigoLoja = Loja, txm_Serie = Serie, txm_NumeroTicket = 3040, txm_XML = "<a/>" };
            Assert.Single(service.Call(token, s => s.Up_TicketPrintedXML_WCF(new List<Shop.TicketPrintedXML> { printed })));
            printed.txm_XML = "<b/>";
            Assert.Single(service.Call(token, s => s.Up_TicketPrintedXML_WCF(new List<Shop.TicketPrintedXML> { printed })));
            // The second send replaces the XML text, and one row remains.
            Assert.Equal("<b/>", ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"txm_XML\" FROM \"TicketPrintedXML\" WHERE \"txm_NumeroTicket\" = 3040").Single()[0]);

            var change = new Central.LogTicketTrocaFormaPagamento { ltf_CodigoLoja = Loja, ltf_Serie = Serie, ltf_NumeroTicket = 3040, ltf_CodigoFormaPagamentoAnterior = 1, ltf_CodigoFormaPagamentoNova = 2, ltf_Data = Emission };
            Central.LogTicketTrocaFormaPagamento logged = Assert.Single(service.Call(token, s => s.Up_LogTicketTrocaFormaPagamentoByshop(new List<Central.LogTicketTrocaFormaPagamento> { change })));
            // The log row gets a code above zero on insert.
            Assert.True(logged.ltf_Codigo > 0);
            logged.ltf_CodigoFormaPagamentoNova = 3;
            // Sending back the returned row with its code updates that same row, as the single row
            // holding 3 below shows.
            Assert.Equal(logged.ltf_Codigo, Assert.Single(service.Call(token, s => s.Up_LogTicketTrocaFormaPagamentoByshop(new List<Central.LogTicketTrocaFormaPagamento> { logged }))).ltf_Codigo);
            Assert.Equal(3, ServiceFixture.Rows(ServiceFixture.Central, "SELECT \"ltf_CodigoFormaPagamentoNova\" FROM \"LogTicketTrocaFormaPagamento\" WHERE \"ltf_NumeroTicket\" = 3040").Single()[0]);
        }

        [Fact]
        public void A_pressing_ticket_gets_a_new_id_and_comes_down_with_its_shop_only()
        {
            string token = service.SignIn(Loja);
            var pressing = new Shop.TicketPressing { tpg_CodigoLoja = Loja, tpg_NumeroSerie = Serie, tpg_NumeroTicket = 3050, tpg_NumeroItem = 1, tpg_CodigoClienteB2B = 3001, tpg_CodigoBarrasTicketPessing = "3050-1", tpg_DataLog = Emission };
            // The insert returns the new row's id, which is used below to find it.
            int id = service.Call(token, s => s.Up_InsertTicketPressing(pressing));
            Assert.True(id > 0);
            Assert.Equal("3050-1", service.Call(token, s => s.Down_getTicketPressing(Loja)).Single(t => t.tpg_Codigo == id).tpg_CodigoBarrasTicketPessing);
            // Shop 102's list, read under its own token, does not contain shop 101's pressing.
            Assert.DoesNotContain(service.Call(service.SignIn(102), s => s.Down_getTicketPressing(102)), t => t.tpg_Codigo == id);
        }
    }
}
