using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        /// <summary>
        /// Stores the shop's orders, each with the conveyor type and external code given, then the
        /// covers sent with them. Returns the stored orders, or null on error.
        /// </summary>
        public List<Orders> UpdateOrders(List<object> p_orders, string p_typeConveyor, string p_codigoExterno, List<Covers> p_covers)
        {
            try
            {
                foreach (Orders l_order in p_orders.Cast<Orders>())
                {
                    l_order.TypeConveyor = p_typeConveyor;
                    l_order.ExternalCode = p_codigoExterno;
                }
                List<Orders> l_stored = Up_InsertUpdateGenericTable<Orders>(p_orders, null);
                if (l_stored != null && p_covers != null && p_covers.Count > 0
                    && Up_InsertUpdateGenericTable<Covers>(p_covers.Cast<object>().ToList(), null) == null)
                    return null;
                log.Info("UpdateOrders: " + (l_stored == null ? 0 : l_stored.Count) + " orders stored");
                return l_stored;
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// The B2B claims of the shop
        /// </summary>
        public List<B2BClaim> GetB2BClaim(int p_CodeShop, NTLog p_log)
        {
            return Read(db => db.B2BClaim.Where(c => c.Cla_ShopCode == p_CodeShop).OrderBy(c => c.Cla_Id).ToList());
        }

        /// <summary>
        /// The article categories of a claim
        /// </summary>
        public List<B2BClaimArticleCategory> GetB2BClaimArticleCategory(long ID, NTLog p_log)
        {
            return Read(db => db.B2BClaimArticleCategory.Where(c => c.Clc_ClaimId == ID).OrderBy(c => c.Clc_ArticleCategoryId).ToList());
        }

        /// <summary>
        /// The B2B customers of the country that the shop has no local code for yet
        /// </summary>
        public List<pWS_Synchro_NewClientB2BResult> getNewCustomerB2B(int p_CodeShop, int p_country, NTLog p_log)
        {
            return CustomersB2B(p_CodeShop, p_country, 0);
        }

        /// <summary>
        /// The B2B customers of the country changed since the shop last stored them
        /// </summary>
        public List<pWS_Synchro_NewClientB2BResult> getUpdatedCustomerB2B(int p_CodeShop, int p_country, NTLog p_log)
        {
            return CustomersB2B(p_CodeShop, p_country, 1);
        }

        /// <summary>
        /// The rows of pWS_Synchro_NewClientB2B for the shop and country (p_updated 0: new, 1: updated)
        /// </summary>
        private List<pWS_Synchro_NewClientB2BResult> CustomersB2B(int p_CodeShop, int p_country, int p_updated)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<pWS_Synchro_NewClientB2BResult> l_customers = db.pWS_Synchro_NewClientB2B(p_CodeShop, p_country, p_updated).ToList();
                    log.Info(l_customers.Count + (p_updated == 0 ? " new" : " updated") + " B2B customers for shop " + p_CodeShop);
                    return l_customers;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Records the shop's local code for a B2B customer and that the shop has stored it now
        /// </summary>
        public bool UpdateB2BLocalCliente(int p_CodeShop, int codeClientB2B, int Newcode, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    B2BClienteLoja l_link = db.B2BClienteLoja.Where(l => l.bcl_Codigo == codeClientB2B && l.bcl_CodigoLoja == p_CodeShop).FirstOrDefault();
                    if (l_link == null)
                    {
                        l_link = new B2BClienteLoja { bcl_Codigo = codeClientB2B, bcl_CodigoLoja = p_CodeShop };
                        db.B2BClienteLoja.InsertOnSubmit(l_link);
                    }
                    l_link.bcl_CodigoLocal = Newcode;
                    l_link.bcl_DataSincronizacao = DateTime.Now;
                    db.SubmitChanges();
                    log.Info("UpdateB2BLocalCliente: B2B customer " + codeClientB2B + " is " + Newcode + " in shop " + p_CodeShop);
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
        /// The uniforms with the barcodes given
        /// </summary>
        public List<B2BUniforme> getB2BUniforme(int p_CodeShop, List<string> p_CodigoBarras, NTLog p_log)
        {
            return Read(db => db.B2BUniforme.Where(u => p_CodigoBarras.Contains(u.bun_CodigoBarras)).OrderBy(u => u.bun_Codigo).ToList());
        }

        /// <summary>
        /// The uniforms of a B2B customer's employee
        /// </summary>
        public List<B2BUniforme> getB2BUniformeByCodeBFU(int p_CodeShop, int p_CodigoBFU, NTLog p_log)
        {
            return Read(db => db.B2BUniforme.Where(u => u.bun_CodigoFuncionario == p_CodigoBFU).OrderBy(u => u.bun_Codigo).ToList());
        }

        /// <summary>
        /// The employees of the B2B customer of the country that has the local code given in the shop
        /// </summary>
        public List<B2BFuncionario> GetB2BFuncionario(int p_CodeShop, int codelocal, int country, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<int> l_customers = db.B2BClienteLoja.Where(l => l.bcl_CodigoLoja == p_CodeShop && l.bcl_CodigoLocal == codelocal).ToList().Select(l => l.bcl_Codigo).ToList();
                    l_customers = db.B2BCliente.Where(c => l_customers.Contains(c.bcl_Codigo) && c.bcl_CodigoPais == country).Select(c => c.bcl_Codigo).ToList();
                    List<B2BFuncionario> l_employees = db.B2BFuncionario.Where(f => l_customers.Contains(f.bfu_CodigoClienteB2B)).OrderBy(f => f.bfu_Codigo).ToList();
                    log.Info("GetB2BFuncionario: " + l_employees.Count + " employees for local customer " + codelocal + " of shop " + p_CodeShop);
                    return l_employees;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Sets the brand, size, colour and comment of a uniform
        /// </summary>
        public void UpdateUniformeBSC(int p_CodeShop, string p_CodigoBarras, int Code, int CodeEmp, int value, int? IdBrand, int? IdSize, int? IdColor, string Comment, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    B2BUniforme l_uniform = db.B2BUniforme.Where(u => u.bun_Codigo == Code).FirstOrDefault();
                    if (l_uniform == null)
                    {
                        log.Info("UpdateUniformeBSC: no uniform " + Code);
                        return;
                    }
                    l_uniform.bun_CodigoMarca = IdBrand;
                    l_uniform.bun_CodigoTamanho = IdSize;
                    l_uniform.bun_CodigoCor = IdColor;
                    l_uniform.bun_Comentario = Comment;
                    db.SubmitChanges();
                    log.Info("UpdateUniformeBSC: uniform " + Code + " updated by shop " + p_CodeShop);
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
            }
        }

        /// <summary>
        /// Sets the barcode, employee and count of a uniform; false when the uniform is unknown
        /// </summary>
        public bool UpdateB2BUniforme(int p_CodeShop, string p_CodigoBarras, int Code, int CodeEmp, int value, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    B2BUniforme l_uniform = db.B2BUniforme.Where(u => u.bun_Codigo == Code).FirstOrDefault();
                    if (l_uniform == null)
                    {
                        log.Info("UpdateB2BUniforme: no uniform " + Code);
                        return false;
                    }
                    l_uniform.bun_CodigoBarras = p_CodigoBarras;
                    l_uniform.bun_CodigoFuncionario = CodeEmp;
                    l_uniform.bun_Quantidade = value;
                    db.SubmitChanges();
                    log.Info("UpdateB2BUniforme: uniform " + Code + " updated by shop " + p_CodeShop);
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
        /// Sets an employee's number of washes and the date of the ticket; false when the employee is unknown
        /// </summary>
        public bool UpdateB2BFuncionario(int p_CodeShop, int Code, int CodeCliB2B, short value, DateTime DateTck, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    B2BFuncionario l_employee = db.B2BFuncionario.Where(f => f.bfu_Codigo == Code && f.bfu_CodigoClienteB2B == CodeCliB2B).FirstOrDefault();
                    if (l_employee == null)
                    {
                        log.Info("UpdateB2BFuncionario: no employee " + Code + " of B2B customer " + CodeCliB2B);
                        return false;
                    }
                    l_employee.bfu_NumeroLavagens = value;
                    l_employee.bfu_DataUltimaLavagem = DateTck;
                    db.SubmitChanges();
                    log.Info("UpdateB2BFuncionario: employee " + Code + " updated by shop " + p_CodeShop);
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
        /// The orders of the shop
        /// </summary>
        public List<Orders> GetOrders(int p_CodeShop, NTLog p_log)
        {
            return Read(db => db.Orders.Where(o => o.ShopCode == p_CodeShop).OrderBy(o => o.ID).ToList());
        }

        /// <summary>
        /// The order customer with the ID given, or null
        /// </summary>
        public OrderCustomers GetOrderCustomers(int ID, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    OrderCustomers l_customer = db.OrderCustomers.Where(c => c.ID == ID).FirstOrDefault();
                    log.Info("GetOrderCustomers: customer " + ID + (l_customer == null ? " not found" : " found"));
                    return l_customer;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// The detail rows of an order
        /// </summary>
        public List<OrdersDetails> GetOrdersDetails(int ID, NTLog p_log)
        {
            return Read(db => db.OrdersDetails.Where(d => d.OrderID == ID).OrderBy(d => d.ID).ToList());
        }

        /// <summary>
        /// Stores the B2B customers' employees sent by a shop; returns the stored rows, or null on error
        /// </summary>
        public List<B2BFuncionario> up_ExecuteUpdateB2B(List<B2BFuncionario> p_employees)
        {
            try
            {
                return Up_InsertUpdateGenericTable<B2BFuncionario>(p_employees.Cast<object>().ToList(), null);
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
    }
}
