/*
 * Implements the catalogue part of the ISynchro WCF service. One upload method applies cancelled
 * ticket services to the central database. The download methods return shop-specific reference
 * data such as settings, services, articles, equipment, printers, users and reason lists. Every
 * method begins the same way: it replaces the shared C_DataManagerCentral field with a new
 * clDataManagerCentral, reads the IdentificationShop object from the incoming message properties,
 * and sets its connexionCentrale on the data manager before any query. Exceptions never reach the
 * client: they are traced and turned into null for list methods or false for boolean ones.
 * Down_GetCustomizacaoByShop alone adds its own logic, hiding a fixed set of settings and
 * overwriting VAT percentage settings from the shop's country and province.
 */
using _5NetSynchroData;
using _5NetSynchroDataCentral;
using _5NetSynchroDataCentral.Models;
using _5netAPILibrary;
using _5NetUtil;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace WcfSynchro
{
    public partial class ServiceSynchro : ISynchro
    {
        /// <summary>
        /// Maj des services annulés des tickets
        /// </summary>
        /// <param name="p_table"></param>
        /// <returns></returns>

        public List<_5NetSynchroDataCentral.TicketPecaServico> Up_UpdateTicketServicesCanceled_WCF(IList<_5NetSynchroData.TicketUpdated> p_table)
        {
            log.TraceMethod();
            try
            {
                // A null or empty batch is rejected before any connection work, so the
                // OperationContext lookup only runs when there is something to update. The caller
                // gets null here, the same value it gets on failure.
                if (p_table != null && p_table.Count > 0)
                {
                    // The new data manager replaces the shared field on every call, so no
                    // connection string carries over from an earlier request. Its connection is
                    // set two lines below, before the update runs.
                    C_DataManagerCentral = new clDataManagerCentral();
                    // The shop identity travels as a custom property of the incoming message. If
                    // the property is absent or is not an IdentificationShop, either this lookup
                    // or the connexionCentrale read below throws. The catch block then turns that
                    // into a null result.
                    IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                    C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                    log.Info("Received '" + p_table.Count.ToString() + "' UpdateTicketServicesCanceled.");

                    // The rows arrive as _5NetSynchroData.TicketUpdated. Up_genericConvertTables
                    // produces the table form that the central update method takes.
                    var convertedTable = clBusinessLayerWS.Up_genericConvertTables(p_table);

                    // The list produced by the central update is sent back to the client as it is,
                    // with no further filtering.
                    var up_ExecuteUpdateTicket = C_DataManagerCentral.up_ExecuteUpdateServicesCanceled_Ticket(convertedTable);

                    return up_ExecuteUpdateTicket;

                }
                else
                {
                    // A missing or empty batch is logged at error level and answered with null,
                    // without opening any connection.
                    log.Error("No UpdateTicketServicesCanceled received");

                    return null;
                }
            }
            catch (Exception e)
            {
                // Failures in the context lookup, conversion or update all end here. By the return
                // value alone, a failed update looks the same as an empty batch.
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des Tof_Update filtré sur le shop client
        /// </summary>
        /// <returns></returns>
        public List<TofUpdate> Down_getTofUpdate(int p_codeShop)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Filtering by shop happens inside getTofUpdate, and p_codeShop is forwarded
                // unchanged. The list is returned exactly as the data manager builds it.
                var returnTable = C_DataManagerCentral.getTofUpdate(p_codeShop, log);
                return returnTable;
            }
            catch (Exception e)
            {
                // Errors yield null rather than an empty list, so callers must check for null
                // before iterating.
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des remessa_update filtré sur le shop client
        /// </summary>
        /// <returns></returns>
        public List<SincronizacaoLoja> Down_GetUpdateSincronizacaoLoja(int p_codeShop)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // getSincronizacaoLoja selects the synchronisation rows for the given shop.
                // Down_DeleteSincronizacaoLoja further down works on the same shop's
                // synchronisation data through DeleteSincronizacaoLoja.
                var returnTable = C_DataManagerCentral.getSincronizacaoLoja(p_codeShop, log);
                return returnTable;
            }
            catch (Exception e)
            {
                // Any exception, including a missing IdentificationShop property, is traced and
                // answered with null.
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Customization Loja	Windows (PC)	WS synchro	Down: GetCustomizacao
        /// </summary>
        /// <returns></returns>
        public List<Customizacao> Down_GetCustomizacao()
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                return null;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Customization Loja	Windows (PC)	WS synchro	Down: GetCustomizacaoByShop
        /// </summary>
        /// <returns></returns>
        public List<Customizacao> Down_GetCustomizacaoByShop(int p_codeShop)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // getCustomizacao takes the log before the shop code. The Where clause drops every
                // setting whose cst_Campo equals one of the listed names. String != in C# is an
                // ordinal, case-sensitive comparison, so a name that differs only in case is still
                // sent. ToList materialises the result once, so the VAT edits below change the
                // very objects that are returned.
                List<_5NetSynchroDataCentral.Customizacao> returnTable = C_DataManagerCentral.getCustomizacao(log, p_codeShop)
                    .Where(c => c.cst_Campo != "DataValidade"
                            && c.cst_Campo != "TipoVersao"
                            && c.cst_Campo != "VersaoAtendimento"

                            // sao campos que nao devem ser remetidos para o banco do tablet.
                            && c.cst_Campo != "DataLimiteRemessaDadosMatriz"
                            && c.cst_Campo != "PrazoRemessaEstourou"
                            && c.cst_Campo != "NaoRecebeInformacoesBancoDadosCentral"
                            && c.cst_Campo != "PossuiFaturamentoDiretoParaClientes"
                            && c.cst_Campo != "NaoPermiteNovosLancamentosVendas"
                            && c.cst_Campo != "TabelasPrecoIdenticaCentral"
                            && c.cst_Campo != "TipoSincronizacaoDadosCompletos"
                            && c.cst_Campo != "TabelasPrecoSincronizaSomentePrimeiraCarga"
                            && c.cst_Campo != "RecepcaoPecasComTouchScreen"
                            && c.cst_Campo != "PossuiGrupoDeAcessoRemoto"
                            && c.cst_Campo != "TipoCadastramento"
                            && c.cst_Campo != "CodigoGrupoLojaRemota"
                            && c.cst_Campo != "LojaAjustaPreco"
                            && c.cst_Campo != "NaoPermiteNovosLancamentosVendas"
                            && c.cst_Campo != "TabelasPrecoIdenticaCentral"
                            && c.cst_Campo != "TabelasPrecoSincronizaSomentePrimeiraCarga"
                            && c.cst_Campo != "SMSUsuario"
                            && c.cst_Campo != "SMSSenha"
                            && c.cst_Campo != "SMSMensagem"
                            && c.cst_Campo != "SMSAtivaProcessoAutomaticoEnvioDisponibilizacaoPeca"
                            && c.cst_Campo != "NomeEquipamentoSincroniza"
                            && c.cst_Campo != "PrazoEstourou"
                            && c.cst_Campo != "CertifINFOCERT"
                            && c.cst_Campo != "UseNF525"
                            && c.cst_Campo != "APIKeyAccessToken").ToList();
                // The shop record decides whether VAT overrides apply. If getInfoShop returns
                // null, reading loj_ProvinceID throws, and the method returns null instead of the
                // filtered settings.
                Loja shop = C_DataManagerCentral.getInfoShop(p_codeShop, log);
                // Shops without a province keep their VAT settings exactly as stored, and the list
                // is returned after filtering only.
                if (shop.loj_ProvinceID.HasValue)
                {
                    // The data context is built with its parameterless constructor, so it does not
                    // receive the connexionCentrale value given to the data manager. The using
                    // block disposes it once the VAT values have been copied into the settings.
                    using (_5NetSynchroDataCentral.DataShopsCentralDataContext db = new _5NetSynchroDataCentral.DataShopsCentralDataContext())
                    {
                        // First throws when no Unidade row has uni_Codigo equal to the shop code;
                        // the catch then returns null for the whole call. The unit's
                        // uni_CodigoFranquia becomes the country key for every VAT query below.
                        var country = db.Unidade.First(s => s.uni_Codigo == p_codeShop);
                        int icountry = country.uni_CodigoFranquia;
                        // Overrides run only when at least one VAT row exists for this country and
                        // province. Otherwise the settings keep their stored values.
                        if (db.VAT.Where(v => v.vat_IDCountry == icountry && v.vat_IDProvince == shop.loj_ProvinceID.Value).Count() > 0)
                        {

                            // Every VAT type row is visited, but only IDs 1, 2 and 3 map to
                            // settings; any other type ID passes through the loop with no effect.
                            foreach (VATType vatType in db.VATType)
                            {
                                if (vatType.vtt_ID == 1)
                                {
                                    // The setting is looked up by exact name in the already
                                    // filtered list. If it is absent there, nothing is written for
                                    // this type.
                                    var customizing = returnTable.Where(q => q.cst_Campo == "ImpostoSobreServicoPctImpostoVATReduced").FirstOrDefault();
                                    if (customizing != null)
                                    {
                                        // FirstOrDefault takes one VAT row of type 1 for this
                                        // country and province. When none exists, the
                                        // null-conditional chain gives null and ?? stores an empty
                                        // string. For example, with rows for types 1 and 3 but
                                        // none for type 2, Reduced and Diversos receive their
                                        // values while Intermediate is set to empty.
                                        customizing.cst_Conteudo = db.VAT.Where(v => v.vat_IDCountry == icountry && v.vat_IDProvince == shop.loj_ProvinceID.Value && v.vat_IDType == 1).FirstOrDefault()?.vat_Value.ToString() ?? "";
                                    }
                                }

                                if (vatType.vtt_ID == 2)
                                {
                                    // Type 2 fills the intermediate rate setting, using the same
                                    // lookup-then-overwrite steps as type 1.
                                    var customizing = returnTable.Where(q => q.cst_Campo == "ImpostoSobreServicoPctImpostoVATIntermediate").FirstOrDefault();
                                    if (customizing != null)
                                    {
                                        // Same query as for type 1, restricted to vat_IDType 2. A
                                        // missing row empties the setting rather than leaving the
                                        // old value.
                                        customizing.cst_Conteudo = db.VAT.Where(v => v.vat_IDCountry == icountry && v.vat_IDProvince == shop.loj_ProvinceID.Value && v.vat_IDType == 2).FirstOrDefault()?.vat_Value.ToString() ?? "";
                                    }
                                }

                                if (vatType.vtt_ID == 3)
                                {
                                    // Type 3 feeds two settings, one for services and one for
                                    // products. Each is written only when it exists in the list.
                                    var customizing = returnTable.Where(q => q.cst_Campo == "ImpostoSobreServicoPctImpostoVATDiversos").FirstOrDefault();

                                    var customizingArticle = returnTable.Where(q => q.cst_Campo == "ImpostoSobreProdutoPctImpostoVAT").FirstOrDefault();
                                    if (customizing != null)
                                    {
                                        // The type 3 row's value, or an empty string when no such
                                        // row exists, goes into the services setting.
                                        customizing.cst_Conteudo = db.VAT.Where(v => v.vat_IDCountry == icountry && v.vat_IDProvince == shop.loj_ProvinceID.Value && v.vat_IDType == 3).FirstOrDefault()?.vat_Value.ToString() ?? "";
                                    }
                                    if (customizingArticle != null)
                                    {
                                        // The same type 3 query runs again, so the product setting
                                        // receives the same text as the services setting.
                                        customizingArticle.cst_Conteudo = db.VAT.Where(v => v.vat_IDCountry == icountry && v.vat_IDProvince == shop.loj_ProvinceID.Value && v.vat_IDType == 3).FirstOrDefault()?.vat_Value.ToString() ?? "";
                                    }
                                }

                            }
                        }
                    }
                }
                // The result holds the filtered settings, with VAT fields overwritten only when
                // the province branch ran and matching VAT rows were found.
                return returnTable;
            }
            catch (Exception e)
            {
                // Any failure, including a missing shop or unit row, discards the whole settings
                // list and returns null.
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        ///	Delete remessa downloaded
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public bool Down_DeleteSincronizacaoLoja(int p_codeShop, string Prefix)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Prefix is forwarded unchanged with the shop code. The boolean from
                // DeleteSincronizacaoLoja is the method's result.
                var deleted = C_DataManagerCentral.DeleteSincronizacaoLoja(p_codeShop, Prefix, log);
                return deleted;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                // The caller sees false both when the data manager reports false and when an
                // exception occurs. The trace log is the only way to tell them apart.
                return false;

            }
        }


        /// <summary>
        /// Returns the boolean from ReleaseShopVersion for the shop, or false if the context
        /// lookup, connection setup or release throws.
        /// </summary>
        public bool Down_ReleaseShopVersion(int p_codeShop)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Only the shop code is passed; what the release changes is decided inside
                // ReleaseShopVersion.
                var released = C_DataManagerCentral.ReleaseShopVersion(p_codeShop, log);
                return released;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return false;

            }
        }


        /// <summary>
        /// Chargement des Operador Loja Local en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<OperadorLoja_Local> Down_GetUsersfromShop(int p_codeShop)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Shop filtering is done by getOperadorLoja_Local. This method only supplies the
                // shop code and the central connection.
                var returnTable = C_DataManagerCentral.getOperadorLoja_Local(p_codeShop, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Validation of the values downloaded for a table
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public bool ValidationDownOK(int p_codeShop, string p_Table, List<int> OldValue, List<int> NewValue, int p_CodeCountry)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // The table name and the OldValue and NewValue lists go straight to the data
                // manager, whose signature puts the log before the country code. Its return value
                // is the verdict sent to the client.
                return C_DataManagerCentral.ValidationDownOK(p_codeShop, p_Table, OldValue, NewValue, log, p_CodeCountry);

            }
            catch (Exception e)
            {
                log.TraceException(e);
                // An exception also returns false, so to the client a failure looks the same as a
                // validation that did not pass.
                return false;
            }
        }

        /// <summary>
        /// Chargement des Service Group
        /// </summary>
        /// <returns></returns>

        public List<ServicoGrupo> Down_GetGroupServices(int p_codeShop, int codeLocal, int p_CodeCountry)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);


                // The shop, local and country codes are forwarded in the same order this method
                // receives them. The group list is returned without change.
                var returnTable = C_DataManagerCentral.getGroupServices(p_codeShop, codeLocal, p_CodeCountry, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the services for a shop, local code and country from getServices, or null when
        /// any step throws.
        /// </summary>
        public List<ServicoUpdated> Down_GetServices(int p_codeShop, int codeLocal, int p_CodeCountry)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);


                // No filtering or conversion happens here; the ServicoUpdated list from
                // getServices is returned as it is.
                var returnTable = C_DataManagerCentral.getServices(p_codeShop, codeLocal, p_CodeCountry, log);
                return returnTable;

            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Unlike Down_GetServices, this method takes the country code first, then the shop code,
        /// then the service IDs. It forwards them in that order to getServicesByIds.
        /// </summary>
        public List<ServicoUpdated> Down_GetServicesById(int p_CodeCountry, int p_codeShop, List<int> serviceIds)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);


                //CodeCountry,CodeShop,IDArticles
                var returnTable = C_DataManagerCentral.getServicesByIds(p_CodeCountry, p_codeShop, serviceIds, log);
                // The result comes only from getServicesByIds; an empty or null ID list is handed
                // over without any check here.
                return returnTable;

            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Parameters run country, shop, then article IDs, the same order getArticlesByIds
        /// receives. Both codes are ints, so swapping them at a call site would not be caught by
        /// the compiler.
        /// </summary>
        public List<PecaUpdated> Down_GetArticlesByIDs(int p_CodeCountry, int p_CodeShop, List<int> ArticleIDs)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);


                //CodeCountry,CodeShop,IDArticles
                var returnTable = C_DataManagerCentral.getArticlesByIds(p_CodeCountry, p_CodeShop, ArticleIDs, log);
                // The PecaUpdated list from getArticlesByIds is returned unchanged, or null
                // through the catch on failure.
                return returnTable;

            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the articles for a shop, local code and country, or null when any step throws.
        /// </summary>
        public List<PecaUpdated> Down_GetArticles(int p_codeShop, int codeLocal, int p_CodeCountry)
        {
            log.TraceMethod();

            // This runs before the try block, so the local code is logged even when the context
            // lookup fails later.
            log.Debug("codelocal=" + codeLocal);

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // The data manager's list is returned directly. Here the shop, local and country
                // order matches Down_GetServices, not the ID-based loaders above.
                return C_DataManagerCentral.getArticles(p_codeShop, codeLocal, p_CodeCountry, log);

            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Follows the same shop, local and country sequence as Down_GetArticles, returning article
        /// families from getFamilyArticles.
        /// </summary>
        public List<PecaFamilia> Down_GetFamilyArticles(int p_codeShop, int codeLocal, int p_CodeCountry)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Country and local codes narrow the families inside getFamilyArticles; this
                // method adds no filtering of its own.
                var returnTable = C_DataManagerCentral.getFamilyArticles(p_codeShop, codeLocal, p_CodeCountry, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Get List of PriceList (Tabela de Preço Service)
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<PriceList> getTabelaPrecoServico(int p_CodeShop)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Price lists need only the shop code, with no local or country code. The exposed
                // method keeps the data manager's name getTabelaPrecoServico.
                var returnTable = C_DataManagerCentral.getTabelaPrecoServico(p_CodeShop, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des equipements en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<Equipamento> Down_GetEquipements(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // getEqt receives the shop and local code, and its equipment list is returned
                // without post-processing.
                var returnTable = C_DataManagerCentral.getEqt(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des imprimantes en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<Impressora> Down_GetPrinters(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Printers are loaded through getPrinter with the same shop and local pair used
                // for equipment.
                var returnTable = C_DataManagerCentral.getPrinter(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des réasons en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<JustificativaAbortarTicket> Down_GetJustifCancelTck(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // getJustifCancelTck returns the ticket-cancel reasons for the shop and local
                // code. As with the other reason loaders below, null is the only sign of an error.
                var returnTable = C_DataManagerCentral.getJustifCancelTck(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des réasons en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<JustificativaAlteracaoFormaPagamento> Down_GetJustifModifPaiement(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Payment-change reasons come from getJustifModifPaiement with the same shop and
                // local pair.
                var returnTable = C_DataManagerCentral.getJustifModifPaiement(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des réasons en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<JustificativaAnulacao> Down_GetJustifCancel(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Cancel reasons come from getJustifCancel, which is a separate call from the
                // ticket-cancel reasons loaded above.
                var returnTable = C_DataManagerCentral.getJustifCancel(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des réasons en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<JustificativaDesconto> Down_GetJUstifPromo(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // The public name is Down_GetJUstifPromo, but the data call is getJustifPromo,
                // which returns JustificativaDesconto rows.
                var returnTable = C_DataManagerCentral.getJustifPromo(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des réasons en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<JustificativaForcarPreco> Down_GetJustifPriceForced(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Down_GetJustifPriceForced maps to getJustifForcedPrice, so the word order
                // differs between the two names.
                var returnTable = C_DataManagerCentral.getJustifForcedPrice(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des réasons en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<JustificativaIndenizacao> Down_GetJustifIndemnity(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Indemnity reasons are read through getJustifIndemnity for the shop and local
                // code.
                var returnTable = C_DataManagerCentral.getJustifIndemnity(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des réasons en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<JustificativaRetrabalho> Down_GetJustifRework(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // Rework reasons are read through getJustifRework; errors are traced and reported
                // as null, like the other reason loaders.
                var returnTable = C_DataManagerCentral.getJustifRework(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des Observacões Cor en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>

        public List<ObservacaoCor> Down_GetObsColor(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);


                // Colour observations for the shop and local code are returned as the
                // ObservacaoCor list from getObsColor.
                var returnTable = C_DataManagerCentral.getObsColor(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the defect observations from getObsDefect for a shop and local code, or null on
        /// any exception.
        /// </summary>
        public List<ObservacaoDefeitoUpdated> Down_GetObsDefect(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);


                // The ObservacaoDefeitoUpdated rows are returned as getObsDefect builds them.
                var returnTable = C_DataManagerCentral.getObsDefect(p_codeShop, codeLocal, log);
                return returnTable;

            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the article-level defect observations, ObservacaoDefeitoPeca, for a shop and
        /// local code.
        /// </summary>
        public List<ObservacaoDefeitoPeca> Down_GetObsArtDefect(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);


                // getObsArtDefect does the selection; this method adds only the context lookup and
                // connection setup.
                var returnTable = C_DataManagerCentral.getObsArtDefect(p_codeShop, codeLocal, log);
                return returnTable;

            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }

        }

        /// <summary>
        /// Returns the article-family defect observations, the family-level counterpart of
        /// Down_GetObsArtDefect.
        /// </summary>
        public List<ObservacaoDefeitoPecaFamilia> Down_GetObsArtFamilyDefect(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);

                // The ObservacaoDefeitoPecaFamilia list is returned unchanged, or null through the
                // catch block.
                var returnTable = C_DataManagerCentral.getObsArtFamilyDefect(p_codeShop, codeLocal, log);
                return returnTable;

            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Chargement des Observacões Impressao en fonction de la Boutique cliente
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<ObservacaoEstampa> Down_GetObsPrint(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();

            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop ConnInfos = OperationContext.Current.IncomingMessageProperties["IdentificationShop"] as IdentificationShop;
                C_DataManagerCentral.setConnexionString(ConnInfos.connexionCentrale, log);


                // Print observations, ObservacaoEstampa, come from getObsPrint with the same shop
                // and local pair as the other observation loaders.
                var returnTable = C_DataManagerCentral.getObsPrint(p_codeShop, codeLocal, log);
                return returnTable;
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }
    }
}
