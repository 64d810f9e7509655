/*
 * Reads, inserts and replaces the central database's ticket rows for a shop: pressing tickets,
 * whole tickets with their child tables, cancellations of item services and the shop's queue of
 * tickets to synchronise. Each method opens its own DataCentralDataContext on the shared
 * connection string, and the batch methods pass converted rows to Up_InsertUpdateGenericTable with
 * a null mode, so every non-key column of a stored row is overwritten. Errors are caught and
 * logged, and the method returns null, 0 or false, or nothing at all for the queue removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {

        /// <summary>
        /// The pressing tickets of the shop, or null on error
        /// </summary>
        public List<TicketPressing> GetTicketPressing(int p_CodeShop, NTLog p_log)
        {
            // Rows come back ordered by tpg_Codigo; Read returns null rather than an empty list on
            // error.
            return Read(db => db.TicketPressing.Where(t => t.tpg_CodigoLoja == p_CodeShop).OrderBy(t => t.tpg_Codigo).ToList());
        }

        /// <summary>
        /// Inserts a pressing ticket and returns its new id, or 0 on error
        /// </summary>
        public int InsertTicketPressing(TicketPressing tck, NTLog p_log)
        {
            // This method logs to the p_log it is given, not to the class's log.
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    db.TicketPressing.InsertOnSubmit(tck);
                    db.SubmitChanges();
                    p_log.Info("TicketPressing " + tck.tpg_Codigo + " inserted");
                    // The code is read after SubmitChanges, so the returned value is whatever the
                    // insert left in tpg_Codigo; 0 marks the error path.
                    return tck.tpg_Codigo;
                }
            }
            catch (Exception ex)
            {
                p_log.TraceException(ex);
                return 0;
            }
        }

        /// <summary>
        /// Stores a ticket with its items (and their services, defects and additional rows), cash-flow
        /// rows, payments due at emission, product lines and observations. A ticket already stored
        /// under the same key is replaced with its child rows, in one transaction.
        /// </summary>
        public bool up_ExecuteUpdate_Ticket(Ticket ticketCentral)
        {
            try
            {
                // The ticket's key is copied into plain ints so that the delete queries below
                // compare against constant values.
                int l_loja = ticketCentral.tck_CodigoLoja, l_serie = ticketCentral.tck_Serie, l_numero = ticketCentral.tck_Numero;
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                using (System.Data.Common.DbConnection l_connection = db.Connection)
                {
                    // The connection is opened here and given a transaction, so that the deletes
                    // and the inserts that follow commit or fail together.
                    l_connection.Open();
                    db.Transaction = l_connection.BeginTransaction();
                    // Child rows of every table are queued for deletion before the ticket row
                    // itself, all matched on the same shop, series and number key.
                    db.TicketPecaServico.DeleteAllOnSubmit(db.TicketPecaServico.Where(r => r.tps_CodigoLoja == l_loja && r.tps_Serie == l_serie && r.tps_NumeroTicket == l_numero).ToList());
                    db.TicketPecaObservacaoDefeito.DeleteAllOnSubmit(db.TicketPecaObservacaoDefeito.Where(r => r.tpd_CodigoLoja == l_loja && r.tpd_Serie == l_serie && r.tpd_NumeroTicket == l_numero).ToList());
                    db.TicketPecaAdicional.DeleteAllOnSubmit(db.TicketPecaAdicional.Where(r => r.tpa_CodigoLoja == l_loja && r.tpa_Serie == l_serie && r.tpa_NumeroTicket == l_numero).ToList());
                    db.TicketPeca.DeleteAllOnSubmit(db.TicketPeca.Where(r => r.tkp_CodigoLoja == l_loja && r.tkp_Serie == l_serie && r.tkp_NumeroTicket == l_numero).ToList());
                    db.FluxoCaixa.DeleteAllOnSubmit(db.FluxoCaixa.Where(r => r.fcx_CodigoLoja == l_loja && r.fcx_Serie == l_serie && r.fcx_NumeroTicket == l_numero).ToList());
                    db.FluxoCaixaAPagarEmissao.DeleteAllOnSubmit(db.FluxoCaixaAPagarEmissao.Where(r => r.fpe_CodigoLoja == l_loja && r.fpe_Serie == l_serie && r.fpe_NumeroTicket == l_numero).ToList());
                    db.TicketProduto.DeleteAllOnSubmit(db.TicketProduto.Where(r => r.tpr_CodigoLoja == l_loja && r.tpr_Serie == l_serie && r.tpr_NumeroTicket == l_numero).ToList());
                    db.TicketObservacao.DeleteAllOnSubmit(db.TicketObservacao.Where(r => r.tob_CodigoLoja == l_loja && r.tob_Serie == l_serie && r.tob_NumeroTicket == l_numero).ToList());
                    db.Ticket.DeleteAllOnSubmit(db.Ticket.Where(t => t.tck_CodigoLoja == l_loja && t.tck_Serie == l_serie && t.tck_Numero == l_numero).ToList());
                    // This first submit runs the deletes, so the rows inserted next may reuse the
                    // same keys without clashing with rows still in the table.
                    db.SubmitChanges();

                    // The ticket object is inserted as given, and its own child collections supply
                    // every child row below.
                    db.Ticket.InsertOnSubmit(ticketCentral);
                    // Each item is queued together with its services, defects and additional rows;
                    // an item with empty collections inserts only itself.
                    foreach (TicketPeca l_peca in ticketCentral.TicketPeca)
                    {
                        db.TicketPeca.InsertOnSubmit(l_peca);
                        db.TicketPecaServico.InsertAllOnSubmit(l_peca.TicketPecaServico);
                        db.TicketPecaObservacaoDefeito.InsertAllOnSubmit(l_peca.TicketPecaObservacaoDefeito);
                        db.TicketPecaAdicional.InsertAllOnSubmit(l_peca.TicketPecaAdicional);
                    }
                    db.FluxoCaixa.InsertAllOnSubmit(ticketCentral.FluxoCaixa);
                    db.FluxoCaixaAPagarEmissao.InsertAllOnSubmit(ticketCentral.FluxoCaixaAPagarEmissao);
                    db.TicketProduto.InsertAllOnSubmit(ticketCentral.TicketProduto);
                    db.TicketObservacao.InsertAllOnSubmit(ticketCentral.TicketObservacao);
                    db.SubmitChanges();
                    // Without this commit no change is kept: an exception jumps to the catch, and
                    // the transaction is dropped with the connection.
                    db.Transaction.Commit();
                    log.Info("Ticket " + l_loja + "/" + l_serie + "/" + l_numero + " stored with " + ticketCentral.TicketPeca.Count + " items");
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
        /// Removes the ticket from the shop's queue of tickets to synchronise
        /// </summary>
        public void DeleteTicketListFromTbSynchro(int p_CodeShop, int p_NumeroTicket)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<TB_TicketToSynchro> l_rows = db.TB_TicketToSynchro.Where(t => t.tts_CodigoLoja == p_CodeShop && t.tts_Numero == p_NumeroTicket).ToList();
                    db.TB_TicketToSynchro.DeleteAllOnSubmit(l_rows);
                    db.SubmitChanges();
                    log.Info(l_rows.Count + " TB_TicketToSynchro rows of ticket " + p_NumeroTicket + " removed");
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so the caller cannot tell that the rows are still
                // queued.
                log.TraceException(ex);
            }
        }

        /// <summary>
        /// Stores ticket items (new keys inserted, existing ones updated); returns the stored rows
        /// </summary>
        public List<TicketPeca> up_New_ExecuteUpdate_TicketPeca(List<TicketPeca> p_items)
        {
            // A null list throws here, before Up_InsertUpdateGenericTable and its catch are
            // reached.
            return Up_InsertUpdateGenericTable<TicketPeca>(p_items.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// Stores item services (new keys inserted, existing ones updated); returns the stored rows
        /// </summary>
        public List<TicketPecaServico> up_New_ExecuteUpdate_TicketPecaServico(List<TicketPecaServico> p_itemServices)
        {
            // As with the items, a null list throws here instead of returning null.
            return Up_InsertUpdateGenericTable<TicketPecaServico>(p_itemServices.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// Stores cash-flow rows (new keys inserted, existing ones updated); returns the stored rows
        /// </summary>
        public List<FluxoCaixa> up_New_ExecuteUpdateFluxoCaixa(List<FluxoCaixa> convertedFluxoCaixa)
        {
            // As with the items, a null list throws here instead of returning null.
            return Up_InsertUpdateGenericTable<FluxoCaixa>(convertedFluxoCaixa.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// Sets the cancellation date of the stored item services that the TicketUpdated rows name;
        /// returns those services, or null on error
        /// </summary>
        public List<TicketPecaServico> up_ExecuteUpdateServicesCanceled_Ticket(List<object> convertedTable)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<TicketPecaServico> l_updated = new List<TicketPecaServico>();
                    // Every element must be a TicketUpdated; any other type throws, and the catch
                    // then returns null.
                    foreach (TicketUpdated l_row in convertedTable.Cast<TicketUpdated>())
                    {
                        // Each row costs one query, matched on the full five-part service key:
                        // shop, series, ticket, item and service.
                        TicketPecaServico l_servico = db.TicketPecaServico.Where(s => s.tps_CodigoLoja == l_row.tps_CodigoLoja && s.tps_Serie == l_row.tps_Serie && s.tps_NumeroTicket == l_row.tps_NumeroTicket
                            && s.tps_NumeroItem == l_row.tps_NumeroItem && s.tps_CodigoServico == l_row.tps_CodigoServico).FirstOrDefault();
                        // A row that names no stored service is skipped, so the returned list can
                        // be shorter than the input; for example, 5 rows with 2 unknown keys give
                        // 3 results.
                        if (l_servico != null)
                        {
                            l_servico.tps_DataCancelamento = l_row.tps_DataCancelamento;
                            l_updated.Add(l_servico);
                        }
                    }
                    // A single submit writes all the cancellation dates together, so a failure
                    // stores none of them.
                    db.SubmitChanges();
                    // The log shows the number of services found over the number of rows received.
                    log.Info(l_updated.Count + " / " + convertedTable.Count + " TicketPecaServico cancellations stored");
                    return l_updated;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Stores the logs of payment-mode changes (new keys inserted, existing ones updated);
        /// returns the stored rows
        /// </summary>
        public List<LogTicketTrocaFormaPagamento> Up_LogTicketTrocaFormaPagamentoByshop(IList<LogTicketTrocaFormaPagamento> p_table)
        {
            // A null list throws here, outside any catch.
            return Up_InsertUpdateGenericTable<LogTicketTrocaFormaPagamento>(p_table.Cast<object>().ToList(), null);
        }
    }
}
