using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        public List<Orders> UpdateOrders(List<object> l_ShopOrdersToInsert, string p_typeConveyor, string p_codigoExterno, List<Covers> l_ShopCovers)
        {
            throw new NotImplementedException();
        }

        public List<B2BClaim> GetB2BClaim(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<B2BClaimArticleCategory> GetB2BClaimArticleCategory(long ID, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<pWS_Synchro_NewClientB2BResult> getNewCustomerB2B(int p_CodeShop, int p_country, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool UpdateB2BLocalCliente(int p_CodeShop, int codeClientB2B, int Newcode, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<pWS_Synchro_NewClientB2BResult> getUpdatedCustomerB2B(int p_CodeShop, int p_country, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<B2BUniforme> getB2BUniforme(int p_CodeShop, List<string> p_CodigoBarras, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<B2BUniforme> getB2BUniformeByCodeBFU(int p_CodeShop, int p_CodigoBFU, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<B2BFuncionario> GetB2BFuncionario(int p_CodeShop, int codelocal, int country, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public void UpdateUniformeBSC(int p_CodeShop, string p_CodigoBarras, int Code, int CodeEmp, int value, int? IdBrand, int? IdSize, int? IdColor, string Comment, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool UpdateB2BUniforme(int p_CodeShop, string p_CodigoBarras, int Code, int CodeEmp, int value, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool UpdateB2BFuncionario(int p_CodeShop, int Code, int CodeCliB2B, short value, DateTime DateTck, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Orders> GetOrders(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public OrderCustomers GetOrderCustomers(int ID, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<OrdersDetails> GetOrdersDetails(int ID, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<B2BFuncionario> up_ExecuteUpdateB2B(List<B2BFuncionario> p_arg0)
        {
            throw new NotImplementedException();
        }
    }
}
