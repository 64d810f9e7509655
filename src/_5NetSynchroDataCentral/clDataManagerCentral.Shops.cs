using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        /// <summary>
        /// Records the end of the shop's upload for a process: the central time, the minutes of
        /// variation and the delivery delay that the shop reports
        /// </summary>
        public bool UpdateLastDatesSynchroUP(int p_VariationsInMinutes, int p_DelaisDeLivraison, int p_CodeShop, string p_Processus)
        {
            return StoreShopDate(p_CodeShop, p_Processus, DateTime.Now, p_VariationsInMinutes, p_DelaisDeLivraison);
        }

        /// <summary>
        /// Records the date of the given type for the shop
        /// </summary>
        public bool UpdateDatesShop(int p_CodeShop, string type, DateTime dateMAJ, NTLog p_log)
        {
            return StoreShopDate(p_CodeShop, type, dateMAJ, null, null);
        }

        /// <summary>
        /// Inserts or updates the shop's LojaSincronizacaoData row of the given type
        /// </summary>
        private bool StoreShopDate(int p_CodeShop, string p_Tipo, DateTime p_Data, int? p_VariacaoMinutos, int? p_PrazoEntrega)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    LojaSincronizacaoData l_row = db.LojaSincronizacaoData.Where(d => d.lds_CodigoLoja == p_CodeShop && d.lds_Tipo == p_Tipo).FirstOrDefault();
                    if (l_row == null)
                    {
                        l_row = new LojaSincronizacaoData { lds_CodigoLoja = p_CodeShop, lds_Tipo = p_Tipo };
                        db.LojaSincronizacaoData.InsertOnSubmit(l_row);
                    }
                    l_row.lds_Data = p_Data;
                    if (p_VariacaoMinutos != null) l_row.lds_VariacaoMinutos = p_VariacaoMinutos;
                    if (p_PrazoEntrega != null) l_row.lds_PrazoEntrega = p_PrazoEntrega;
                    db.SubmitChanges();
                    log.Info("Date '" + p_Tipo + "' of shop " + p_CodeShop + " set to " + p_Data);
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
        /// The shop's Loja row, or null
        /// </summary>
        public Loja getInfoShop(int p_codeShop, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    Loja l_shop = db.Loja.Where(s => s.loj_Codigo == p_codeShop).FirstOrDefault();
                    log.Info("Loja " + p_codeShop + (l_shop == null ? " not found" : " read"));
                    return l_shop;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// The opt-in actions recorded for the shop
        /// </summary>
        public List<LogActionOptIn> getLogActionOptIn(int p_CodeShop, NTLog p_log)
        {
            return Read(db => db.LogActionOptIn.Where(l => l.lao_CodigoLoja == p_CodeShop).OrderBy(l => l.lao_Codigo).ToList());
        }

        /// <summary>
        /// The marketing data of the shop's customers
        /// </summary>
        public List<ClientMKT> GetClientMKT(int p_codeShop, NTLog p_log)
        {
            return Read(db => db.ClientMKT.Where(c => c.cmk_CodigoLoja == p_codeShop).OrderBy(c => c.cmk_CodigoCliente).ToList());
        }

        /// <summary>
        /// The customers of all shops changed in central at or after the given date
        /// </summary>
        public List<Cliente> GetClienteByDataUltimaAlteracaoCentral(DateTime DataUltimaAlteracaoCentral, NTLog p_log)
        {
            return Read(db => db.Cliente.Where(c => c.cli_DataUltimaAlteracaoCentral >= DataUltimaAlteracaoCentral).OrderBy(c => c.cli_DataUltimaAlteracaoCentral).ToList());
        }

        /// <summary>
        /// The shop's customers changed in central at or after the given date
        /// </summary>
        public List<Cliente> GetClienteByDataUltimaAlteracaoCentralByCodeShop(int p_CodeShop, DateTime DataUltimaAlteracaoCentral, NTLog p_log)
        {
            return Read(db => db.Cliente.Where(c => c.cli_CodigoLoja == p_CodeShop && c.cli_DataUltimaAlteracaoCentral >= DataUltimaAlteracaoCentral).OrderBy(c => c.cli_DataUltimaAlteracaoCentral).ToList());
        }

        /// <summary>
        /// The member code of the shop, or null
        /// </summary>
        public int? GetMemberByShop(int p_CodeShop, NTLog p_log)
        {
            Loja l_shop = getInfoShop(p_CodeShop, p_log);
            return l_shop == null ? null : l_shop.loj_CodigoMembro;
        }

        /// <summary>
        /// Inserts the operators not stored yet and updates the others; returns the stored rows
        /// </summary>
        public List<OperadorLoja_Local> up_ExecuteInsertUpdateOperators(List<OperadorLoja_Local> p_operators)
        {
            return p_operators == null ? null : Up_InsertUpdateGenericTable<OperadorLoja_Local>(p_operators.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// Inserts the customers not stored yet and updates the others; returns the stored rows
        /// </summary>
        public List<Cliente> up_ExecuteInsertUpdateClient(List<Cliente> p_customers)
        {
            return p_customers == null ? null : Up_InsertUpdateGenericTable<Cliente>(p_customers.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// The latest date stored for the shop in the named table (its date column), or DateTime.MinValue
        /// </summary>
        public DateTime selectDateGeneric(int p_CodeShop, string p_TableName)
        {
            DateTime? l_date = MaxForShop<DateTime?>(p_CodeShop, p_TableName, m => (Nullable.GetUnderlyingType(m.Type) ?? m.Type) == typeof(DateTime));
            return l_date ?? DateTime.MinValue;
        }

        /// <summary>
        /// The highest code (its _Codigo column) stored for the shop in the named table, or 0
        /// </summary>
        public int Up_GetUltimateCode(int p_CodeShop, string p_TableName)
        {
            return MaxForShop<int?>(p_CodeShop, p_TableName, m => m.MappedName.EndsWith("_Codigo")) ?? 0;
        }

        /// <summary>
        /// MAX of the first column that p_column selects over the rows of the named mapped table
        /// whose ..._CodigoLoja column is the shop; default of T when there is none or on error
        /// </summary>
        private T MaxForShop<T>(int p_CodeShop, string p_TableName, Func<MetaDataMember, bool> p_column)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    MetaTable l_table = db.Mapping.GetTables().First(t => t.TableName == p_TableName);
                    string l_shop = l_table.RowType.PersistentDataMembers.First(m => m.MappedName.EndsWith("_CodigoLoja")).MappedName;
                    string l_column = l_table.RowType.PersistentDataMembers.First(p_column).MappedName;
                    T l_max = db.ExecuteQuery<T>("SELECT MAX([" + l_column + "]) FROM [" + l_table.TableName + "] WHERE [" + l_shop + "] = {0}", p_CodeShop).FirstOrDefault();
                    log.Info("MAX(" + l_column + ") of " + p_TableName + " for shop " + p_CodeShop + ": " + l_max);
                    return l_max;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return default(T);
            }
        }

        /// <summary>
        /// The shop's customisation rows
        /// </summary>
        public List<Customizacao> getCustomizacao(NTLog p_log, int p_codeShop)
        {
            return Read(db => db.Customizacao.Where(c => c.cst_CodigoLoja == p_codeShop).OrderBy(c => c.cst_Campo).ToList());
        }

        /// <summary>
        /// Lets the shop take the next version: its Loja row's loj_NaoAtualizaVersao goes back to 'N'.
        /// False when the shop is unknown or on error.
        /// </summary>
        public bool ReleaseShopVersion(int p_codeShop, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    Loja l_shop = db.Loja.Where(s => s.loj_Codigo == p_codeShop).FirstOrDefault();
                    if (l_shop == null)
                        return false;
                    l_shop.loj_NaoAtualizaVersao = 'N';
                    db.SubmitChanges();
                    log.Info("Version of shop " + p_codeShop + " released");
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
        /// The shop's operators
        /// </summary>
        public List<OperadorLoja_Local> getOperadorLoja_Local(int p_codeShop, NTLog p_log)
        {
            return Read(db => db.OperadorLoja_Local.Where(o => o.oll_CodigoLoja == p_codeShop).OrderBy(o => o.oll_CodigoOperador).ToList());
        }

        /// <summary>
        /// Stores the shop's equipment settings (converted INI rows) under the shop's code
        /// </summary>
        public bool ConfigEquipmentShop(int p_codeShop, List<object> generic)
        {
            if (generic == null)
                return false;
            foreach (INI l_row in generic.Cast<INI>())
                l_row.ini_CodigoLoja = p_codeShop;
            return Up_InsertUpdateGenericTable<INI>(generic, null) != null;
        }

        /// <summary>
        /// Stores the shop's local synchronisation states under the shop's code
        /// </summary>
        public void UPLocalSyncStatus(int p_codeShop, IList<LocalSyncStatus> p_table)
        {
            if (p_table == null)
                return;
            foreach (LocalSyncStatus l_row in p_table)
                l_row.lss_CodigoLoja = p_codeShop;
            Up_InsertUpdateGenericTable<LocalSyncStatus>(p_table.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// Inserts the local logins not stored yet and updates the others; returns the stored rows
        /// </summary>
        public List<LoginLocal> Up_LoginLocal(IList<LoginLocal> p_table, NTLog p_log)
        {
            return p_table == null ? null : Up_InsertUpdateGenericTable<LoginLocal>(p_table.Cast<object>().ToList(), null);
        }
    }
}
