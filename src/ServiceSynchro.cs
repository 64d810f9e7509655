/*
 * Receives synchronisation data from local shops over WCF and writes it into each shop's central
 * database. init_GetShop authenticates a shop by its code and API key, obtains the central
 * connection string and returns the shop record with a token attached. Every other operation reads
 * an IdentificationShop object from the incoming message properties to find the central connection
 * string, builds a fresh clDataManagerCentral, converts the local rows to central types through
 * clBusinessLayerWS, and inserts or updates them. Failures are logged and turned into null, false,
 * 0 or DateTime.MinValue rather than thrown, except in setup steps some methods run outside their
 * try block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Dynamic;
using System.Data.Linq.Mapping;

using WcfDataLayer;
using _5NetSynchroDataCentral;
using _5NetUtil;
using _5netAPILibrary;

namespace WcfSynchro
{
    [AuthenticationInspectorBehavior]
    public partial class ServiceSynchro : ISynchro
    {
        /// <summary>
        /// Shared by every operation and by the clBusinessLayerWS instance, which receives this
        /// same logger in the constructor.
        /// </summary>
        private NTLog log;

        /// <summary>
        /// Built once per service instance and reused; it does the local-to-central type
        /// conversions and some complete writes (tickets, shop info).
        /// </summary>
        private clBusinessLayerWS C_BusinessLayerWS;
        /// <summary>
        /// Replaced with a new instance at the start of each operation that uses it, so it never
        /// carries a connection string from one call into the next.
        /// </summary>
        private clDataManagerCentral C_DataManagerCentral;
        /// <summary>
        /// Written only by init_setConnexionCentrale; the operations below take their connection
        /// string from the IdentificationShop message property instead.
        /// </summary>
        private string connexionCentrale;

        /// <summary>
        /// Runs for every service instance WCF creates, so logging setup and the Maestro connection
        /// string are redone each time.
        /// </summary>
        public ServiceSynchro()
        {
            // Logging must be configured before the NTLog instance is created, which is why
            // Configure comes first.
            NTLog.Configure(Properties.Settings.Default.Setting);
            this.log = new NTLog("5netSynchroServer");

            // The business layer is given the same logger so its messages go to the same log.
            this.C_BusinessLayerWS = new clBusinessLayerWS(this.log);

            // The encrypted CsMaestro setting is decrypted here and stored in a static property,
            // so every construction overwrites the value shared by all instances.
            Encryption maestroEncryption = new Encryption();

            // Setting connexion string on Maestro Server
            DataManagerMaestro.ConnectionStringMaestro = maestroEncryption.Decrypt(Properties.Settings.Default.CsMaestro);
        }

        /// <summary>
        /// il faut recuperer les connexion string et eviter d'utiliser le recuperation dans app.config depuis wcflib
        /// </summary>
        /// <param name="s_connexionCentrale">connexion string recue du local</param>
        public void init_setConnexionCentrale(string s_connexionCentrale)
        {
            // Only the logging calls and the field assignment are guarded; a null string is stored
            // as is without error.
            try
            {
                log.TraceMethod();
                this.log.Debug("Connexion chain received from local.");

                this.connexionCentrale = s_connexionCentrale;

            }
            catch (Exception exp)
            {
                this.log.Fatal("Error trying to set connexion string: " + exp.Message);
                this.log.TraceException(exp);
            }
        }

        /// <summary>
        /// Authenticates the shop and returns its central record with a token in loj_Token, or null
        /// when the shop is not recognised or any step throws.
        /// </summary>
        public TB_CentralShop init_GetShop(int p_CodeShop, string Apikey)
        {
            TB_CentralShop newShop;

            try
            {
                log.TraceMethod();
                this.log.Debug("*** SHOP IN PROGRESS *** : " + p_CodeShop.ToString());
                // Only reports whether a key arrived, so the key itself is never written to the
                // log.
                this.log.Debug("*** Apikey *** : " + (string.IsNullOrEmpty(Apikey) ? "missing" : "received"));

                Token newToken = new Token();
                // The shop code is passed as a string. A null result means authentication failed;
                // a non-null one carries both the token and the central connection string.
                DataShop roTokenReceived = newToken.CreateJwt(p_CodeShop.ToString(), Apikey);

                // AUTHENTIFICATION SUCCESS - WE GET THE CE AND CREATE THE CONNEXION STRING
                if (roTokenReceived != null)
                {
                    // A new data manager is pointed at the connection string that came back with
                    // the token, not at any stored field.
                    C_DataManagerCentral = new clDataManagerCentral();
                    C_DataManagerCentral.setConnexionString(roTokenReceived.connexionCentrale, log);

                    log.Debug("*** connexionCentrale *** : set");
                    // If getShop returns null, the token assignment below throws, and the catch
                    // turns that into a null return logged as a central DB failure.
                    newShop = C_DataManagerCentral.getShop(p_CodeShop, log);

                    // ADD TOKEN TO THE DATASHOP
                    newShop.loj_Token = roTokenReceived.token;
                    return newShop;

                }
                else
                {
                    // Unrecognised shops get null, the same value as an exception, so a caller
                    // cannot tell the two cases apart from the return value.
                    log.Fatal("MAGASIN NON RECONNU");
                    return null;
                }
            }
            catch (Exception exp)
            {
                // Every exception, including a failed token request, ends here and yields null.
                log.Fatal("Connection with the central DB failed" + exp.Message);
                log.TraceException(exp);
                return null;
            }
        }

        /// <summary>
        /// Returns the SQL script list for the shop and country from central; null means no list or
        /// an error.
        /// </summary>
        public List<TB_ScriptSQL> up_GetScriptList(int p_CodeShop, int p_CountryCode)
        {
            try
            {
                log.TraceMethod();
                // The cast reads the IdentificationShop entry; if it is missing or of another
                // type, the exception is caught below and null is returned.
                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];

                this.C_DataManagerCentral = new clDataManagerCentral();
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                List<TB_ScriptSQL> ListScripts = this.C_DataManagerCentral.getScriptList(p_CodeShop, p_CountryCode);
                // A null list from the data manager is passed on as null; an empty list is logged
                // with count 0 and returned.
                if (ListScripts != null)
                {
                    this.log.Info("Number of scripts to execute: '" + ListScripts.Count().ToString() + "'.");
                    return ListScripts;
                }
                else return null;

            }
            catch (Exception exp)
            {
                // The catch message names init_GetScriptList although the method is
                // up_GetScriptList, so search the log for that text.
                this.log.TraceMethod();
                this.log.Error("Error in init_GetScriptList: " + exp.Message);
                this.log.TraceException(exp);
                return null;
            }
        }

        /// <summary>
        /// Returns tickets to synchronise for the shop and country, or null on any error.
        /// </summary>
        public List<TB_TicketToSynchro> init_GetTicketList(int p_CodeShop, int p_CountryCode)
        {
            try
            {
                log.TraceMethod();
                this.C_DataManagerCentral = new clDataManagerCentral();

                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);
                List<TB_TicketToSynchro> ListTicket = this.C_DataManagerCentral.getTicketListFromTbSynchro(p_CodeShop, p_CountryCode);
                // There is no null check, so a null list makes Count() throw; the catch then logs
                // it as fatal and returns null.
                this.log.Info("Number of tickets : '" + ListTicket.Count().ToString() + "' in ExecutaCommandoTicket.");
                return ListTicket;
            }
            catch (Exception exp)
            {
                log.TraceException(exp);
                this.log.Fatal("Error in init_GetTicketList : " + exp.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends one local ticket through the business layer, which converts it and updates or
        /// inserts it in central; true only when that reports success.
        /// </summary>
        public bool Up_LocalTicket_WCF(_5NetSynchroData.Ticket p_TicketLocal)
        {
            try
            {
                log.TraceMethod();

                this.C_DataManagerCentral = new clDataManagerCentral();
                
                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];

                // The data manager is configured, but the conversion call below receives the
                // connection string directly and does the write itself.
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                if (this.C_BusinessLayerWS.convertToTicketCentral_UpdateAndInsert(p_TicketLocal, idShop.connexionCentrale))
                {
                    // The ticket number is read for logging; the same read in the failure branch
                    // needs p_TicketLocal to be non-null.
                    this.log.Info("Received ticket N° '" + p_TicketLocal.tck_Numero.ToString() + "' SUCCESS");
                    return true;
                }
                else
                {
                    this.log.Error("Receiving of ticket N° '" + p_TicketLocal.tck_Numero.ToString() + "' FAILED");
                    return false;
                }
            }
            catch (Exception exp)
            {
                this.log.Fatal("Error in Up_LocalTicket_WCF : " + exp.Message);
                this.log.TraceException(exp);
                return false;
            }
        }

        /// <summary>
        /// Converts local operators and inserts or updates them in central; true when at least one
        /// comes back updated.
        /// </summary>
        public bool Up_LocalOperators_WCF(List<_5NetSynchroData.Operador> p_OperatorLocal)
        {
            try
            {
                log.TraceMethod();

                this.C_DataManagerCentral = new clDataManagerCentral();

                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                // Conversion and write are one nested call, so an exception from either lands in
                // the same catch.
                List<OperadorLoja_Local> updatedOperators = this.C_DataManagerCentral.up_ExecuteInsertUpdateOperators(C_BusinessLayerWS.Up_ConvertOperators(p_OperatorLocal));
                if (updatedOperators != null && updatedOperators.Count > 0)
                {
                    log.Info("Success for: '" + updatedOperators.Count + "' Operators in central.");
                    return true;
                }
                else
                {
                    // Null and empty results both count as failure; for example, sending 4
                    // operators and getting an empty list back logs "Received: '4'" and returns
                    // false.
                    log.Fatal("Received: '" + p_OperatorLocal.Count + "' and none where updated.");
                    return false;
                }
            }
            catch (Exception exp)
            {
                log.Fatal("Error in Up_LocalOperators_WCF : " + exp.Message);
                log.TraceException(exp);
                return false;
            }
        }

        /// <summary>
        /// Converts ticket headers with the generic converter, writes them as Ticket rows, and
        /// returns the rows central reports as inserted or updated.
        /// </summary>
        public List<Ticket> Up_LocalTicketHeaders_WCF(List<_5NetSynchroData.Ticket> p_TicketHeaders)
        {
            try
            {
                log.TraceMethod();

                this.C_DataManagerCentral = new clDataManagerCentral();

                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                // A null or empty input stops here with an error log and null, before any
                // conversion runs.
                if (p_TicketHeaders != null && p_TicketHeaders.Count > 0)
                {
                    log.Info("Received '" + p_TicketHeaders.Count + "' Ticket headers to update.");

                    // The generic converter is called statically and returns untyped objects; the
                    // generic write call below fixes the target type as Ticket.
                    List<object> ConvertTicketTable = clBusinessLayerWS.Up_genericConvertTables(p_TicketHeaders);
                    
                    // CONVERT LÀ  TABLE

                    if (ConvertTicketTable != null && ConvertTicketTable.Count > 0)
                    {
                        log.Info("Converted '" + ConvertTicketTable.Count + "' Ticket header to central type.");
                        // The second argument is null here, as in most generic writes in this
                        // class; only Up_ClienteCleanWay_WCF passes a name.
                        List<Ticket> insertedTicketHeader = this.C_DataManagerCentral.Up_InsertUpdateGenericTable<Ticket>(ConvertTicketTable, null);
                        if (insertedTicketHeader != null && insertedTicketHeader.Count > 0)
                        {
                            // Logs partial success as well, e.g. 7 of 10 headers gives "'7' /
                            // '10'", and still returns the 7.
                            log.Info("Succesfully inserted '" + insertedTicketHeader.Count + "' / '" + p_TicketHeaders.Count + "' Tickets-Headers.");
                            return insertedTicketHeader;
                        }
                        else
                        {
                            log.Error("Error while inserting '" + p_TicketHeaders.Count + "' Ticket Headers");
                            return null;
                        }
                    }
                    else
                    {
                        log.Error("Converting error");
                        return null;
                    }

                }
                else
                {
                    this.log.Error("Error receiving tickets headers.");
                    return null;
                }

            }
            catch (Exception exp)
            {
                // This catch logs only the trace, with no fatal or error line, and returns null.
                log.TraceException(exp);
                return null;
            }
        }

        /// <summary>
        /// Updates the central shop information through the business layer, using the connection
        /// string from the message; no data manager is created here.
        /// </summary>
        public bool Up_LocalShop(_5NetSynchroData.clActualizationShopInfos p_ShopInfos, int p_CodeShop)
        {
            try
            {
                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];

                // A null p_ShopInfos only skips this log line; it is still passed to
                // up_UpdateShopInfo, whose result decides the return value.
                if(p_ShopInfos != null)
                    log.Info("Received informations to update shop (updating info from local shop n° '" + p_CodeShop + "' )");

                // TraceMethod is not called in this method, unlike most others.
                bool updatedShopInfos = this.C_BusinessLayerWS.up_UpdateShopInfo(p_ShopInfos, p_CodeShop, idShop.connexionCentrale);

                if (updatedShopInfos)
                {
                    log.Info("Info Shop succesfully updated!");
                    return true;
                }
                else
                {
                    log.Error("Info Shop not updated");
                    return false;
                }

            }
            catch (Exception exp)
            {
                log.Fatal("Error in Up_LocalShop: " + exp.Message);
                log.TraceException(exp);
                return false;
            }
        }

        /// <summary>
        /// Converts TicketPeca rows and writes them to central, returning the rows central reports
        /// as written.
        /// </summary>
        public List<TicketPeca> Up_TicketPeca_WCF(List<_5NetSynchroData.TicketPeca> p_ListTicketPeca)
        {
            try
            {
                log.TraceMethod();
                this.C_DataManagerCentral = new clDataManagerCentral();

                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                if (p_ListTicketPeca != null && p_ListTicketPeca.Count > 0)
                {                    
                    this.log.Debug("Received: '" + p_ListTicketPeca.Count().ToString() + "' TicketPeca");

                    // The conversion result goes straight into the write call; an exception in
                    // either is caught and logged at error level.
                    List<TicketPeca> updatedTicketPeca = this.C_DataManagerCentral.up_New_ExecuteUpdate_TicketPeca(this.C_BusinessLayerWS.Up_ConvertTicketPeca(p_ListTicketPeca));

                    if (updatedTicketPeca != null && updatedTicketPeca.Count > 0)
                    {
                        // Reports written versus received, e.g. 5 received and 3 returned logs
                        // "'3' / '5'", and the 3 are returned.
                        this.log.Info("Success for: '" + updatedTicketPeca.Count + "' / '" + p_ListTicketPeca.Count + "' TicketPeca in central.");
                        // RENVOIE LA LISTE DES OBJETS INSERÉS
                        return updatedTicketPeca;
                    }
                    else
                    {
                        this.log.Fatal("Received: '" + p_ListTicketPeca.Count + "' and none where updated.");
                        return null;
                    }
                }
                else
                {
                    // Null and empty input both end here with null, the same value as a failed
                    // write.
                    this.log.TraceMethod();
                    this.log.Debug("No TicketPeca received");
                    return null;
                }
            }
            catch (Exception exp)
            {
                this.log.Error(exp.Message);
                this.log.TraceException(exp);
                return null;
            }
        }

        /// <summary>
        /// Same flow as Up_TicketPeca_WCF, for TicketPecaServico rows.
        /// </summary>
        public List<TicketPecaServico> Up_TicketPecaServico_WCF(List<_5NetSynchroData.TicketPecaServico> p_ListTicketPecaServico)
        {
            try
            {
                log.TraceMethod();
                this.C_DataManagerCentral = new clDataManagerCentral();

                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                if (p_ListTicketPecaServico != null && p_ListTicketPecaServico.Count > 0)
                {
                    this.log.Debug("Received: '" + p_ListTicketPecaServico.Count().ToString() + "' TicketPecaServico");

                    // The write returns central-typed rows; null or empty is logged as fatal and
                    // turned into null.
                    List<TicketPecaServico> updatedTicketPecaServico = this.C_DataManagerCentral.up_New_ExecuteUpdate_TicketPecaServico(this.C_BusinessLayerWS.Up_ConvertTicketPecaServico(p_ListTicketPecaServico));

                    if (updatedTicketPecaServico != null && updatedTicketPecaServico.Count > 0)
                    {
                        this.log.Info("Success for: '" + updatedTicketPecaServico.Count + "' / '" + p_ListTicketPecaServico.Count + "' TicketPecaServico in central.");
                        // RENVOIE LA LISTE DES OBJETS INSERÉS
                        return updatedTicketPecaServico;
                    }
                    else
                    {
                        this.log.Fatal("Received: '" + p_ListTicketPecaServico.Count + "' and none where updated.");
                        return null;
                    }
                }
                else
                {
                    this.log.TraceMethod();
                    this.log.Debug("No TicketPecaServico received");
                    return null;
                }
            }
            catch (Exception exp)
            {
                this.log.Error(exp.Message);
                this.log.TraceException(exp);
                return null;
            }
        }

        /// <summary>
        /// Converts cash-flow rows and writes them to central, returning what central reports as
        /// written.
        /// </summary>
        public List<FluxoCaixa> Up_FluxoCaica_WCF(List<_5NetSynchroData.FluxoCaixa> p_ListFluxoCaica)
        {
            this.log.TraceMethod();
            this.C_DataManagerCentral = new clDataManagerCentral();

            // Reading the message property and setting the connection string run before the try,
            // so an exception here reaches the WCF caller instead of becoming a null return.
            var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

            try
            {

                if (p_ListFluxoCaica != null && p_ListFluxoCaica.Count > 0)
                {
                    log.Debug("Received: '" + p_ListFluxoCaica.Count().ToString() + "' FluxoCaica");

                    // Conversion is done in a separate step so its result can be passed to the
                    // write call on the next line.
                    List<FluxoCaixa> convertedFluxoCaixa = this.C_BusinessLayerWS.Up_ConvertFluxoCaica(p_ListFluxoCaica);

                    List<FluxoCaixa> updatedFluxoCaixa = this.C_DataManagerCentral.up_New_ExecuteUpdateFluxoCaixa(convertedFluxoCaixa);

                    if (updatedFluxoCaixa != null && updatedFluxoCaixa.Count > 0)
                    {
                        this.log.Info("Success for: '" + updatedFluxoCaixa.Count + "' / '" + p_ListFluxoCaica.Count + "' FluxoCaica in central.");
                        // RENVOIE LA LISTE DES OBJETS INSERÉS
                        return updatedFluxoCaixa;
                    }
                    else
                    {
                        this.log.Fatal("Received: '" + p_ListFluxoCaica.Count + "' and none where updated");
                        // Unlike the sibling methods, this branch returns the write result as is,
                        // so the caller may receive an empty list rather than null.
                        return updatedFluxoCaixa;
                    }
                }
                else
                {
                    log.Debug("No FluxoCaica received");
                    return null;
                }
            }
            catch (Exception exp)
            {
                // The catch logs the trace and exception but no message line, then returns null.
                this.log.TraceMethod();
                this.log.TraceException(exp);
                return null;
            }
        }

        /// <summary>
        /// Converts and writes clients to central; returns the written clients, or null when none
        /// are written or the input is empty.
        /// </summary>
        public List<Cliente> Up_Client_WCF(List<_5NetSynchroData.Cliente> p_UpCLI)
        {
            this.log.TraceMethod();
            this.C_DataManagerCentral = new clDataManagerCentral();

            // This setup, and the conversion and write further down, run outside any try, so their
            // exceptions reach the WCF caller.
            var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

            if (p_UpCLI != null && p_UpCLI.Count > 0)
            {
                // With exactly one client the log shows its cli_Codigo; for more, only the count
                // is logged.
                if (p_UpCLI.Count == 1)
                {
                    this.log.Debug("Received Cliente N° " + p_UpCLI.FirstOrDefault().cli_Codigo.ToString() + " for updating with Ticket.");
                }
                else
                {
                    this.log.Debug("Received: '" + p_UpCLI.Count().ToString() + "' Cliente.");
                }

                // The conversion and database call run before the try below, which therefore only
                // guards the null and count checks.
                List<Cliente> updatedClient = this.C_DataManagerCentral.up_ExecuteInsertUpdateClient(this.C_BusinessLayerWS.Up_ConvertClient(p_UpCLI));
                
                try
                {
                    if (updatedClient != null && updatedClient.Count > 0)
                    {
                        return updatedClient;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    this.log.Fatal("Error in Up_Client_WCF" + exp.Message);
                    this.log.TraceMethod();
                    this.log.TraceException(exp);
                    return null;
                }
            }
            else
            {
                log.Info("No Cliente received");
                return null;
            }
        }

        /// <summary>
        /// Converts price-table service item rows and writes them to central; returns the written
        /// rows or null.
        /// </summary>
        public List<TabelaPrecoServicoPacoteItemCartaoExtrato> Up_ItemService_WCF(List<_5NetSynchroData.TabelaPrecoServicoPacoteItemCartaoExtrato> p_UpPCE)
        {
            this.log.TraceMethod();
            this.C_DataManagerCentral = new clDataManagerCentral();

            var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

            if (p_UpPCE != null && p_UpPCE.Count > 0)
            {
                this.log.Info("Received: '" + p_UpPCE.Count.ToString() + "' TabelaPrecoServicoPacoteItemCartaoExtrato");

                try
                {
                    // Here the conversion and write are inside the try, so their exceptions are
                    // logged and become null; the setup above is not protected.
                    List<TabelaPrecoServicoPacoteItemCartaoExtrato> updatedItemService = this.C_DataManagerCentral.up_ExecuteUpdateServicoItem(this.C_BusinessLayerWS.Up_ConvertItemService(p_UpPCE));

                    if (updatedItemService != null && updatedItemService.Count > 0)
                    {
                        // RENVOIE LA LISTE DES OBJETS INSERÉS
                        return updatedItemService;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    this.log.Fatal(exp.Message);
                    this.log.TraceException(exp);
                    return null;
                }
            }
            else
            {
                this.log.Info("No TabelaPrecoServicoPacoteItemCartaoExtrato received");
                return null;
            }
        }

        /// <summary>
        /// Converts B2B employee rows and writes them to central, returning the written rows or
        /// null.
        /// </summary>
        public List<B2BFuncionario> Up_B2B_WCF(List<_5NetSynchroData.B2BFuncionario> p_UpBFU)
        {
            this.log.TraceMethod();
            this.C_DataManagerCentral = new clDataManagerCentral();

            var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

            if (p_UpBFU != null && p_UpBFU.Count > 0)
            {
                this.log.Info("Received: '" + p_UpBFU.Count.ToString() + "' B2BFunctionnario");
                try
                {
                    // Null or empty results from the write fall through to null with no log line.
                    List<B2BFuncionario> updatedB2BFuncionario = this.C_DataManagerCentral.up_ExecuteUpdateB2B(this.C_BusinessLayerWS.Up_ConvertB2B(p_UpBFU));

                    if (updatedB2BFuncionario != null && updatedB2BFuncionario.Count > 0)
                    {
                        // RENVOIE LA LISTE DES OBJETS INSERÉS
                        return updatedB2BFuncionario;

                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    this.log.TraceMethod();
                    this.log.TraceException(exp);
                    this.log.Fatal("Error in Up_B2B_WCF" + exp.Message);
                    return null;
                }
            }
            else
            {
                this.log.Info("No B2BFunctionnario received");
                return null;
            }
        }

        /// <summary>
        /// Converts tracking lots and writes them to central; the local shop code is passed on to
        /// the write call alongside the rows.
        /// </summary>
        public List<Lot> Up_Tracking_WCF(List<_5NetSynchroData.Lot> p_Lot, int p_CodigoLojaLocal)
        {
            this.log.TraceMethod();
            this.C_DataManagerCentral = new clDataManagerCentral();
            var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

            if (p_Lot != null && p_Lot.Count > 0)
            {
                this.log.Info("Received '" + p_Lot.Count.ToString() + "' Tracking");

                try
                {
                    // p_CodigoLojaLocal goes only to the data manager; the conversion does not
                    // receive it.
                    List<Lot> updatedLot = this.C_DataManagerCentral.up_ExecuteUpdateTracking(C_BusinessLayerWS.Up_ConvertTracking(p_Lot), p_CodigoLojaLocal);

                    if (updatedLot != null && updatedLot.Count > 0)
                    {
                        // RENVOIE LA LISTE DES OBJETS INSERÉS
                        return updatedLot;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    this.log.TraceMethod();
                    this.log.TraceException(exp);
                    this.log.Fatal("Error in Up_Tracking_WCF" + exp.Message);
                    return null;
                }
            }
            else
            {
                this.log.Info("No tracking received");
                return null;
            }
        }

        /// <summary>
        /// Converts client history rows with the generic converter and writes them as
        /// ClienteHistorico.
        /// </summary>
        public List<ClienteHistorico> Up_ClientHistory_WCF(IList<_5NetSynchroData.ClienteHistorico> p_Table)
        {
            // The input is checked before any setup, so an empty table creates no data manager and
            // reads no message property.
            if (p_Table != null && p_Table.Count > 0)
            {
                this.C_DataManagerCentral = new clDataManagerCentral();

                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                this.log.Info("Received '" + p_Table.Count.ToString() + "' ClienteHistorico");

                try
                {
                    // CONVERSION de la data table
                    List<object> converted_ClientHistoric = clBusinessLayerWS.Up_genericConvertTables(p_Table);
                        
                    // The generic write is typed as ClienteHistorico and gets no name argument.
                    List<ClienteHistorico> updatedClientHistoric = this.C_DataManagerCentral.Up_InsertUpdateGenericTable<ClienteHistorico>(converted_ClientHistoric, null);

                    if (updatedClientHistoric != null && updatedClientHistoric.Count > 0)
                    {
                        // RENVOIE LA LISTE DES OBJETS INSERÉS
                        return updatedClientHistoric;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    this.log.TraceMethod();
                    this.log.TraceException(exp);
                    this.log.Fatal("Error in Up_ClientHistory_WCF" + exp.Message);
                    return null;
                }
            }
            else
            {
                this.log.Info("No ClienteHistorico received");
                return null;
            }
        }

        /// <summary>
        /// Writes client payment history through the generic path and reports success as a bool
        /// instead of returning rows.
        /// </summary>
        public bool Up_ClientHistoryPago_WCF(IList<_5NetSynchroData.ClienteHistoricoPago> p_Table)
        {
            this.log.TraceMethod();

            if (p_Table != null && p_Table.Count > 0)
            {
                try
                {
                    this.C_DataManagerCentral = new clDataManagerCentral();

                    var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                    this.log.Info("Received: '" + p_Table.Count.ToString() + "' ClienteHistoricoPago");

                    List<object> converted_ClientHistoricPago = clBusinessLayerWS.Up_genericConvertTables(p_Table);

                    List<ClienteHistoricoPago> updatedClientHistoricPago = this.C_DataManagerCentral.Up_InsertUpdateGenericTable<ClienteHistoricoPago>(converted_ClientHistoricPago, null);

                    // True only when at least one row comes back; for example, 3 sent and 0
                    // written returns false.
                    return updatedClientHistoricPago != null && updatedClientHistoricPago.Count > 0;
                }
                catch (Exception exp)
                {
                    this.log.TraceException(exp);
                    this.log.Fatal("Error in Up_ClientHistoryPago_WCF" + exp.Message);
                    return false;
                }
            }
            else
            {
                // Null or empty input returns false without any log line.
                return false;
            }
        }

        /// <summary>
        /// Some queries and services uses datetime parameters between. Example: searching tickets between "today 00:00:00" to '"today 23:59"
        /// Those extreme dates are calculated in a very compact way and have the potential to generate an error
        /// this service calculates the max date received from the Central DB and align it in the C# in the correct way and send it back to the POS Application.
        /// </summary>
        /// <param name="p_CodeShop">Code shop</param>
        /// <param name="p_TableName"></param>
        /// <returns></returns>
        public DateTime Up_GetUltimateDateFromCentral_WCF(int p_CodeShop, string p_TableName)
        {
            // Returns the latest date central holds for the given table and shop, used by the
            // local side to align its date ranges.
            this.log.TraceMethod();

            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();

                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);
                
                // The table name is passed unchanged to the data manager, which chooses the query.
                return this.C_DataManagerCentral.selectDateGeneric(p_CodeShop, p_TableName);
            }
            catch (Exception exp)
            {
                this.log.TraceMethod();
                this.log.TraceException(exp);
                this.log.Fatal("Error in Up_GetUltimateDateFromCentral_WCF: " + exp.Message);
                // On error the caller gets DateTime.MinValue and must treat it as "no date".
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the highest code central holds for the given table and shop, or 0 on any error.
        /// </summary>
        public int Up_GetUltimateCode_WCF(int p_CodeShop, string p_TableName)
        {
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();

                var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                // Setup and query are both inside the try, so a missing message property also
                // yields 0.
                return this.C_DataManagerCentral.Up_GetUltimateCode(p_CodeShop, p_TableName);
            }
            catch (Exception exp)
            {
                this.log.TraceMethod();
                this.log.TraceException(exp);
                this.log.Fatal("Error in Up_GetUltimateCode_WCF" + exp.Message);
                return 0;
            }
        }

        /// <summary>
        /// Writes IndicadorHeterogeneoIndividual rows through the generic path and returns whatever
        /// the write returns.
        /// </summary>
        public List<IndicadorHeterogeneoIndividual> Up_IndicadorHeterogeno_WCF(IList<_5NetSynchroData.IndicadorHeterogeneoIndividual> p_table)
        {
            if (p_table != null && p_table.Count > 0)
            {
                try
                {
                    this.C_DataManagerCentral = new clDataManagerCentral();

                    var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                    this.log.Info("Received: '" + p_table.Count.ToString() + "' IndicadorHeterogeneoIndividual");

                    List<object> convertedTable = clBusinessLayerWS.Up_genericConvertTables(p_table);

                    List<IndicadorHeterogeneoIndividual> updatedIndicadorHeterogeno = this.C_DataManagerCentral.Up_InsertUpdateGenericTable<IndicadorHeterogeneoIndividual>(convertedTable, null);

                    // There is no count check here, so an empty list from the write reaches the
                    // caller as an empty list, not null.
                    return updatedIndicadorHeterogeno;
                }
                catch (Exception exp)
                {
                    this.log.TraceMethod();
                    this.log.TraceException(exp);
                    this.log.Fatal("Fatal error in Up_IndicadorHeterogeno: " + exp.Message);
                    return null;
                }
            }
            else
            {
                this.log.Info("No IndicadorHeterogeneoIndividual received");
                return null;
            }
        }

        /// <summary>
        /// Writes operator entry, exit and closing rows through the generic path; the input count
        /// is logged before setup.
        /// </summary>
        public List<OperadorEntradaSaidaFechamento> Up_Operador_WCF(IList<_5NetSynchroData.OperadorEntradaSaidaFechamento> p_table)
        {
            if (p_table != null && p_table.Count() > 0)
            {
                this.log.Info("Received: " + p_table.Count() + " OperadorEntradaSaidaFechamento");

                try
                {

                    this.C_DataManagerCentral = new clDataManagerCentral();

                    var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                    this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                    List<object> convertedTables = clBusinessLayerWS.Up_genericConvertTables(p_table);
                    // Logs the converted count next to the received one, so a mismatch between the
                    // two shows up in the log.
                    this.log.Info("convertedtables: " + convertedTables.Count() + " OperadorEntradaSaidaFechamento");

                    // The result is returned unchecked, so null and empty results reach the caller
                    // as they are.
                    List<OperadorEntradaSaidaFechamento> updatedOperadorEntradaSaida = this.C_DataManagerCentral.Up_InsertUpdateGenericTable<OperadorEntradaSaidaFechamento>(convertedTables, null);

                    return updatedOperadorEntradaSaida;
                }
                catch (Exception exp)
                {
                    this.log.TraceException(exp);
                    this.log.Fatal("Error in Up_Operador_WCF" + exp.Message);
                    return null;
                }
            }
            else
            {
                this.log.Info("No OperadorEntradaSaidaFechamento received");
                return null;
            }
        }

        /// <summary>
        /// Writes clients through the generic path with the name "Cliente_CleanWay", the only
        /// generic write in this class that passes a name.
        /// </summary>
        public List<Cliente> Up_ClienteCleanWay_WCF(IList<_5NetSynchroData.Cliente> p_table)
        {
            this.log.TraceMethod();

            if (p_table != null && p_table.Count > 0)
            {
                try
                {
                    this.C_DataManagerCentral = new clDataManagerCentral();
                    var idShop = (IdentificationShop)OperationContext.Current.IncomingMessageProperties["IdentificationShop"];

                    this.C_DataManagerCentral.setConnexionString(idShop.connexionCentrale, this.log);

                    List<object> convertedTables = clBusinessLayerWS.Up_genericConvertTables(p_table);

                    // The second argument is the only difference from a plain Cliente generic
                    // write; its meaning is decided inside Up_InsertUpdateGenericTable.
                    List<Cliente> updatedCleanWay = this.C_DataManagerCentral.Up_InsertUpdateGenericTable<Cliente>(convertedTables, "Cliente_CleanWay");
                    return updatedCleanWay;
                }
                catch (Exception exp)
                {
                    this.log.Fatal("Fatal Error in Up_ClienteCleanWay_WCF" + exp.Message);
                    this.log.TraceException(exp);
                    return null;
                }
            }
            else
            {
                // Empty or null input is logged at error level here, while most sibling methods
                // log the same case as info.
                this.log.Error("No cliente received");
                return null;
            }
        }
    }
}
