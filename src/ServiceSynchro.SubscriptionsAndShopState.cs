/*
 * Implements part of the ServiceSynchro WCF service, which pushes shop records up to the central
 * database and reads pending sync rows back down. Every method except GetShortURL that reaches the
 * database follows the same order. It creates a new clDataManagerCentral in the shared
 * C_DataManagerCentral field, reads the IdentificationShop object from the incoming WCF message
 * properties, and sets the manager's connection string from its connexionCentrale. Only after that
 * does it call the matching data-manager method. Lists typed in _5NetSynchroData go through
 * clBusinessLayerWS.Up_genericConvertTables first, while lists already typed in
 * _5NetSynchroDataCentral are passed straight on. Exceptions raised inside the try blocks are
 * logged with log.TraceException and turned into null, false or an empty string.
 */
using _5NetSynchroData;
using System.Collections.Generic;
using System.Linq;
using System;
using System.ServiceModel;
using _5NetSynchroDataCentral;

namespace WcfSynchro
{

    public partial class ServiceSynchro : ISynchro
    {

#region TicketPrintedXML

        /// <summary>
        /// Pushes printed-ticket XML records from a shop to the central database. A null or empty
        /// input returns null. A successful call returns the rows the insert/update gave back. A
        /// null or empty insert result is returned unchanged, and an exception inside the try
        /// returns null.
        /// </summary>
        public List<_5NetSynchroDataCentral.TicketPrintedXML> Up_TicketPrintedXML_WCF(List<_5NetSynchroData.TicketPrintedXML> p_Up)
        {
            log.TraceMethod();
            // These setup lines sit before the try block. An exception while reading the
            // IdentificationShop property or setting the connection therefore escapes to WCF
            // instead of being logged and turned into null, as the other methods here do.
            C_DataManagerCentral = new clDataManagerCentral();
            _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            // The connection must be set before any data-manager call. Its string comes from the
            // shop identity attached to the incoming message.
            C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);

