/*
 * Exposes the service operations that move shop data between a shop and the central database:
 * Down_ methods read rows for a shop code or an ID, and Up_ methods write rows sent up by the
 * shop. Every method puts a new central data manager into the shared C_DataManagerCentral field
 * and points it at the central connection string carried in the IdentificationShop property of the
 * current incoming message. Only then does it issue its query or write. Up_ methods first turn the
 * shop-side list into untyped objects with clBusinessLayerWS.Up_genericConvertTables and pass them
 * to Up_InsertUpdateGenericTable for the matching central type. Exceptions raised inside each try
 * block are logged and become a null result.
 */
using _5netAPILibrary;
using _5NetSynchroData;
using _5NetSynchroDataCentral;
using _5NetUtil;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WcfSynchro
{
    public partial class ServiceSynchro : ISynchro
        {
        #region Fonction Centrale V1
        /// <summary>
        /// Returns the price list rows that getTabelaPrecoServicoByID finds for p_ID. Null comes
        /// back both when an exception is caught and when the lookup itself returns null, so a
        /// caller cannot tell the two apart.
        /// </summary>
        public List<_5NetSynchroDataCentral.PriceList> Down_getOneTabelaPrecoServico(int p_ID)
        {
            log.TraceMethod();
            try {
                // A fresh manager replaces whatever instance an earlier call left in the field, so
                // each request configures its own manager before using it.
                this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                // The shop identity is read from the current WCF operation context, so this works
                // only while a service request is being handled. If the value stored under
                // IdentificationShop is some other type, the cast throws InvalidCastException, and
                // the catch below turns that into null.
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                // The connection string is set before the query so that the lookup runs against
                // the central database named in this shop's identification.
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.getTabelaPrecoServicoByID(p_ID, log);
            } catch (Exception e) {
                // Errors are logged here and not rethrown, so the caller receives null instead of
                // a WCF fault.
                log.TraceException(e);
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Appeler la function dans clDataManagerCentral.(getInfoShop)
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public _5NetSynchroDataCentral.Loja Down_GetInfosShop(int p_codeShop)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // The result is held in res only to be returned; it is not checked, so a null from
                // getInfoShop reaches the caller unchanged.
                _5NetSynchroDataCentral.Loja res = C_DataManagerCentral.getInfoShop(p_codeShop, log);
                return res;
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Appeller la function dans clDataManagerCentral.(
        /// getSubcriptionsToDelete)
        /// </summary>
        /// <param name="p_CodeShop"></param>
        /// <returns></returns>
        public List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteLoja> Down_getSubcriptionsToDelete(int p_CodeShop)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.getSubcriptionsToDelete(p_CodeShop, log);
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Appeller la function dans clDataManagerCentral.(getSubcriptionsForOneShop)
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<_5NetSynchroDataCentral.TabelaPrecoServicoPacote> Down_GetSubcriptionsAssocied(int p_codeShop)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.getSubcriptionsForOneShop(p_codeShop, log);
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Appeller la function dans clDataManagerCentral.(getSubcriptionsAndItemsForOneShop)
        /// </summary>
        /// <param name="p_codeShop"></param>
        /// <returns></returns>
        public List<_5NetSynchroDataCentral.SubcriptionsUpdated> Down_GetSubcriptionsAndItemsAssocied(int p_codeShop) {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.getSubcriptionsAndItemsForOneShop(p_codeShop, log);
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Appeller la function dans clDataManagerCentral.(getLogActionOptIn)
        /// </summary>
        /// <param name="p_CodeShop"></param>
        /// <returns></returns>
        public List<_5NetSynchroDataCentral.LogActionOptIn> Down_getLogActionOptIn(int p_CodeShop)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.getLogActionOptIn(p_CodeShop, log);
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Writes the shop's opt-in log rows to central and returns the central rows reported back.
        /// Unlike the _WCF uploads, it returns null rather than an empty list when nothing was
        /// written. A null p_table makes the Count read below throw inside the try, and that case
        /// also ends as null.
        /// </summary>
        public List<_5NetSynchroDataCentral.LogActionOptIn> Up_LogActionOptIn(IList<_5NetSynchroData.LogActionOptIn> p_table)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // The received count is logged before conversion, so the log shows how many rows
                // arrived even if a later step fails.
                log.Info("Received '" + p_table.Count.ToString() + "' LogActionOptIn");
                // Converting to a list of object lets one generic insert/update routine accept any
                // table type. The type argument on the next call selects the central entity the
                // rows are written as.
                List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_table);
                // The second argument is null here, as in every Up_InsertUpdateGenericTable call
                // in this class.
                List<_5NetSynchroDataCentral.LogActionOptIn> logActionOptInUpdated = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.LogActionOptIn>(objs4Up, null);
                // The null-conditional count logs 0 when the manager returns null, so this message
                // can be written before the null check that follows.
                log.Info("Succesfully updated '" + (logActionOptInUpdated?.Count ?? 0).ToString() + "' LogActionOptIn");
                // For example, 5 rows received and 5 written returns those 5 central rows. If 5
                // arrive and none are written, the method logs '0', then the message below, and
                // returns null.
                if (logActionOptInUpdated != null && logActionOptInUpdated.Count > 0) return logActionOptInUpdated;
                log.Info("Pas de ligne a insert/update LogActionOptIn.");
                return null;
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads prepayments. Null or empty input returns null without touching the database.
        /// Otherwise the converted rows go through Up_InsertUpdateGenericTable, and its list is
        /// returned whether or not it holds rows.
        /// </summary>
        public List<_5NetSynchroDataCentral.Prepayment> Up_Prepayment_WCF(List<_5NetSynchroData.Prepayment> p_Up)
        {
            log.TraceMethod();
            // This setup runs before the try, so an exception while reading the operation context
            // or setting the connection string is not caught by this method and reaches the WCF
            // caller.
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                // The null test comes first so that the short-circuiting && skips the LINQ Count()
                // call on a null list.
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' Prepayment");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    List<_5NetSynchroDataCentral.Prepayment> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.Prepayment>(objs4Up, null);
                    // The log shows rows written over rows received. For example, '3' / '4' means
                    // the manager returned 3 of 4 rows, and that partial result is still treated
                    // as success and returned.
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' Prepayment in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No Prepayment received");
                    return null;
                }
            } catch (Exception e) {
                // The exception path records the method trace again before the exception, then
                // returns null, the same result as empty input.
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Same upload flow as Up_Prepayment_WCF, applied to prepayment operation rows and written
        /// as the central PrepaymentOperation type.
        /// </summary>
        public List<_5NetSynchroDataCentral.PrepaymentOperation> Up_PrepaymentOperation_WCF(List<_5NetSynchroData.PrepaymentOperation> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' PrepaymentOperation");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    // The converted list is untyped, so this type argument alone decides which
                    // central entity the rows are written as.
                    List<_5NetSynchroDataCentral.PrepaymentOperation> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.PrepaymentOperation>(objs4Up, null);
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' PrepaymentOperation in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No PrepaymentOperation received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the B2B claims that GetB2BClaim reads for the shop code, or null when an
        /// exception is caught.
        /// </summary>
        public List<_5NetSynchroDataCentral.B2BClaim> Down_getB2BClaim(int p_CodeShop)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.GetB2BClaim(p_CodeShop, log);
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Takes a long ID rather than a shop code, passes it to GetB2BClaimArticleCategory, and
        /// forwards the returned list unchanged.
        /// </summary>
        public List<_5NetSynchroDataCentral.B2BClaimArticleCategory> Down_getB2BClaimArticleCategory(long ID)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.GetB2BClaimArticleCategory(ID, log);
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Writes claims and their article-category links in one request. It returns the distinct
        /// claim IDs touched by either write, or null if any step throws.
        /// </summary>
        public List<long> Up_UpdateB2BClaimArticleCategory(List<_5NetSynchroData.B2BClaim> lclaims, List<_5NetSynchroData.B2BClaimArticleCategory> lclaimcategory)
        {
            log.TraceMethod();
            List<long> ids;
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // Both lists are converted before either write, so an exception during conversion
                // stops the method before anything is sent to the database.
                List<object> objs4Upclaim = clBusinessLayerWS.Up_genericConvertTables(lclaims);
                List<object> objs4Upclaimcategory = clBusinessLayerWS.Up_genericConvertTables(lclaimcategory);
                // Claims are written first, then the links. If the link write throws, the claim
                // write has already been issued, and the method still returns null.
                var newclaims = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.B2BClaim>(objs4Upclaim, null);
                var newclaimcategory = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.B2BClaimArticleCategory>(objs4Upclaimcategory, null);
                ids = new List<long>();
                // A null result from either write makes its foreach throw, and the catch turns
                // that into null for the whole call.
                foreach (_5NetSynchroDataCentral.B2BClaim claim in newclaims) {
                    ids.Add(claim.Cla_Id);
                }
                // The Contains check keeps the list free of duplicates. Claims 10 and 11, plus
                // links that point at 11, 12 and 12, give [10, 11, 12]. Contains scans the list,
                // so the cost grows with the number of claims times the number of links.
                foreach (_5NetSynchroDataCentral.B2BClaimArticleCategory linkclaim in newclaimcategory) {
                    if (!ids.Contains(linkclaim.Clc_ClaimId))
                        ids.Add(linkclaim.Clc_ClaimId);
                }
                // return all the insert ids 
                return ids;
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Fetches the shop's promotions through getPromosToDelete and returns them as PromocaoLoja
        /// rows, or null on an exception.
        /// </summary>
        public List<_5NetSynchroDataCentral.PromocaoLoja> Down_GetPromosToDesactivate(int p_codeShop)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.getPromosToDelete(p_codeShop, log);
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads SubLot rows with the same contract as the other _WCF uploads: null for null or
        /// empty input and for a caught exception, and the manager's own list otherwise, even when
        /// that list is empty.
        /// </summary>
        public List<_5NetSynchroDataCentral.SubLot> Up_SubLot_WCF(List<_5NetSynchroData.SubLot> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                // Empty input is answered without calling the manager, so it never reaches
                // Up_InsertUpdateGenericTable with an empty list.
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' SubLot");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    List<_5NetSynchroDataCentral.SubLot> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.SubLot>(objs4Up, null);
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' SubLot in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No SubLot received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads SubLotItem rows using the SubLot flow. The two are separate calls, so the order
        /// in which a client sends lots and their items is up to the client.
        /// </summary>
        public List<_5NetSynchroDataCentral.SubLotItem> Up_SubLotItem_WCF(List<_5NetSynchroData.SubLotItem> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' SubLotItem");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    // SubLotItem is the central type chosen here, and the returned rows are the
                    // central entities reported by the manager, not the input objects.
                    List<_5NetSynchroDataCentral.SubLotItem> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.SubLotItem>(objs4Up, null);
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' SubLotItem in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No SubLotItem received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads Document rows to central. The returned list holds what the manager reports as
        /// written, which may be fewer rows than were received.
        /// </summary>
        public List<_5NetSynchroDataCentral.Document> Up_Document_WCF(List<_5NetSynchroData.Document> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' Document");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    List<_5NetSynchroDataCentral.Document> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.Document>(objs4Up, null);
                    // Any non-empty result counts as success, so a caller that needs to know about
                    // rows that were not written must compare the returned count with the count it
                    // sent.
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' Document in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No Document received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads DocumentDuplicata rows with the same null, empty and exception results as the
        /// Document upload.
        /// </summary>
        public List<_5NetSynchroDataCentral.DocumentDuplicata> Up_DocumentDuplicata_WCF(List<_5NetSynchroData.DocumentDuplicata> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' DocumentDuplicata");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    List<_5NetSynchroDataCentral.DocumentDuplicata> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.DocumentDuplicata>(objs4Up, null);
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' DocumentDuplicata in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No DocumentDuplicata received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads GrandTotal rows. It follows the same check, convert, write and log sequence,
        /// with GrandTotal as the central type.
        /// </summary>
        public List<_5NetSynchroDataCentral.GrandTotal> Up_GrandTotal_WCF(List<_5NetSynchroData.GrandTotal> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' GrandTotal");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    List<_5NetSynchroDataCentral.GrandTotal> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.GrandTotal>(objs4Up, null);
                    // The success log includes both counts, so a partial write of grand totals can
                    // be seen in the log even though it is returned as a success.
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' GrandTotal in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No GrandTotal received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns marketing client information for the shop from GetClientMKT, or null when an
        /// exception is caught.
        /// </summary>
        public List<_5NetSynchroDataCentral.ClientMKT> Down_GetClientInfosMKT(int p_codeShop)
        {
            log.TraceMethod();
            try {
                C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
                IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.GetClientMKT(p_codeShop, log);
            } catch (Exception e) {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads client communication log rows. The debug messages call them
        /// LogCommunicationClient, while the success message and the central type use
        /// LogComunicacaoCliente, so a log search needs both spellings.
        /// </summary>
        public List<_5NetSynchroDataCentral.LogComunicacaoCliente> Up_LogCommunicationClient_WCF(List<_5NetSynchroData.LogComunicacaoCliente> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' LogCommunicationClient");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    List<_5NetSynchroDataCentral.LogComunicacaoCliente> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.LogComunicacaoCliente>(objs4Up, null);
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' LogComunicacaoCliente in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No LogCommunicationClient received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads the shop's down-synchronisation log rows as central LogSynchroDownCliente
        /// entities, with the same return rules as the other _WCF uploads.
        /// </summary>
        public List<_5NetSynchroDataCentral.LogSynchroDownCliente> Up_LogSynchroDownClient_WCF(List<_5NetSynchroData.LogSynchroDownCliente> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' LogSynchroDownCliente");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    List<_5NetSynchroDataCentral.LogSynchroDownCliente> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.LogSynchroDownCliente>(objs4Up, null);
                    // Rows only count as synchronised once the manager returns them. A null or
                    // empty result is passed back to the shop after the Fatal log below.
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' LogSynchroDownCliente in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    log.Debug("No LogSynchroDownCliente received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Uploads ticket payment rows to central as TicketPayment entities, following the same
        /// sequence and null results as the other _WCF uploads.
        /// </summary>
        public List<_5NetSynchroDataCentral.TicketPayment> Up_TicketPayment_WCF(List<_5NetSynchroData.TicketPayment> p_Up)
        {
            log.TraceMethod();
            this.C_DataManagerCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            IdentificationShop identificationShop = (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
            this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
            try {
                if (p_Up != null && p_Up.Count() > 0) {
                    log.Debug("Received: '" + p_Up.Count().ToString() + "' TicketPayment");
                    List<object> objs4Up = clBusinessLayerWS.Up_genericConvertTables(p_Up);
                    List<_5NetSynchroDataCentral.TicketPayment> objs4New = C_DataManagerCentral.Up_InsertUpdateGenericTable<_5NetSynchroDataCentral.TicketPayment>(objs4Up, null);
                    if (objs4New != null && objs4New.Count > 0) {
                        log.Info("Success for: '" + objs4New.Count.ToString() + "' / '" + p_Up.Count.ToString() + "' TicketPayment in central.");
                        return objs4New;
                    } else {
                        log.Fatal("Received: '" + p_Up?.ToString() + "' and none where updated");
                        return objs4New;
                    }
                } else {
                    // No rows means no database call; the shop receives null, just as it would
                    // after a caught exception.
                    log.Debug("No TicketPayment received");
                    return null;
                }
            } catch (Exception e) {
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }

    }

}
