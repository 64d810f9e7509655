using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        public bool InsertDCI_AR_DiarioDeIva(List<object> l_convert, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public int GetIdDCI_AR_DiarioDeIva(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Lot> up_ExecuteUpdateTracking(List<Lot> p_arg0, int p_CodigoLojaLocal)
        {
            throw new NotImplementedException();
        }
    }
}
