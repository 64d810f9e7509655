/*
 * Receives batches of shop records over WCF and writes them into the central database, and also
 * serves card-barcode checks, order updates, sync-date updates and the central clock. Most
 * operations run the same steps in order: build a new clDataManagerCentral into the shared
 * C_DataManagerCentral field, read the IdentificationShop object from the incoming message
 * properties, and give its connexionCentrale to setConnexionString. They then convert the shop
 * rows with clBusinessLayerWS.Up_genericConvertTables and pass the resulting objects to
 * Up_InsertUpdateGenericTable for the matching central type. Most failures are logged and returned
 * as null, false or -1 instead of being thrown to the caller.
 */
using _5NetSynchroDataCentral;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using System.Data;
using _5NetSynchroData;
using System.ServiceModel.Channels;
using _5NetUtil;
using _5netAPILibrary;

namespace WcfSynchro
{
    public partial class ServiceSynchro : ISynchro
    {

        /// <summary>
        /// Converts the shop Cliente rows, passes them to Up_InsertUpdateGenericTable with the
        /// "Cliente_NewCustomers" argument, and returns what that call returns. A null or empty
        /// list and any exception both give null, so the result alone does not tell an empty batch
        /// from a failure.
        /// </summary>
        public List<_5NetSynchroDataCentral.Cliente> Up_NewCustomers_WCF(IList<_5NetSynchroData.Cliente> p_table)
        {
            log.TraceMethod();

            if (p_table != null && p_table.Count > 0)
            {
                try
                {
                    // The manager is rebuilt on every call and stored in the shared field.
                    // setConnexionString has to run before the write so the manager has the shop's
                    // central connection.
                    C_DataManagerCentral = new clDataManagerCentral();
                    // If the IdentificationShop entry is missing or is not of that type, this line
                    // or the property read on the next line throws before any write, and the catch
                    // turns that into null.
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    // Up_genericConvertTables returns the converted rows untyped as a
                    // List<object>. The generic argument on the next call fixes the central type
                    // they are written as.
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_table);
                    // The second argument is passed through unchanged. Other calls in this class
                    // pass null or "Prepayment" here.
                    List<_5NetSynchroDataCentral.Cliente> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.Cliente>(l_oList, "Cliente_NewCustomers");
                    return l_ret;
                }
                catch (Exception ex)
                {
                    log.Fatal("Fatal Error in Cliente_NewCustomers" + ex.Message);
                    log.TraceException(ex);
                    return null;
                }
            }
            else
            {
                log.Error("No cliente rceived");
                return null;
            }
        }


