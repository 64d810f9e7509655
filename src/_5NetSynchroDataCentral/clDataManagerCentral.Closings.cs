using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        /// <summary>
        /// Stores the converted lines of a shop's VAT journal (new lines inserted, known ones updated);
        /// false on error
        /// </summary>
        public bool InsertDCI_AR_DiarioDeIva(List<object> p_lines, NTLog p_log)
        {
            try
            {
                List<DCI_AR_DiarioDeIva> l_stored = Up_InsertUpdateGenericTable<DCI_AR_DiarioDeIva>(p_lines, null);
                p_log.Info("InsertDCI_AR_DiarioDeIva: " + (l_stored == null ? "failed" : l_stored.Count + " lines stored"));
                return l_stored != null;
            }
            catch (Exception ex)
            {
                p_log.TraceException(ex);
                return false;
            }
        }

        /// <summary>
        /// The highest VAT journal line id stored for the shop, 0 when it has none yet
        /// </summary>
        public int GetIdDCI_AR_DiarioDeIva(int p_CodeShop, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    int l_id = db.DCI_AR_DiarioDeIva.Where(d => d.dci_CodigoLoja == p_CodeShop).Select(d => (int?)d.dci_ID).Max() ?? 0;
                    p_log.Info("GetIdDCI_AR_DiarioDeIva: shop " + p_CodeShop + ", last id " + l_id);
                    return l_id;
                }
            }
            catch (Exception ex)
            {
                p_log.TraceException(ex);
                return 0;
            }
        }

        /// <summary>
        /// Stores a shop's tracking lots under the shop's local code (new lots inserted, known ones
        /// updated); returns the stored lots, or null on error
        /// </summary>
        public List<Lot> up_ExecuteUpdateTracking(List<Lot> p_lots, int p_CodigoLojaLocal)
        {
            try
            {
                foreach (Lot l_lot in p_lots)
                    l_lot.lot_CodigoLoja = p_CodigoLojaLocal;
                List<Lot> l_stored = Up_InsertUpdateGenericTable<Lot>(p_lots.Cast<object>().ToList(), null);
                log.Info("up_ExecuteUpdateTracking: shop " + p_CodigoLojaLocal + ", " + (l_stored == null ? "failed" : l_stored.Count + " lots stored"));
                return l_stored;
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }
    }
}
