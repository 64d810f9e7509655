/*
 * Exposes the central-database side of the synchronisation service, covering shop software, e-mail
 * recipients, messages, B2B customers, uniforms and employees, ticket pressing, deletion of sync
 * rows, orders, customer cards, prepayments and a VAT journal. Every operation follows the same
 * path: it traces the call and stores a fresh clDataManagerCentral in the shared
 * C_DataManagerCentral field. It then reads the IdentificationShop object carried by the incoming
 * WCF message under the "IdentificationShop" property, points the manager at that object's central
 * connection string, and passes its own arguments to one or two manager methods. The connection
 * string is always set before any manager query. No exception leaves these methods: each one is
 * traced and replaced by null, false or 0, depending on the return type.
 */
using System;
using System.Collections.Generic;
using _5netAPILibrary;
using _5NetSynchroData;
using _5NetSynchroDataCentral;

namespace WcfSynchro
{
    public partial class ServiceSynchro : ISynchro
    {
        /// <summary>
        /// Returns the manager's list for the given shop and local code. p_codeShop is only passed
        /// on as an argument. The database reached is chosen by the connection string from the
        /// message header, not by this parameter.
        /// </summary>
        public List<UnidadeSoftwareExterno> Down_GetShopsoftware(int p_codeShop, int codeLocal)
        {
            // This runs outside the try, so the call is traced before any setup. An exception
            // thrown by the tracing itself would not be caught here.
            log.TraceMethod();
            try
            {

                // A new manager is created on every call and written into the class field, so no
                // connection setup from an earlier call is reused. setConnexionString must run on
                // it before any query.
                C_DataManagerCentral = new clDataManagerCentral();
                // OperationContext.Current is only set while a WCF operation is running. Outside
                // one, or when the message has no IdentificationShop property of this type, this
                // line or the next throws, and the catch returns null.
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                // Points the manager at the central database named in the shop's identification.
                // Every operation in this class repeats this step before querying.
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                // The manager's result is passed through unchanged, whether it is a filled list,
                // an empty list or null.
                return C_DataManagerCentral.getShopSoftware(p_codeShop, codeLocal, log);

            }
            catch (Exception e)
            {

                // Any failure ends here: reading the header, connecting or querying. The caller
                // receives only null, and the exception details exist only in the trace log.
                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Same flow as Down_GetShopsoftware, but it returns the EmailDestinatario list for the
        /// shop and local code. An empty list can only come from the manager; null also appears
        /// after a traced exception.
        /// </summary>
        public List<EmailDestinatario> Down_GetEmaildestinataire(int p_codeShop, int codeLocal)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.getEmailDestinataire(p_codeShop, codeLocal, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Takes only the shop code and returns the manager's central Mensagem list for it, or null
        /// after a traced exception.
        /// </summary>
        public List<_5NetSynchroDataCentral.Mensagem> Down_GetMessages(int p_codeShop)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.getMessages(p_codeShop, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Passes the shop code and a message code to UpdateMessage and returns its flag. Any
        /// exception gives false, including one raised before the update is reached, so false does
        /// not show whether the update ran.
        /// </summary>
        public Boolean Down_UpdateMessage(int p_codeShop, int code)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.UpdateMessage(p_codeShop, code, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Returns the manager's IndicadorMeta list for the shop and local code, in the same way as
        /// the other read operations.
        /// </summary>
        public List<_5NetSynchroDataCentral.IndicadorMeta> Down_getIndicadorMeta(int p_codeShop, int codelocal)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.getIndicadorMeta(p_codeShop, codelocal, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Passes the shop and country codes to getNewCustomerB2B. Its rows use the
        /// pWS_Synchro_NewClientB2BResult type, which Down_getUpdatedCustomerB2B also returns, so
        /// both give callers the same row shape.
        /// </summary>
        public List<pWS_Synchro_NewClientB2BResult> Down_getNewCustomerB2B(int p_CodeShop, int p_country)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.getNewCustomerB2B(p_CodeShop, p_country, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Hands the shop code, codeClientB2B and Newcode to UpdateB2BLocalCliente in that order
        /// and returns its flag. False stands both for a manager false and for a traced exception.
        /// </summary>
        public Boolean Up_UpdateB2BLocalCliente(int p_CodeShop, int codeClientB2B, int Newcode)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.UpdateB2BLocalCliente(p_CodeShop, codeClientB2B, Newcode, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Takes the same arguments and returns the same row type as Down_getNewCustomerB2B, but
        /// the call goes to getUpdatedCustomerB2B.
        /// </summary>
        public List<pWS_Synchro_NewClientB2BResult> Down_getUpdatedCustomerB2B(int p_CodeShop, int p_country)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.getUpdatedCustomerB2B(p_CodeShop, p_country, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Forwards the barcode list exactly as received, with no null or empty check here. How
        /// such a list is treated depends on getB2BUniforme, and any exception it raises becomes
        /// null.
        /// </summary>
        public List<B2BUniforme> Down_getB2BUniforme(int p_CodeShop, List<string> p_CodigoBarras)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.getB2BUniforme(p_CodeShop, p_CodigoBarras, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Looks up B2BUniforme rows by an integer BFU code rather than by a barcode list. The
        /// result type matches Down_getB2BUniforme.
        /// </summary>
        public List<B2BUniforme> Down_getB2BUniformeByCodeBFU(int p_CodeShop, int p_CodigoBFU)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.getB2BUniformeByCodeBFU(p_CodeShop, p_CodigoBFU, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Shop, local and country codes go to GetB2BFuncionario in the order received. The result
        /// is the central B2BFuncionario list, or null after a traced exception.
        /// </summary>
        public List<_5NetSynchroDataCentral.B2BFuncionario> Down_getB2BFuncionario(int p_CodeShop, int codelocal, int country)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.GetB2BFuncionario(p_CodeShop, codelocal, country, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Both imported data namespaces define a TicketPressing type, so the central one is named
        /// in full. This read returns central rows for the shop, while Up_InsertTicketPressing
        /// accepts the other type.
        /// </summary>
        public List<_5NetSynchroDataCentral.TicketPressing> Down_getTicketPressing(int p_CodeShop)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.GetTicketPressing(p_CodeShop, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Makes two writes with the same shop, barcode, Code, CodeEmp and value. UpdateUniformeBSC
        /// comes first and also receives IdBrand, IdSize, IdColor and Comment; UpdateB2BUniforme
        /// comes second. Only the second call's flag is returned.
        /// </summary>
        public Boolean Up_UpdateB2BUniforme(int p_CodeShop, string p_CodigoBarras, int Code, int CodeEmp, int value, int? IdBrand, int? IdSize, int? IdColor, string Comment)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                // The return value of this call is discarded. If it throws, UpdateB2BUniforme
                // never runs and the method returns false. Null IdBrand, IdSize or IdColor values
                // are forwarded as null.
                C_DataManagerCentral.UpdateUniformeBSC(p_CodeShop, p_CodigoBarras, Code, CodeEmp, value, IdBrand, IdSize, IdColor, Comment, log);
                // The method's result depends on this call alone, so true means only that this
                // second write reported success.
                return C_DataManagerCentral.UpdateB2BUniforme(p_CodeShop, p_CodigoBarras, Code, CodeEmp, value, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Forwards the Int16 value and DateTck unchanged to UpdateB2BFuncionario, together with
        /// the shop code, Code and CodeCliB2B. Returns the flag, or false after a traced exception.
        /// </summary>
        public Boolean Up_UpdateB2BFuncionario(int p_CodeShop, int Code, int CodeCliB2B, Int16 value, DateTime DateTck)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.UpdateB2BFuncionario(p_CodeShop, Code, CodeCliB2B, value, DateTck, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Copies a ticket from the _5NetSynchroData type into the central type, inserts it and
        /// returns the id the manager hands back. For example, an insert that yields id 42 is
        /// logged as "InsertTicketPressing ID =&gt; 42" and 42 is returned. Any exception,
        /// including one caused by a null tcp, returns 0.
        /// </summary>
        public int Up_InsertTicketPressing(_5NetSynchroData.TicketPressing tcp)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                // Only the seven properties assigned below are copied. Any other property the
                // central type has keeps the value the constructor gives it when the object
                // reaches InsertTicketPressing.
                _5NetSynchroDataCentral.TicketPressing tck = new _5NetSynchroDataCentral.TicketPressing();

                tck.tpg_CodigoBarrasTicketPessing = tcp.tpg_CodigoBarrasTicketPessing;
                tck.tpg_CodigoLoja = tcp.tpg_CodigoLoja;
                tck.tpg_NumeroSerie = tcp.tpg_NumeroSerie;
                tck.tpg_NumeroTicket = tcp.tpg_NumeroTicket;
                tck.tpg_DataLog = tcp.tpg_DataLog;
                tck.tpg_CodigoClienteB2B = tcp.tpg_CodigoClienteB2B;
                tck.tpg_NumeroItem = tcp.tpg_NumeroItem;

                int id = C_DataManagerCentral.InsertTicketPressing(tck, log);
                log.Debug("InsertTicketPressing ID => " + id.ToString());

                return id;

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return 0;

            }
        }

        /// <summary>
        /// Deletes sync rows for the shop by one integer code. The service takes Prefix before
        /// Code, but the manager call receives Code before Prefix, so keep that swap in mind when
        /// changing either signature.
        /// </summary>
        public bool Down_DeleteSincronizacaoLojabYcODE(int p_codeShop, string Prefix, int Code)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.DeleteSincronizacaoLojaWithCode(p_codeShop, Code, Prefix, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// String-code variant. It forwards to DeleteSincronizacaoLojaWithCodeString, again with
        /// Code placed before Prefix.
        /// </summary>
        public bool Down_DeleteSincronizacaoLojaByStringCode(int p_codeShop, string Prefix, string Code)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.DeleteSincronizacaoLojaWithCodeString(p_codeShop, Code, Prefix, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Calls the same manager method name as Down_DeleteSincronizacaoLojaByStringCode. C#
        /// overload resolution picks the List&lt;string&gt; overload from the argument type, so the
        /// two operations reach different manager overloads.
        /// </summary>
        public bool Down_DeleteSincronizacaoLojaByListeStringCode(int p_codeShop, string Prefix, List<string> Code)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.DeleteSincronizacaoLojaWithCodeString(p_codeShop, Code, Prefix, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Integer-list variant. It forwards to DeleteSincronizacaoLojaWithListCode with Code
        /// before Prefix. False covers both a manager false and a traced exception.
        /// </summary>
        public bool Down_DeleteSincronizacaoLojaByListCode(int p_codeShop, string Prefix, List<int> Code)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.DeleteSincronizacaoLojaWithListCode(p_codeShop, Code, Prefix, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Returns the central TabelaPrecoServicoOrdenacaoPeca rows from GetOrdenacaoPeca, passing
        /// the shop, local code and country in the order received.
        /// </summary>
        public List<_5NetSynchroDataCentral.TabelaPrecoServicoOrdenacaoPeca> Down_getOrdenacaoPeca(int p_CodeShop, int codelocal, int country)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.GetOrdenacaoPeca(p_CodeShop, codelocal, country, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Takes no shop code. Only the date goes to GetClienteByDataUltimaAlteracaoCentral, so the
        /// shop identity plays a part only through the connection string read from the header.
        /// </summary>
        public List<_5NetSynchroDataCentral.Cliente> Down_GetClienteByDataUltimaAlteracaoCentral(DateTime DataUltimaAlteracaoCentral)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.GetClienteByDataUltimaAlteracaoCentral(DataUltimaAlteracaoCentral, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Shop-filtered form of Down_GetClienteByDataUltimaAlteracaoCentral. The shop code is
        /// passed first, then the date.
        /// </summary>
        public List<_5NetSynchroDataCentral.Cliente> Down_GetClienteByDataUltimaAlteracaoCentralByCodeShop(int p_CodeShop, DateTime DataUltimaAlteracaoCentral)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.GetClienteByDataUltimaAlteracaoCentralByCodeShop(p_CodeShop, DataUltimaAlteracaoCentral, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }
        /// <summary>
        /// Unlike the other operations, it takes no argument and reads the shop id from the
        /// identification header itself.
        /// </summary>
        public List<CEPCidade> Down_getCEPCidade()
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                // idshop is a string, so int.Parse turns "12" into 12. An empty or non-numeric
                // value throws FormatException, and a value beyond the int range throws
                // OverflowException; both reach the catch and produce null. The manager takes log
                // first and the shop id second.
                return C_DataManagerCentral.GetCEPCidade(log, int.Parse(identificationShop.idshop));

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Returns the central Orders list for the shop. The two related order reads,
        /// Down_getOrderCustomers and Down_getOrdersDetails, take a single ID instead of a shop
        /// code.
        /// </summary>
        public List<_5NetSynchroDataCentral.Orders> Down_getOrders(int p_CodeShop)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.GetOrders(p_CodeShop, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Returns one OrderCustomers object for the ID, not a list. Null is returned after a
        /// traced exception, and also whenever GetOrderCustomers itself yields null.
        /// </summary>
        public OrderCustomers Down_getOrderCustomers(int ID)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.GetOrderCustomers(ID, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Returns the DominioEmail rows from GetEmailDomaine for the shop, or null after a traced
        /// exception.
        /// </summary>
        public List<DominioEmail> Down_GetEmailDomaine(int p_CodeShop)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.GetEmailDomaine(p_CodeShop, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Returns the OrdersDetails list from GetOrdersDetails for one ID, or null after a traced
        /// exception.
        /// </summary>
        public List<OrdersDetails> Down_getOrdersDetails(int ID)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.GetOrdersDetails(ID, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Only the last-synchronisation date is forwarded to GetUpdatedSubcriptonsOtherShops. No
        /// shop filter is applied at this level.
        /// </summary>
        public List<pWS_Synchro_UpdatedSubcriptonsResult> Down_GetUpdatedSubcriptonsOtherShops(DateTime p_datelastSynchro)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.GetUpdatedSubcriptonsOtherShops(p_datelastSynchro, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Shop-filtered form of the previous operation. The manager method takes the date, then
        /// log, then the shop code, so the shop code moves from first position to last.
        /// </summary>
        public List<pWS_Synchro_UpdatedSubcriptonsByShopIDResult> Down_GetUpdatedSubcriptonsOtherShopsByCodeShop(int p_CodeShop, DateTime p_datelastSynchro)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.GetUpdatedSubcriptonsOtherShopsByCodeshop(p_datelastSynchro, log, p_CodeShop);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Passes the shop code, the type string and dateMAJ to UpdateDatesShop. The type string is
        /// forwarded without any check, so which value it selects is decided by the manager.
        /// </summary>
        public bool Up_UpdateDatesShop(int p_CodeShop, string type, DateTime dateMAJ)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.UpdateDatesShop(p_CodeShop, type, dateMAJ, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Returns prepayment rows changed since p_datelastSynchro. Here the shop code precedes the
        /// date, as the manager method expects.
        /// </summary>
        public List<pWS_Synchro_UpdatedPrepaymentsOtherShopResult> Down_GetUpdatedPrepaymentsOtherShop(int p_CodeShop, DateTime p_datelastSynchro)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.GetUpdatedPrepaymentsOtherShop(p_CodeShop, p_datelastSynchro, log);
            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Narrows the prepayment query to one card. val, idclient, carte and IDOpe are forwarded
        /// with the shop code and date, in the order received, to
        /// GetUpdatedPrepaymentsOtherShopForOneCarte.
        /// </summary>
        public List<pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarteResult> Down_GetUpdatedPrepaymentsOtherShopForOneCarte(int p_CodeShop, DateTime p_datelastSynchro, decimal val, string idclient, string carte, long IDOpe)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.GetUpdatedPrepaymentsOtherShopForOneCarte(p_CodeShop, p_datelastSynchro, val, idclient, carte, IDOpe, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// After the usual connection setup it returns a new empty list. Callers therefore get
        /// either that empty list or null when the header or connection setup throws.
        /// </summary>
        public List<pWS_Synchro_NewCarteResult> Down_GeNewCarte(DateTime p_datelastSynchro, int variablehour, int CodeMarque)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return new List<pWS_Synchro_NewCarteResult>();

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Forwards the shop code, date, variablehour and CodeMarque to GeNewCarteByShop in that
        /// order. The result type matches Down_GeNewCarte.
        /// </summary>
        public List<pWS_Synchro_NewCarteResult> Down_GetNewCarteByShop(int p_CodeShop, DateTime p_datelastSynchro, int variablehour, int CodeMarque)
        {
            log.TraceMethod();
            try
            {

                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);



                return C_DataManagerCentral.GeNewCarteByShop(p_CodeShop, p_datelastSynchro, variablehour, CodeMarque, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return null;

            }
        }

        /// <summary>
        /// Passes the shop code and ccl_IDCliente to UpdateDataUltimaAlteracaoByCartaoCliente and
        /// returns its flag. False also covers a traced exception.
        /// </summary>
        public bool UpdateDataUltimaAlteracaoByCartaoCliente(int p_CodeShop, string ccl_IDCliente)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.UpdateDataUltimaAlteracaoByCartaoCliente(p_CodeShop, ccl_IDCliente, log);
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return false;
            }
        }

        /// <summary>
        /// Like Down_GeNewCarte, it returns a new empty list after the connection setup, or null if
        /// that setup throws.
        /// </summary>
        public List<_5NetSynchroDataCentral.CartaoCliente> GetUpdatedCarte(DateTime p_datelastSynchro)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return new List<_5NetSynchroDataCentral.CartaoCliente>();
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns central CartaoCliente rows from GetUpdatedCarteByShop for the shop and the
        /// last-synchronisation date.
        /// </summary>
        public List<_5NetSynchroDataCentral.CartaoCliente> GetUpdatedCarteByShop(int p_CodeShop, DateTime p_datelastSynchro)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.GetUpdatedCarteByShop(p_CodeShop, p_datelastSynchro, log);
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the nullable int from GetMemberByShop. The catch also returns null, so a null
        /// result can come from either the manager or a traced exception.
        /// </summary>
        public int? GetMemberByShop(int p_CodeShop)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);
                return C_DataManagerCentral.GetMemberByShop(p_CodeShop, log);
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Converts the incoming DCI_AR_DiarioDeIva rows into a List&lt;dynamic&gt; through
        /// clBusinessLayerWS.Up_genericConvertTables. It then inserts that list with
        /// InsertDCI_AR_DiarioDeIva and returns its flag.
        /// </summary>
        public bool Up_DCI_AR_DiarioDeIva_WCF(List<_5NetSynchroData.DCI_AR_DiarioDeIva> l_DCI_AR_DiarioDeIva)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                // The conversion runs after the connection is configured but before any write. An
                // exception thrown while converting means InsertDCI_AR_DiarioDeIva is never called
                // and false is returned.
                List<dynamic> l_convert = clBusinessLayerWS.Up_genericConvertTables(l_DCI_AR_DiarioDeIva);

                return C_DataManagerCentral.InsertDCI_AR_DiarioDeIva(l_convert, log);

            }
            catch (Exception e)
            {

                log.TraceException(e);
                return false;

            }
        }

        /// <summary>
        /// Returns the integer from GetIdDCI_AR_DiarioDeIva for the shop. 0 is also the value
        /// returned after a traced exception.
        /// </summary>
        public int GetIdDCI_AR_DiarioDeIva(int p_CodeShop)
        {
            log.TraceMethod();
            try
            {
                C_DataManagerCentral = new clDataManagerCentral();
                IdentificationShop identificationShop =
                  (IdentificationShop)System.ServiceModel.OperationContext.Current.IncomingMessageProperties["IdentificationShop"];
                C_DataManagerCentral.setConnexionString(identificationShop.connexionCentrale, log);

                return C_DataManagerCentral.GetIdDCI_AR_DiarioDeIva(p_CodeShop, log);
            }
            catch (Exception e)
            {
                log.TraceException(e);
                return 0;
            }
        }
    }
}
