/*
 * Exposes the DCI_AR_DiarioDeIva table through the shared DataCentralDataContext.
 */
using System.Data.Linq;

namespace _5NetSynchroDataCentral
{
    public partial class DataCentralDataContext
    {
        public Table<DCI_AR_DiarioDeIva> DCI_AR_DiarioDeIva => GetTable<DCI_AR_DiarioDeIva>();
    }
}
