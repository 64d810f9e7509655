/*
 * Serves the download operations of the synchronisation service by returning lookup and promotion
 * lists read from the central database. Every operation follows the same path. It traces its
 * entry, puts a new clDataManagerCentral into the shared C_DataManagerCentral field, and reads the
 * IdentificationShop property that arrived with the current WCF message. It then points the
 * manager at that property's connexionCentrale and returns the result of one manager query. Any
 * exception raised after the entry trace is logged and turned into a null return, so a null list
 * is how a failure reaches the client.
 */
using System;
using System.Linq;
using _5NetSynchroDataCentral;
using WcfDataLayer;
using System.Collections.Generic;
using _5NetUtil;

namespace WcfSynchro
{
    public partial class ServiceSynchro : ISynchro
    {
        #region BRAND_OBSERVATION

        /// <summary>
        /// Returns the ObservacaoMarca list for one shop and local code. This method shows the
        /// setup sequence that every other operation below repeats step for step.
        /// </summary>
        public List<ObservacaoMarca> Down_GetObsBrand(int p_codeShop, int codeLocal)
        {
            // The entry trace sits before the try block, so an exception thrown by the logger
            // itself is not turned into a null result by the catch below.
            log.TraceMethod();
            try
            {
                // The new manager replaces whatever the instance field held from an earlier call,
                // so the connection string set below lands on this fresh object and not on one
                // left over from a previous operation.
                this.C_DataManagerCentral = new clDataManagerCentral();
                // The shop identity comes from the incoming message properties under the key
                // "IdentificationShop", not from the method arguments. Outside a WCF operation
                // OperationContext.Current is null, and a missing or null property makes this line
                // or the next one throw; each of these ends in the catch block.
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                // This must run before the query, because it is the only place where the central
                // connection named in the caller's message is handed to the manager.
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // Shop code and local code go to getObsBrand unchanged and in the order received,
                // together with the service logger so the data layer traces to the same log.
                return this.C_DataManagerCentral.getObsBrand(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                // The exception is recorded and not rethrown, so the operation completes normally
                // and the client only sees the null below.
                log.TraceException(ex);
                // A null return, as opposed to any list the data layer produced, is the failure
                // signal, and callers must test for it before iterating.
                return null;
            }
        }

        #endregion

        #region SIZE_OBSERVATION

        /// <summary>
        /// Returns the ObservacaoTamanho list through getObsSize, passing shop code then local
        /// code. It uses the same context-driven connection setup as Down_GetObsBrand, and the
        /// query is the only difference.
        /// </summary>
        public List<ObservacaoTamanho> Down_GetObsSize(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getObsSize(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                // Setup failures (no operation context, no IdentificationShop property) and query
                // failures are logged the same way here, so the log entry is the only place to
                // tell them apart.
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region CUSTOMER_KNOWLEDGE

        /// <summary>
        /// Returns the ClienteFormaConhecimento list from getCustomersKnowledge for the given shop
        /// and local. Any failure during setup or query yields null.
        /// </summary>
        public List<ClienteFormaConhecimento> Down_GetCustomersKnowledge(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getCustomersKnowledge(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region GROUP_DEFECT

        /// <summary>
        /// Returns the GrupoObservacaoDefeito list. The manager method it calls is named
        /// getJGroupDefect, which differs from the operation name, so search for that name when
        /// tracing the query behind this call.
        /// </summary>
        public List<GrupoObservacaoDefeito> Down_GetGroupDefect(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getJGroupDefect(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROD_TABLE

        /// <summary>
        /// This is the only product operation that forwards the country code. For
        /// Down_GetProduts(12, 4, 55) the manager receives getProducts(12, 4, 55, log).
        /// </summary>
        public List<ProdutoUpdated> Down_GetProduts(int p_codeShop, int codeLocal, int p_CodeCountry)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getProducts(p_codeShop, codeLocal, p_CodeCountry, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// p_CodeCountry is in the signature but is not forwarded. Down_GetGroupProduts(12, 4, 55)
        /// issues getGroupProdcuct(12, 4, log), so changing the country argument does not change
        /// what this method asks for.
        /// </summary>
        public List<ProdutoGrupo> Down_GetGroupProduts(int p_codeShop, int codeLocal, int p_CodeCountry)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getGroupProdcuct(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Follows the shape of Down_GetGroupProduts. The subgroup query getSubGroupProduct
        /// receives shop and local only, and the country argument stops here.
        /// </summary>
        public List<ProdutoSubGrupo> Down_GetSubGroupProduts(int p_codeShop, int codeLocal, int p_CodeCountry)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getSubGroupProduct(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// The brand list comes from getProdcuctBrand with shop and local. Like the group and
        /// subgroup calls, it does not pass p_CodeCountry to the data layer.
        /// </summary>
        public List<ProdutoMarca> Down_GetBrandProduts(int p_codeShop, int codeLocal, int p_CodeCountry)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getProdcuctBrand(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region CUSTOMERS_PROFISSIONS

        /// <summary>
        /// Returns the ClienteProfissao list produced by getCustomersProf for the given shop and
        /// local, or null on any exception.
        /// </summary>
        public List<ClienteProfissao> Down_GetProfsCustomers(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getCustomersProf(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region CUSTOMER_INCOME

        /// <summary>
        /// Returns the ClienteRenda list from getCustomersIncome. Shop and local codes are
        /// forwarded without any range or sign checks here, so out-of-range codes reach the data
        /// layer as they are.
        /// </summary>
        public List<ClienteRenda> Down_GetIncomeCustomers(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getCustomersIncome(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region CUSTOMERS_TITLE

        /// <summary>
        /// Returns the ClienteTitulo list from getCustomersTitle for shop and local, using the
        /// connection string carried by the current message.
        /// </summary>
        public List<ClienteTitulo> Down_GetTitleCustomers(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getCustomersTitle(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region COUNTRY

        /// <summary>
        /// Returns the Pais list through getCountry. Both codes are forwarded, unlike Down_GetUF
        /// just below, which keeps only the shop code.
        /// </summary>
        public List<Pais> Down_GetCountry(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getCountry(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region UF

        /// <summary>
        /// Only p_codeShop reaches the query. Down_GetUF(10, 3) calls getUF(10, log), and the local
        /// code 3 plays no part in the result.
        /// </summary>
        public List<UF> Down_GetUF(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getUF(p_codeShop, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region CEDULA MOEDA

        /// <summary>
        /// Returns the CedulaMoeda list from getMoney for the given shop and local.
        /// </summary>
        public List<CedulaMoeda> Down_GetMoney(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getMoney(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region DISCOUNT

        /// <summary>
        /// Returns the Desconto list from getDiscount for shop and local.
        /// </summary>
        public List<Desconto> Down_GetDiscounts(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // The list is held in a local before being returned. This does not alter the
                // result, and it is a convenient point to inspect or log it.
                List<Desconto> liste = this.C_DataManagerCentral.getDiscount(p_codeShop, codeLocal, log);
                return liste;
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region DISCOUNT TO DESACTIVATE

        /// <summary>
        /// Returns the discounts listed by getDiscountToDesactivate. They use the same Desconto
        /// type as Down_GetDiscounts, so a caller can tell the two lists apart only by which
        /// operation produced them.
        /// </summary>
        public List<Desconto> Down_GetDiscountsToDesactivate(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getDiscountToDesactivate(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region DATE_DELIVERY

        /// <summary>
        /// Returns the DataPrevistaEntrega list from getDateDelivery for shop and local. If the
        /// operation context is absent, the result is null.
        /// </summary>
        public List<DataPrevistaEntrega> Down_GetDateDelivery(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getDateDelivery(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PAYMENT_MODE

        /// <summary>
        /// Returns the FormaPagamento list from getPaymentMode, scoped by shop and local.
        /// </summary>
        public List<FormaPagamento> Down_GetPaymentMode(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPaymentMode(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PAYMENT_MODE_UPDATED

        /// <summary>
        /// Returns PaymentModeUpdated items from getPaymentModeUpdated. This element type is
        /// distinct from the FormaPagamento list of Down_GetPaymentMode, so the two results cannot
        /// be used in place of each other.
        /// </summary>
        public List<PaymentModeUpdated> Down_GetPaymentModeUpdated(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPaymentModeUpdated(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
               // A logged exception here yields null like everywhere else in this class, so the
               // caller cannot tell an exception in the updated-modes query from one in the setup.
               log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region CATEGORY

        /// <summary>
        /// Returns the Categoria list from getCategory for the given shop and local.
        /// </summary>
        public List<Categoria> Down_GetCategory(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getCategory(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region ACCOUNT

        /// <summary>
        /// Returns the List&lt;Conta&gt; built by getContacts for shop and local. The element type
        /// is Conta, so the list holds exactly what that query produces.
        /// </summary>
        public List<Conta> Down_GetContacts(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getContacts(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region CUSTOMER_SCHOOL

        /// <summary>
        /// Returns the ClienteEscolaridade list through getCustomersScol, forwarding shop and local
        /// unchanged.
        /// </summary>
        public List<ClienteEscolaridade> Down_GetSchoolCustomers(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getCustomersScol(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion
        #region INDICATOR

        /// <summary>
        /// Returns the Indicador list from getIndicators for shop and local, with the usual null on
        /// failure.
        /// </summary>
        public List<Indicador> Down_GetIndicators(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getIndicators(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region OPERATORS_FUNCTION

        /// <summary>
        /// Returns the OperadorFuncao list from getOpertorsFunction. Shop code comes first and
        /// local code second, matching the argument order of every other two-code call in this
        /// class.
        /// </summary>
        public List<OperadorFuncao> Down_GetOpeFunctions(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getOpertorsFunction(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region OPERATORS_EXIT_MOTIVATION

        /// <summary>
        /// Returns the OperadorMotivoSaida list from getOpertorsExitMotivation for shop and local.
        /// </summary>
        public List<OperadorMotivoSaida> Down_GetOpeMotivationExit(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getOpertorsExitMotivation(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region TABELA_PRECO_PRODUTO

        /// <summary>
        /// Unlike most operations, this one takes no local code. The PriceListProducts list is
        /// requested from getTabelaPrecoProduto with p_codeShop alone.
        /// </summary>
        public List<PriceListProducts> Down_GetProductsPriceList(int p_codeShop)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // Down_GetProductsPriceList(12) issues getTabelaPrecoProduto(12, log). No other
                // argument is available to narrow the request.
                return this.C_DataManagerCentral.getTabelaPrecoProduto(p_codeShop, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PRECO_KILO

        /// <summary>
        /// Returns the PriceListKilo list for a shop only, via getPriceListKilo, following the same
        /// single-code pattern as the product price list.
        /// </summary>
        public List<PriceListKilo> Down_GetPriceListKilo(int p_codeShop)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPriceListKilo(p_codeShop,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region TABELA KIT

        /// <summary>
        /// Returns the PriceListKit list from getPriceListKit with only the shop code. Failures
        /// yield null like the other price-list calls.
        /// </summary>
        public List<PriceListKit> Down_GetPriceListKit(int p_codeShop)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPriceListKit(p_codeShop, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO

        /// <summary>
        /// Returns the Promocao list from getPromos, scoped by shop and local.
        /// Down_GetPromotionsAssocied returns the same element type but uses a shop-only query.
        /// </summary>
        public List<Promocao> Down_GetPromotions(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPromos(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO_ASSOCIE_MAG

        /// <summary>
        /// Returns the promotions given by getPromosForOneShop for a single shop code. It writes
        /// one extra informational log line with the shop code and the number of promotions
        /// returned.
        /// </summary>
        public List<Promocao> Down_GetPromotionsAssocied(int p_codeShop)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                List<Promocao> listePromo = this.C_DataManagerCentral.getPromosForOneShop(p_codeShop, log);
                // Count is read before the list is returned. A null list from getPromosForOneShop
                // therefore throws here, the catch logs it, and the caller still gets null. With 7
                // promotions for shop 12, the line reads codeMag:12 nombre de résultats:7.
                log.Info(string.Format("Down_GetPromotionsAssocied codeMag:{0} nombre de résultats:{1}", p_codeShop, listePromo.Count));
                return listePromo;
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region IMAGENS_PROMOCIONAIS

        /// <summary>
        /// Returns the ImagemPromocao list from getPicturePromo, filtered only by shop code.
        /// </summary>
        public List<ImagemPromocao> Down_GetPicturePromo(int p_codeShop)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPicturePromo(p_codeShop, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO DESCONTO ACUMULADO REGRA FATURAMENTO (regle 2)

        /// <summary>
        /// Returns the PromocaoDescontoAcumuladoRegraFaturamento list for shop and local, read by
        /// getPromosDescontoAcumuladoRegraFaturamento over the connection taken from the message.
        /// </summary>
        public List<PromocaoDescontoAcumuladoRegraFaturamento> Down_GetPromosAccumulatedBillingRule(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // Both codes are passed positionally. If their order in this call is swapped, the
                // data layer receives a local code as the shop code without any error being raised
                // here.
                return this.C_DataManagerCentral.getPromosDescontoAcumuladoRegraFaturamento(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO FORMA PAGAMENTO

        /// <summary>
        /// Returns the PromocaoFormaPagamento list from getPromosFormaPagamento for shop and local.
        /// </summary>
        public List<PromocaoFormaPagamento> Down_GetPromosPayementMode(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPromosFormaPagamento(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO PECA FAMILIA REGRA (regle 3)

        /// <summary>
        /// Returns the PromocaoPecaFamiliaRegra list from getPromosPecaFamiliaRegra, scoped by shop
        /// and local.
        /// </summary>
        public List<PromocaoPecaFamiliaRegra> Down_GetPromosArtFamilyRue(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPromosPecaFamiliaRegra(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO PECA SERVICO BENEFICIO (regle 5)

        /// <summary>
        /// Returns the PromocaoPecaServicoBeneficio list through getPromosPecaServicoBeneficio for
        /// shop and local.
        /// </summary>
        public List<PromocaoPecaServicoBeneficio> Down_GetPromosArtServicesBenefit(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPromosPecaServicoBeneficio(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO PECA SERVICO REGRA (regle 6)

        /// <summary>
        /// Returns the PromocaoPecaServicoRegra list from getPromosPecaServicoRegra. Its element
        /// type differs from the beneficio list above, even though both take the same two codes.
        /// </summary>
        public List<PromocaoPecaServicoRegra> Down_GetPromosArtServiceRule(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPromosPecaServicoRegra(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO RANKING (regle 9)

        /// <summary>
        /// Returns the PromocaoRanking list from getPromosRanking for shop and local. Null means
        /// the setup or the query raised an exception.
        /// </summary>
        public List<PromocaoRanking> Down_GetPromosRanking(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPromosRanking(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PROMO SERVICO GRUPO REGRA (regle 7)

        /// <summary>
        /// Returns the PromocaoServicoGrupoRegra list from getPromosServicoGrupoRegra for shop and
        /// local.
        /// </summary>
        public List<PromocaoServicoGrupoRegra> Down_GetPromosServiceGroupRule(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getPromosServicoGrupoRegra(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region AGREEMENT

        /// <summary>
        /// Returns the Convenio list from getAgreement, forwarding shop and local unchanged.
        /// </summary>
        public List<Convenio> Down_GetAgreements(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getAgreement(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region ANSWER

        /// <summary>
        /// Returns the PerguntasGerais list from getGeneralQuestions for the given shop and local.
        /// </summary>
        public List<PerguntasGerais> Down_GetgeneralQuestions(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getGeneralQuestions(p_codeShop, codeLocal,log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region ARTICLE_DEVOLUCAO

        /// <summary>
        /// Returns the ProdutoDevolucao list from getProductReturns, scoped by shop and local.
        /// </summary>
        public List<ProdutoDevolucao> Down_GetProductReturns(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return this.C_DataManagerCentral.getProductReturns(p_codeShop, codeLocal, log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        #endregion

        #region PECA_ADICIONAL
        /// <summary>
        /// s_stringConnexionCentrale is never read. The connection string still comes from the
        /// IdentificationShop message property, so passing a different string here has no effect on
        /// which database is queried.
        /// </summary>
        public List<PecaAdicional> Down_GetAddArticles(string s_stringConnexionCentrale)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // getAddArticles receives only the logger. The PecaAdicional list requested here
                // is therefore not narrowed by any shop or local code, and every caller gets the
                // same request.
                return this.C_DataManagerCentral.getAddArticles(log);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
        #endregion

        #region ASSINATURA

        /// <summary>
        /// Returns the SubcriptionsUpdated list from getSubcriptionsUpdated, filtered by shop code
        /// only.
        /// </summary>
        public List<SubcriptionsUpdated> Down_GetSubcriptionsUpdated(int p_codeShop)
        {
            log.TraceMethod();
            try
            {
                this.C_DataManagerCentral = new clDataManagerCentral();
                _5netAPILibrary.IdentificationShop identificationShop = (_5netAPILibrary.IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                this.C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                // Down_GetSubcriptionsUpdated(12) issues getSubcriptionsUpdated(12, log). Any
                // exception in this call or the setup above is logged, and the method returns
                // null.
                return this.C_DataManagerCentral.getSubcriptionsUpdated(p_codeShop, log);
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