            try
            {
                if (p_Up != null && p_Up.Count > 0)
                {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' TicketPrintedXML");
                    // Turns the shop-side records into the form the central insert takes. The
                    // element type goes from _5NetSynchroData.TicketPrintedXML to
                    // _5NetSynchroDataCentral.TicketPrintedXML.
                    var genericUp = clBusinessLayerWS.Up_genericConvertTables(p_Up);

                    var data = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.TicketPrintedXML>(genericUp, null);
                    if (data != null && data.Count > 0)
                    {
                        // Logging both counts shows partial success: for example, 8 received and 6
                        // returned logs '6' / '8'.
                        log.Info("Success for: '" + data.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' TicketPrintedXML in central.");
                        return data;
                    }
                    else
                    {
                        // Both branches return data, so a null or empty insert result reaches the
                        // caller as it is. Only the log level differs, Info versus Fatal.
                        log.Fatal("Received: '" + p_Up.Count.ToString() + "' and none where updated");
                        return data;
                    }
                }
                else
                {
                    log.Debug("No TicketPrintedXML received");
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.TraceMethod();
                log.TraceException(ex);
                return null;
            }
        }
#endregion





        /// <summary>
        /// Delegates to _5NetUtil.UrlShortener.GetShortCmURL. Any exception is logged and yields
        /// string.Empty, so callers must read an empty string as failure.
        /// </summary>
        public string GetShortURL(string longUrl)
        {
            log.TraceMethod();
            try
            {
                return _5NetUtil.UrlShortener.GetShortCmURL(longUrl);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return string.Empty;
            }
        }

        #region Subscriptions :

        /// <summary>
        /// Sets the convention that the Up_*Byshop methods below share. A null or empty input
        /// returns a new empty list without touching the database. A null or empty insert result
        /// returns null, and so does an exception. Callers can thus tell "nothing sent" apart from
        /// "insert failed".
        /// </summary>
        public List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao> Up_SubcriptionsByshop(IList<_5NetSynchroData.TabelaPrecoServicoPacoteItemCartao> p_table, int p_codeShop, string s_connexionCentrale)
        {
            try
            {
                log.TraceMethod();
                if (p_table != null && p_table.Count > 0)
                {
                    // The manager is created and the message property is read only after the input
                    // is known to be non-empty. An empty call therefore never opens a central
                    // connection.
                    C_DataManagerCentral = new clDataManagerCentral();
                    _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);

                    log.Info("Received '" + p_table.Count.ToString() + "' TabelaPrecoServicoPacoteItemCartao");
                    // The shop-side TabelaPrecoServicoPacoteItemCartao list is converted to the
                    // central type before the insert. The shop code and the log travel with it to
                    // the data manager.
                    var genericUp = clBusinessLayerWS.Up_genericConvertTables(p_table);

                    List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao> data = C_DataManagerCentral.Up_SubcriptionsByshop(genericUp, p_codeShop, log);
                    if (data != null && data.Count > 0)
                    {
                        log.Info("Insert successfully");
                        return data;
                    }
                    else
                    {
                        log.Error("Insert failed check errors in insertgeneric.");
                        // An empty insert result is turned into null here, unlike
                        // Up_TicketPrintedXML_WCF, which returns it unchanged.
                        return null;
                    }
                }
                else
                {
                    log.Error("table in parameters is null or empty");
                    return new List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao>();
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }


        /// <summary>
        /// Follows the same flow and return values as Up_SubcriptionsByshop. The incoming list
        /// already uses the central SubscriptionsSynchro type, so no conversion runs before
        /// Up_NewSubcriptionsByshop.
        /// </summary>
        public List<_5NetSynchroDataCentral.SubscriptionsSynchro> Up_HeaderSubcriptionsByshop(IList<_5NetSynchroDataCentral.SubscriptionsSynchro> p_table, int p_codeShop, string s_connexionCentrale)
        {
            try
            {
                log.TraceMethod();
                if (p_table != null && p_table.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);

                    log.Info("Received '" + p_table.Count.ToString() + "' SubscriptionsSynchro");

                    List<_5NetSynchroDataCentral.SubscriptionsSynchro> data = C_DataManagerCentral.Up_NewSubcriptionsByshop(p_table, p_codeShop, log);
                    if (data != null && data.Count > 0)
                    {
                        log.Info("Insert successfully");
                        return data;
                    }
                    else
                    {
                        log.Error("Insert failed check errors in insertgeneric.");
                        return null;
                    }
                }
                else
                {
                    log.Error("table in parameters is null or empty");
                    return new List<_5NetSynchroDataCentral.SubscriptionsSynchro>();
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the package rows waiting to go down to shop p_CodeShop, as returned by
        /// GetSynchroDownPacote. A null result also comes back when an exception was caught and
        /// logged.
        /// </summary>
        public List<_5NetSynchroDataCentral.pWS_SynchroDown_PacoteResult> Down_GetSynchroDownPacote(int p_CodeShop, string p_stringConnexionCentrale)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);
                return C_DataManagerCentral.GetSynchroDownPacote(log, p_CodeShop);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Works the same way as Down_GetSynchroDownPacote, but for subscription rows from
        /// GetSynchroDownSubscriptions. A null result also comes back when an exception was caught.
        /// </summary>
        public List<_5NetSynchroDataCentral.pWS_SynchroDown_SubscriptionsResult> Down_GetSynchroDownSubscriptions(int p_CodeShop, string p_stringConnexionCentrale)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);
                return C_DataManagerCentral.GetSynchroDownSubscriptions(log, p_CodeShop);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Deletes the shop's sync entries for the given keys through
        /// Down_DeleteSincronizacaoLojaByKey. It returns that method's bool, or false when an
        /// exception is caught, so false covers both a refused delete and an error.
        /// </summary>
        public bool Up_DeleteSincronizacaoLojaByKey(int p_codeShop, List<long> Key, string p_stringConnexionCentrale)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);
                return C_DataManagerCentral.Down_DeleteSincronizacaoLojaByKey(p_codeShop, Key, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return false;
            } 
        }
        #endregion
        // ************************** EQUIPAMENTOS DA LOJA ************************************ //
        public bool Up_ConfigEquipmentShop(int p_codeShop, List<_5NetSynchroData.INI> Eqts)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);
                // Unlike the Up_*Byshop methods, nothing checks Eqts for null or empty. The INI
                // list goes straight to conversion, and the result goes with the shop code to
                // ConfigEquipmentShop, whose bool is returned.
                var generic = clBusinessLayerWS.Up_genericConvertTables(Eqts);
                return C_DataManagerCentral.ConfigEquipmentShop(p_codeShop, generic);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return false;
            }
        }


        #region LocalSyncStatus :
        /// <summary>
        /// Returns nothing. An exception from setup or from UPLocalSyncStatus is only logged, so
        /// the caller gets no sign of whether the status rows were written. The list is passed on
        /// without a null or empty check.
        /// </summary>
        public void Up_LocalSyncByshop(IList<_5NetSynchroDataCentral.LocalSyncStatus> p_table, int p_codeShop)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);
                C_DataManagerCentral.UPLocalSyncStatus(p_codeShop, p_table);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
            }
        }
        #endregion

        #region TagsArticles :
        /// <summary>
        /// Follows the same flow and return values as Up_HeaderSubcriptionsByshop. Tags come in
        /// already typed as central rows and are passed with the shop code and log to
        /// Up_NewTagsArticlesByShop.
        /// </summary>
        public List<_5NetSynchroDataCentral.TagsArticles> Up_TagsArticlesByshop(IList<_5NetSynchroDataCentral.TagsArticles> p_table, int p_codeShop)
        {
            log.TraceMethod();
            try
            {


                if (p_table != null && p_table.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);

                    log.Info("Received '" + p_table.Count.ToString() + "' TagsArticles");
                    
                    List<_5NetSynchroDataCentral.TagsArticles> data = C_DataManagerCentral.Up_NewTagsArticlesByShop(p_table, p_codeShop, log);
                    if (data != null && data.Count > 0)
                    {
                        log.Info("Insert successfully");
                        return data;
                    }
                    else
                    {
                        log.Error("Insert failed check errors in insertgeneric.");
                        return null;
                    }
                }
                else
                {
                    log.Error("table in parameters is null or empty");
                    return new List<_5NetSynchroDataCentral.TagsArticles>();
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Uses the same guard, setup and return values as the Up_*Byshop methods. No shop code is
        /// passed, so the data-manager call gets only the rows and the log, and the shop is known
        /// here only through the connection string taken from the message identity.
        /// </summary>
        public List<_5NetSynchroDataCentral.LoginLocal> Up_LoginLocal(IList<_5NetSynchroDataCentral.LoginLocal> p_table)
        {
            log.TraceMethod();
            try
            {


                if (p_table != null && p_table.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);

                    log.Info("Received '" + p_table.Count.ToString() + "' LoginLocal");

                    List<_5NetSynchroDataCentral.LoginLocal> data = C_DataManagerCentral.Up_LoginLocal(p_table, log);
                    if (data != null && data.Count > 0)
                    {
                        log.Info("Insert successfully");
                        return data;
                    }
                    else
                    {
                        log.Error("Insert failed check errors in insertgeneric.");
                        return null;
                    }
                }
                else
                {
                    log.Error("table in parameters is null or empty");
                    return new List<_5NetSynchroDataCentral.LoginLocal>();
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
        #region LogTicketTrocaFormaPagamento :

        /// <summary>
        /// Uses the same guard, setup and return values as the other Up_*Byshop methods. The
        /// data-manager call here receives only the rows: it gets neither a shop code nor the log.
        /// </summary>
        public List<_5NetSynchroDataCentral.LogTicketTrocaFormaPagamento> Up_LogTicketTrocaFormaPagamentoByshop(IList<_5NetSynchroDataCentral.LogTicketTrocaFormaPagamento> p_table)
        {
            log.TraceMethod();
            try
            {


                if (p_table != null && p_table.Count > 0)
                {
                    C_DataManagerCentral = new clDataManagerCentral();
                    _5netAPILibrary.IdentificationShop auth = (_5netAPILibrary.IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    C_DataManagerCentral.setConnexionString(auth.connexionCentrale, log);

                    log.Info("Received '" + p_table.Count.ToString() + "' LogTicketTrocaFormaPagamento");

                    // Empty or null results are logged as failures and become null below. Whatever
                    // detail explains the failure has to come from the data manager, since nothing
                    // here passes it the log.
                    List<_5NetSynchroDataCentral.LogTicketTrocaFormaPagamento> data = C_DataManagerCentral.Up_LogTicketTrocaFormaPagamentoByshop(p_table);
                    if (data != null && data.Count > 0)
                    {
                        log.Info("Insert successfully");
                        return data;
                    }
                    else
                    {
                        log.Error("Insert failed check errors in insertgeneric.");
                        return null;
                    }
                }
                else
                {
                    log.Error("table in parameters is null or empty");
                    return new List<_5NetSynchroDataCentral.LogTicketTrocaFormaPagamento>();
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
        #endregion

    }

}