        /// <summary>
        /// Writes tickets one at a time and returns only the rows whose write reported success. For
        /// 5 tickets where 2 fail, the result holds the other 3. Unlike the other uploads, it
        /// returns the shop-side Ticket type and not the central one.
        /// </summary>
        public List<_5NetSynchroData.Ticket> Up_NewTickets_WCF(IList<_5NetSynchroData.Ticket> p_table)
        {
            log.TraceMethod();
            // p_table.Count is read outside the try, so a null list throws to the WCF caller
            // instead of returning null.
            log.Info("Received " + p_table.Count.ToString() + " New tickets");
            List<_5NetSynchroData.Ticket> l_ListReturn = new List<_5NetSynchroData.Ticket>();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                foreach (_5NetSynchroData.Ticket l_oneRow in p_table)
                {
                    // convertToTicketCentral_UpdateAndInsert receives the raw connexionCentrale
                    // string. A false result only skips that row. An exception ends the whole
                    // loop, and the tickets that already succeeded are not reported back, because
                    // the catch returns null.
                    if (C_BusinessLayerWS.convertToTicketCentral_UpdateAndInsert(l_oneRow, l_identification.connexionCentrale))
                    {
                        log.Info("Ticket N° '" + l_oneRow.tck_Numero.ToString() + "' Serie: '" + l_oneRow.tck_Serie.ToString() + "' SUCCES");
                        l_ListReturn.Add(l_oneRow);
                    }
                    else
                    {
                        log.Info("Ticket N° '" + l_oneRow.tck_Numero.ToString() + "' Serie: '" + l_oneRow.tck_Serie.ToString() + "' FAILED");
                    }
                }
                return l_ListReturn;
            }catch(Exception ex)
            {
                log.TraceException(ex);
                log.Fatal("Fatal Error in Up_NewTickets_WCF: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Counts the rows for which IsVouchersExist returns false and returns that count. -1 marks
        /// an exception. For example, 4 rows whose checks return true, false, false, true give 2.
        /// An empty list gives 0.
        /// </summary>
        public int Up_CheckVouchers(IList<BonPrivSynchroData> bonPrivSynchroData)
        {
            log.TraceMethod();
            // The count is read before the try, so a null list throws out of the method instead of
            // returning -1.
            log.Info("Received " + bonPrivSynchroData.Count.ToString() + "bonPrivSynchroData");
            int l_addedVoucherCount = 0;
            try
            {
                // No data manager is set up here. The whole IdentificationShop is handed to
                // IsVouchersExist together with the card, shop, ticket and client fields of each
                // row.
                IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                foreach (BonPrivSynchroData l_oneRow in bonPrivSynchroData)
                {
                    // Only a false result is counted and logged. Rows reported as existing are
                    // passed over without a log line.
                    if (C_BusinessLayerWS.IsVouchersExist(l_oneRow.CardNumber, l_oneRow.ShopCode, l_oneRow.TicketNumber, l_oneRow.TicketSerie, l_oneRow.IdCliente, l_identification) == false)
                    {
                        log.Info("Vouchers added for Card Code: " + l_oneRow.CardNumber);
                        l_addedVoucherCount++;
                    }
                }
                return l_addedVoucherCount;
            }
            catch(Exception ex)
            {
                log.TraceException(ex);
                log.Fatal("Fatal Error in Up_CheckVouchers: " + ex.Message);
                return -1;
            }
        }


        /// <summary>
        /// Writes an Orcamento batch and its five child lists in a fixed order, header list first,
        /// and returns only the result of the header write. The child results are discarded. Only
        /// the header list is checked for null or empty, so when it is empty nothing is written,
        /// even if child lists hold rows.
        /// </summary>
        public List<_5NetSynchroDataCentral.Orcamento> Up_Budget_WCF(IList<_5NetSynchroData.Orcamento> p_table, IList<_5NetSynchroData.OrcamentoObservacao> p_table1, IList<_5NetSynchroData.OrcamentoPeca> p_table2, IList<_5NetSynchroData.OrcamentoPecaAdicional> p_table3, IList<_5NetSynchroData.OrcamentoPecaServico> p_table4, IList<_5NetSynchroData.OrcamentoProduto> p_table5, String s_stringConnexionCentrale)
        {
            log.TraceMethod();
            if (p_table != null && p_table.Count > 0)
            {
                log.Info("Received : '" + p_table.Count.ToString() + "' Orcamento");
                try
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_table);
                    List<_5NetSynchroDataCentral.Orcamento> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.Orcamento>(l_oList, null);

                    // Each child list is written by its own call, and this method opens no
                    // TransactionScope. An exception in a later call therefore returns null after
                    // the earlier calls have already run.
                    List<object> l_oList1 = clBusinessLayerWS.Up_genericConvertTables(p_table1);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.OrcamentoObservacao>(l_oList1, null);

                    List<object> l_oList2 = clBusinessLayerWS.Up_genericConvertTables(p_table2);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.OrcamentoPeca>(l_oList2, null);

                    List<object> l_oList3 = clBusinessLayerWS.Up_genericConvertTables(p_table3);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.OrcamentoPecaAdicional>(l_oList3, null);

                    List<object> l_oList4 = clBusinessLayerWS.Up_genericConvertTables(p_table4);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.OrcamentoPecaServico>(l_oList4, null);

                    List<object> l_oList5 = clBusinessLayerWS.Up_genericConvertTables(p_table5);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.OrcamentoProduto>(l_oList5, null);

                    return l_ret;
                }
                catch (Exception ex)
                {
                    log.Fatal("Fatal Error in Orcamento" + ex.Message);
                    log.TraceException(ex);
                    return null;
                }
            }
            else
            {
                log.Info("No fechamento received.");
                return null;
            }


            
        }

