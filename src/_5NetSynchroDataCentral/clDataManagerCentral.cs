using System;
using System.Collections.Generic;
using System.Linq;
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
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                    return db.TB_ScriptSQL.Where(s => s.scr_CodigoLoja == p_CodeShop && s.scr_CodigoPais == p_CountryCode).OrderBy(s => s.scr_Codigo).ToList();
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// The tickets queued for the shop and its country
        /// </summary>
        public List<TB_TicketToSynchro> getTicketListFromTbSynchro(int p_CodeShop, int p_CountryCode)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                    return db.TB_TicketToSynchro.Where(t => t.tts_CodigoLoja == p_CodeShop && t.tts_CodigoPais == p_CountryCode).OrderBy(t => t.tts_Codigo).ToList();
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
    }
}
