using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Reads and writes a shop's central database; each method opens its own DataCentralDataContext
    /// on the connection string set with setConnexionString, logs, and returns null (or false) on error
    /// </summary>
    public partial class clDataManagerCentral
    {
        private string connexion;
        private NTLog log;

        public void setConnexionString(string p_connexion, NTLog p_log)
        {
            connexion = p_connexion;
            log = p_log;
        }

        public string getConnexionString()
        {
            return connexion;
        }

        /// <summary>
        /// The shop's central row, or null when it is unknown or on error
        /// </summary>
        public TB_CentralShop getShop(int p_CodeShop, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                    return db.TB_CentralShop.Where(s => s.loj_Codigo == p_CodeShop).FirstOrDefault();
            }
            catch (Exception ex)
            {
                p_log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// The SQL scripts queued for the shop and its country
        /// </summary>
        public List<TB_ScriptSQL> getScriptList(int p_CodeShop, int p_CountryCode)
        {
            return Read(db => db.TB_ScriptSQL.Where(s => s.scr_CodigoLoja == p_CodeShop && s.scr_CodigoPais == p_CountryCode).OrderBy(s => s.scr_Codigo).ToList());
        }

        /// <summary>
        /// The tickets queued for the shop and its country
        /// </summary>
        public List<TB_TicketToSynchro> getTicketListFromTbSynchro(int p_CodeShop, int p_CountryCode)
        {
            return Read(db => db.TB_TicketToSynchro.Where(t => t.tts_CodigoLoja == p_CodeShop && t.tts_CodigoPais == p_CountryCode).OrderBy(t => t.tts_Codigo).ToList());
        }

        /// <summary>
        /// Stores converted rows of a central table: a row whose key is not stored yet is inserted,
        /// a stored one gets the row's columns (those that p_mode lets change). Returns the stored
        /// rows, or null on error.
        /// </summary>
        public List<T> Up_InsertUpdateGenericTable<T>(List<object> p_rows, string p_mode) where T : class
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    // the rows go back to the caller after the context is closed: no lazy loading of their children
                    db.DeferredLoadingEnabled = false;
                    List<T> l_stored = new List<T>();
                    foreach (T l_row in p_rows.Cast<T>())
                        l_stored.Add(StoreRow(db, l_row, p_mode));
                    db.SubmitChanges();
                    log.Info(l_stored.Count + " rows stored in " + typeof(T).Name);
                    return l_stored;
                }
            }
            catch (Exception ex)
            {
                log.Error("Up_InsertUpdateGenericTable<" + typeof(T).Name + ">: " + ex.Message);
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Queues the insert of a row whose key is not stored yet (with the children of its
        /// associations), or copies its columns onto the stored row and stores its children the
        /// same way; returns the row that will be stored
        /// </summary>
        private T StoreRow<T>(DataCentralDataContext db, T p_row, string p_mode) where T : class
        {
            Table<T> l_table = db.GetTable<T>();
            MetaType l_meta = db.Mapping.GetTable(typeof(T)).RowType;
            T l_existing = IsNew(l_meta, p_row) ? null : l_table.FirstOrDefault(KeyEquals(l_meta, p_row));
            if (l_existing == null)
            {
                l_table.InsertOnSubmit(p_row);
                return p_row;
            }
            object l_target = l_existing;
            foreach (MetaDataMember l_column in l_meta.PersistentDataMembers.Where(m => !m.IsPrimaryKey && !m.IsAssociation && !m.IsDbGenerated && Updates(p_mode, m.Name)))
                l_column.MemberAccessor.SetBoxedValue(ref l_target, l_column.MemberAccessor.GetBoxedValue(p_row));
            foreach (MetaAssociation l_children in l_meta.Associations.Where(a => a.IsMany))
            {
                IList l_storedChildren = (IList)l_children.ThisMember.MemberAccessor.GetBoxedValue(l_existing);
                foreach (object l_child in (IEnumerable)l_children.ThisMember.MemberAccessor.GetBoxedValue(p_row))
                    l_storedChildren.Add(typeof(clDataManagerCentral).GetMethod("StoreRow", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(l_child.GetType()).Invoke(this, new object[] { db, l_child, p_mode }));
            }
            return l_existing;
        }

        /// <summary>
        /// Runs p_query on a new context, logs the row count; null on error
        /// </summary>
        private List<T> Read<T>(Func<DataCentralDataContext, List<T>> p_query)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<T> l_rows = p_query(db);
                    log.Info(l_rows.Count + " " + typeof(T).Name + " rows read");
                    return l_rows;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// The columns that an upload in the given mode changes on a row already stored
        /// </summary>
        private static bool Updates(string p_mode, string p_column)
        {
            switch (p_mode)
            {
                case "Cliente_NewCustomers":
                    return false;
                case "Cliente_CleanWay":
                    return p_column == "cli_Nome" || p_column == "cli_EMail";
                case "Prepayment":
                    return p_column == "ccl_Saldo";
                default:
                    return true;
            }
        }

        /// <summary>
        /// A row whose generated key has no value yet
        /// </summary>
        private static bool IsNew(MetaType p_meta, object p_row)
        {
            return p_meta.IdentityMembers.Any(k => k.IsDbGenerated && Equals(k.MemberAccessor.GetBoxedValue(p_row), Activator.CreateInstance(k.Type)));
        }

        /// <summary>
        /// row => row.key1 == value1 &amp;&amp; ... for the key columns of p_row
        /// </summary>
        private static Expression<Func<T, bool>> KeyEquals<T>(MetaType p_meta, T p_row)
        {
            ParameterExpression l_parameter = Expression.Parameter(typeof(T), "row");
            Expression l_body = p_meta.IdentityMembers
                .Select(k => (Expression)Expression.Equal(Expression.PropertyOrField(l_parameter, k.Name), Expression.Constant(k.MemberAccessor.GetBoxedValue(p_row), k.Type)))
                .Aggregate(Expression.AndAlso);
            return Expression.Lambda<Func<T, bool>>(l_body, l_parameter);
        }
    }
}