        /// <summary>
        /// Follows the same steps as Up_Budget_WCF with one FechamentoMes header list and twelve
        /// detail lists. The header is written first and the details follow in parameter order,
        /// p_table1 to p_table12. Only the header result is returned, and only p_table decides
        /// whether anything is written.
        /// </summary>
        public List<_5NetSynchroDataCentral.FechamentoMes> Up_FechamentoMesNovo_WCF( IList<_5NetSynchroData.FechamentoMes> p_table,  IList<_5NetSynchroData.FechamentoMes_ClienteAtivos> p_table1,  IList<_5NetSynchroData.FechamentoMes_ClienteNovos> p_table2,  IList<_5NetSynchroData.FechamentoMes_Delivery> p_table3,  IList<_5NetSynchroData.FechamentoMes_DescontoEntrega> p_table4,  IList<_5NetSynchroData.FechamentoMes_EntregaDias> p_table5,  IList<_5NetSynchroData.FechamentoMes_PromocaoPeixeUrbano> p_table6,  IList<_5NetSynchroData.FechamentoMes_RecepcaoPorHora> p_table7,  IList<_5NetSynchroData.FechamentoMes_RecepcaoPorDiaSemana> p_table8,  IList<_5NetSynchroData.FechamentoMes_RecepcaoTipoPagamento> p_table9,  IList<_5NetSynchroData.FechamentoMes_Servico> p_table10,  IList<_5NetSynchroData.FechamentoMes_TipoPeca> p_table11,  IList<_5NetSynchroData.FechamentoMes_TipoTicket> p_table12, String s_connexionCentrale)
        {
            log.TraceMethod();
            if (p_table != null && p_table.Count > 0)
            {
                log.Info("Received : '" + p_table.Count.ToString() + "' FechamentoMes" );
                try
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_table);
                    // l_ret comes from the header write alone. If any later detail write throws,
                    // the method returns null after the header and the earlier details have
                    // already been sent.
                    List<_5NetSynchroDataCentral.FechamentoMes> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes>(l_oList, null);

                    List<object> l_oList1 = clBusinessLayerWS.Up_genericConvertTables(p_table1);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_ClienteAtivos>(l_oList1, null);

                    List<object> l_oList2 = clBusinessLayerWS.Up_genericConvertTables(p_table2);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_ClienteNovos>(l_oList2, null);

                    List<object> l_oList3 = clBusinessLayerWS.Up_genericConvertTables(p_table3);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_Delivery>(l_oList3, null);

                    List<object> l_oList4 = clBusinessLayerWS.Up_genericConvertTables(p_table4);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_DescontoEntrega>(l_oList4, null);

                    List<object> l_oList5 = clBusinessLayerWS.Up_genericConvertTables(p_table5);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_EntregaDias>(l_oList5, null);

                    List<object> l_oList6 = clBusinessLayerWS.Up_genericConvertTables(p_table6);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_PromocaoPeixeUrbano>(l_oList6, null);

                    List<object> l_oList7 = clBusinessLayerWS.Up_genericConvertTables(p_table7);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_RecepcaoPorHora>(l_oList7, null);

                    List<object> l_oList8 = clBusinessLayerWS.Up_genericConvertTables(p_table8);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_RecepcaoPorDiaSemana>(l_oList8, null);

                    List<object> l_oList9 = clBusinessLayerWS.Up_genericConvertTables(p_table9);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_RecepcaoTipoPagamento>(l_oList9, null);

                    List<object> l_oList10 = clBusinessLayerWS.Up_genericConvertTables(p_table10);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_Servico>(l_oList10, null);

                    List<object> l_oList11 = clBusinessLayerWS.Up_genericConvertTables(p_table11);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_TipoPeca>(l_oList11, null);

                    List<object> l_oList12 = clBusinessLayerWS.Up_genericConvertTables(p_table12);
                    C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.FechamentoMes_TipoTicket>(l_oList12, null);

                    return l_ret;
                }
                catch (Exception ex)
                {
                    log.Fatal("Fatal Error in FechamentoMesSuccess" + ex.Message);
                    log.TraceException(ex);
                    return null;
                }
            }
            else
            {
                log.Info("No fechamento received.");
                return null;
            }
        }

        /// <summary>
        /// Here the emptiness check is inside the try, and the manager is built only once the list
        /// has rows, so a null or empty batch opens no connection setup. The exception path logs
        /// only the trace and returns null, the same value an empty batch gives.
        /// </summary>
        public List<_5NetSynchroDataCentral.ZDia> Up_Zdia_WCF(IList<_5NetSynchroData.ZDia> p_L_ZdiaToInsert)
        {
          
            log.TraceMethod();
            try
            {
                if (p_L_ZdiaToInsert != null && p_L_ZdiaToInsert.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    log.Info("Received '" + p_L_ZdiaToInsert.Count.ToString() + "' ZDia.");
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_L_ZdiaToInsert);
                    List<_5NetSynchroDataCentral.ZDia> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.ZDia>(l_oList, null);
                    return l_ret;
                }
                else
                {
                    log.Error("No ZDIA received");
                    return null;
                }
               
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }


        /// <summary>
        /// Writes customer card rows through the generic write with a null second argument. Null or
        /// empty input and exceptions all give null.
        /// </summary>
        public List<_5NetSynchroDataCentral.CartaoCliente> Up_CartaoCliente_WCF(IList<_5NetSynchroData.CartaoCliente> p_table)
        {
            try
            {
                log.TraceMethod();
                if (p_table != null && p_table.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    log.Info("Received : " + p_table.Count.ToString() + " CartaoCliente.");
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_table);
                    List<_5NetSynchroDataCentral.CartaoCliente> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.CartaoCliente>(l_oList, null);
                    return l_ret;
                }
                else
                {
                    log.Error("No CartaoCliente to insert");
                    return null;
                }
            }
            catch(Exception ex)
            {
                log.TraceException(ex);
                log.Error("Up_CartaoCliente_WCF: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs the same steps as Up_CartaoCliente_WCF and differs only in passing "Prepayment" as
        /// the second argument of Up_InsertUpdateGenericTable. Any behaviour tied to that value is
        /// handled by the data manager.
        /// </summary>
        public List<_5NetSynchroDataCentral.CartaoCliente> Up_UpdateCustomersNewCardBalance_WCF(IList<_5NetSynchroData.CartaoCliente> p_table)
        {
            try
            {
                log.TraceMethod();
                if (p_table != null && p_table.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    log.Info("Received : '" + p_table.Count.ToString() + "' CartaoCliente to update solde.");
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_table);
                    List<_5NetSynchroDataCentral.CartaoCliente> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.CartaoCliente>(l_oList, "Prepayment");
                    return l_ret;
                }
                else
                {
                    log.Error("No CartaoCliente to insert");
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                log.Error("Up_CartaoCliente_WCF: " + ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Unlike the neighbouring methods, this one gives distinct results. Null or empty input
        /// returns an empty list. A write that returns null or no rows returns null. An exception
        /// also returns null. A caller can treat an empty list as nothing sent and null as a failed
        /// write.
        /// </summary>
        public List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao> Up_TabelaPrecoServicoPacoteItemCartao_WCF(IList<_5NetSynchroData.TabelaPrecoServicoPacoteItemCartao> p_table)
        {
            try
            {
                log.TraceMethod();

                if (p_table != null && p_table.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    log.Info("Received '" + p_table.Count.ToString() + "' TabelaPrecoServicoPacoteItemCartao");
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_table);
                    List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao>(l_oList, null);

                    // A write result with no rows is handled as a failure, not as success with
                    // zero rows.
                    if (l_ret != null && l_ret.Count > 0)
                    {
                        log.Info("Insert successfully");
                        return l_ret;
                    }
                    else
                    {
                        log.Error("Insert failed check errors in insertgeneric.");
                        return null;
                    }
                }else
                {
                    log.Error("table in parameters is null or empty");
                    return new List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao>();
                }
            }
            catch(Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
        /// <summary>
        /// p_table is not checked first. A null list makes the Count in the first log line throw,
        /// and the catch returns null.
        /// </summary>
        public List<_5NetSynchroDataCentral.CartaoClienteExtrato> Up_CartaoClienteExtrato_WCF(IList<_5NetSynchroData.CartaoClienteExtrato> p_table)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);

                log.Info("Received '" + p_table.Count.ToString() + "' CartaoClienteExtrato");
                List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_table);
                List<_5NetSynchroDataCentral.CartaoClienteExtrato> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.CartaoClienteExtrato>(l_oList, null);

                log.Info("Succesfully updated '" + l_ret.Count.ToString() + "' CartaoClienteExtrato");
                // An empty write result returns null, so to the caller zero rows written and an
                // exception look the same.
                if (l_ret != null && l_ret.Count > 0)
                {
                    return l_ret;
                }
                else
                {
                    log.Info("Pas de ligne a insert/update cartaoExtrato.");
                    return null;
                }

            }
            catch(Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
        
        /// <summary>
        /// Inserts into the central CardVerify table only the barcodes that are neither stored
        /// there yet nor repeated earlier in the batch. True means either nothing new needed
        /// inserting or the insert returned at least one row. False means the insert returned null
        /// or nothing, or an exception occurred. For barcodes A, B, A where B already exists
        /// centrally, only A is inserted, once.
        /// </summary>
        public bool Up_CardVerifyNotExist_WCF(IList<_5NetSynchroData.CardVerify> p_table)
        {
            log.TraceMethod();
            bool l_Up_CardVerifyNotExist_WCF;
            try
            {
                List<object> l_L_Cardverify_toInsert = new List<object>();
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);

                // The data context is opened on the connection string the manager has just
                // received. It serves only the lookups and is disposed before the insert runs.
                using (DataCentralDataContext db = new DataCentralDataContext(C_DataManagerCentral.getConnexionString()))
                {
                    foreach (_5NetSynchroData.CardVerify oneRow in p_table)
                    {
                        // Only the barcode is copied onto the new central row. No other field of
                        // the incoming row is carried over.
                        _5NetSynchroDataCentral.CardVerify l_cardVerifyLocal = new _5NetSynchroDataCentral.CardVerify();
                        // One query is run per incoming row, matched on barcode only. A barcode
                        // already collected earlier in this same batch is not collected again.
                        _5NetSynchroDataCentral.CardVerify l_cardVerifyCentrale = db.CardVerify.Where(cv => cv.cvy_CodigoBarras == oneRow.cvy_CodigoBarras).FirstOrDefault();
                        // A central match whose barcode is null counts as absent, so that barcode
                        // is queued for insert too.
                        if ((l_cardVerifyCentrale == null || l_cardVerifyCentrale.cvy_CodigoBarras == null)
                            && !l_L_Cardverify_toInsert.Cast<_5NetSynchroDataCentral.CardVerify>().Any(cv => cv.cvy_CodigoBarras == oneRow.cvy_CodigoBarras))
                        {
                            l_cardVerifyLocal.cvy_CodigoBarras = oneRow.cvy_CodigoBarras;
                            l_L_Cardverify_toInsert.Add(l_cardVerifyLocal);
                        }
                    }
                }

                // An empty queue counts as success, because every barcode in the batch was already
                // known centrally.
                if (l_L_Cardverify_toInsert.Count() > 0)
                {
                    List<_5NetSynchroDataCentral.CardVerify> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.CardVerify>(l_L_Cardverify_toInsert, null);
                    if (l_ret != null && l_ret.Count > 0)
                    {
                        l_Up_CardVerifyNotExist_WCF = true;
                    }
                    else
                    {
                        l_Up_CardVerifyNotExist_WCF = false;
                    }
                }
                else
                {
                    l_Up_CardVerifyNotExist_WCF = true;
                }
               
            }
            catch (Exception ex)
            {
                log.Fatal("Up_CardVerifyNotExist_WCF: " + ex.Message);
                l_Up_CardVerifyNotExist_WCF = false;
            }
            // Both the try and the catch assign the flag, so this single return always has a
            // value.
            return l_Up_CardVerifyNotExist_WCF;
        }


        /// <summary>
        /// Converts the shop orders with the generic converter and the covers with
        /// Up_ConvertCovers. It then passes both to UpdateOrders together with the conveyor type
        /// and external code, and returns that result. Only the converted order list is checked, so
        /// a conversion that yields no orders returns null without calling UpdateOrders.
        /// </summary>
        public List<_5NetSynchroDataCentral.Orders> up_ManageCustomers_WCF(IList<_5NetSynchroData.Orders> p_LocalListOrders, String p_typeConveyor, String p_codigoExterno, IList<_5NetSynchroData.Covers> p_LocalCovers)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                List<_5NetSynchroDataCentral.Orders> l_ret = new List<_5NetSynchroDataCentral.Orders>();
                  
                List<object> l_ShopOrdersToInsert = clBusinessLayerWS.Up_genericConvertTables(p_LocalListOrders);
                // Covers go through their own converter, which returns them already typed as
                // central Covers, not as a List<object>.
                List<_5NetSynchroDataCentral.Covers> l_ShopCovers = clBusinessLayerWS.Up_ConvertCovers(p_LocalCovers);
                if (l_ShopOrdersToInsert != null && l_ShopOrdersToInsert.Count > 0)
                {
                    // The log line compares converted and received counts, so 8 converted out of
                    // 10 prints as "8' / '10". If fewer orders were converted than received, the
                    // update still runs with the converted ones.
                    log.Info("Successfully converted : " + l_ShopOrdersToInsert.Count.ToString() + "' / '" + p_LocalListOrders.Count().ToString());
                    l_ret = C_DataManagerCentral.UpdateOrders(l_ShopOrdersToInsert, p_typeConveyor, p_codigoExterno, l_ShopCovers);
                    return l_ret;
                }
                else
                {
                    log.Fatal("Error converting Orders, no Insert or Update will be done");
                    return null;
                }

            }
            catch(Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
            
        }

        /// <summary>
        /// Works in the opposite direction to the uploads. It reads the central CardVerify rows
        /// that selectTableGeneric selects for p_Code, converts them to the shop-side type with the
        /// same Up_genericConvertTables, and returns them.
        /// </summary>
        public IList<_5NetSynchroData.CardVerify> Down_CardVerify_WCF(int p_Code)
        {
            log.TraceMethod();
            try
            {
                //Get Connection 
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);

                List<object> l_L_CardverifyLocal = new List<object>();
                List<_5NetSynchroData.CardVerify> l_L_CardverifyToLocal = new List<_5NetSynchroData.CardVerify>();
                List<_5NetSynchroDataCentral.CardVerify> cardverifyQuery = C_DataManagerCentral.selectTableGeneric<_5NetSynchroDataCentral.CardVerify>(typeof(_5NetSynchroDataCentral.CardVerify), p_Code, null);
                l_L_CardverifyLocal = clBusinessLayerWS.Up_genericConvertTables(cardverifyQuery);
                // The foreach casts each converted object to the shop CardVerify type. An object
                // of any other type throws InvalidCastException, and the catch turns that into
                // null.
                foreach (_5NetSynchroData.CardVerify l_CardverifyLocal in l_L_CardverifyLocal)
                {
                    l_L_CardverifyToLocal.Add(l_CardverifyLocal);
                }
                return l_L_CardverifyToLocal;
            }catch(Exception ex)
            {
                log.TraceMethod();
                log.TraceException(ex);
                log.Fatal("Down_CardVerify_WCF: " + ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Only null is rejected, and it returns null without a log line. An empty list still
        /// builds the manager and reaches the generic write with zero rows.
        /// </summary>
        public List<_5NetSynchroDataCentral.AuditoriaContagemFechamentoCaixaDetalhe> up_LastAuditorioContagem(List< _5NetSynchroData.AuditoriaContagemFechamentoCaixaDetalhe> p_localContagem)
        {
            log.TraceMethod();
            try
            {
               
                if (p_localContagem != null)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    log.Info("Received '" + p_localContagem.Count.ToString() + "' Auditoria.");
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_localContagem);
                    List<_5NetSynchroDataCentral.AuditoriaContagemFechamentoCaixaDetalhe> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.AuditoriaContagemFechamentoCaixaDetalhe>(l_oList, null);


                    return l_ret;
                }
                
                    return null;
            }
            catch (Exception ex)
            {
                log.Error("Error up_LastAuditorioContagem.");
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Passes p_VariationsInMinutes, p_DelaisDeLivraison, p_CodeShop and p_Processus straight
        /// to UpdateLastDatesSynchroUP and returns its bool. There is no try/catch, so any
        /// exception, including one from reading the shop identification, reaches the WCF caller
        /// instead of becoming false.
        /// </summary>
        public bool Up_UpdateDatesShop_WCF(int p_VariationsInMinutes, int p_DelaisDeLivraison, int p_CodeShop,string p_Processus)
        {
            C_DataManagerCentral = new clDataManagerCentral();
            IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);

            return C_DataManagerCentral.UpdateLastDatesSynchroUP(p_VariationsInMinutes, p_DelaisDeLivraison, p_CodeShop, p_Processus);
        }


        /// <summary>
        /// Returns the central server's local clock through DateTime.Now, not UTC. A caller that
        /// compares it with its own clock will see any time-zone difference between the two
        /// machines.
        /// </summary>
        public System.DateTime Util_GetDateTimeCentral()
        {
            log.TraceMethod();
            return DateTime.Now;
        }


        public bool Up_CartaoExtratoNaoSincronizado_WCF(IList<_5NetSynchroData.CartaoClienteExtratoNaoSincronizado> p_List)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                log.TraceMethod();
                log.TraceException(ex);
                return false;
            }
        }

        /// <summary>
        /// Handles Delivery rows the same way Up_Zdia_WCF handles ZDia rows. The manager is set up
        /// only after a non-empty list is confirmed, and both empty input and exceptions return
        /// null.
        /// </summary>
        public List<_5NetSynchroDataCentral.Delivery> Up_Delivery_WCF(IList<_5NetSynchroData.Delivery> p_L_DeliveryToInsert)
        {

            log.TraceMethod();
            try
            {
                // This check is inside the try, so a null list returns null through this branch
                // and does not throw.
                if (p_L_DeliveryToInsert != null && p_L_DeliveryToInsert.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    IdentificationShop l_identification = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(l_identification.connexionCentrale, log);
                    log.Info("Received '" + p_L_DeliveryToInsert.Count.ToString() + "' delivery.");
                    List<object> l_oList = clBusinessLayerWS.Up_genericConvertTables(p_L_DeliveryToInsert);
                    List<_5NetSynchroDataCentral.Delivery> l_ret = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.Delivery>(l_oList, null);
                    return l_ret;
                }
                else
                {
                    log.Error("No Delivery received");
                    return null;
                }

            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
    }
}
