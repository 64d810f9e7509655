using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        public bool UpdateLastDatesSynchroUP(int p_VariationsInMinutes, int p_DelaisDeLivraison, int p_CodeShop, string p_Processus)
        {
            throw new NotImplementedException();
        }

        public Loja getInfoShop(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<LogActionOptIn> getLogActionOptIn(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ClientMKT> GetClientMKT(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Cliente> GetClienteByDataUltimaAlteracaoCentral(DateTime DataUltimaAlteracaoCentral, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Cliente> GetClienteByDataUltimaAlteracaoCentralByCodeShop(int p_CodeShop, DateTime DataUltimaAlteracaoCentral, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool UpdateDatesShop(int p_CodeShop, string type, DateTime dateMAJ, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public int? GetMemberByShop(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<OperadorLoja_Local> up_ExecuteInsertUpdateOperators(List<OperadorLoja_Local> p_arg0)
        {
            throw new NotImplementedException();
        }

        public List<Cliente> up_ExecuteInsertUpdateClient(List<Cliente> p_arg0)
        {
            throw new NotImplementedException();
        }

        public DateTime selectDateGeneric(int p_CodeShop, string p_TableName)
        {
            throw new NotImplementedException();
        }

        public int Up_GetUltimateCode(int p_CodeShop, string p_TableName)
        {
            throw new NotImplementedException();
        }

        public List<Customizacao> getCustomizacao(NTLog p_log, int p_codeShop)
        {
            throw new NotImplementedException();
        }

        public bool ReleaseShopVersion(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<OperadorLoja_Local> getOperadorLoja_Local(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool ConfigEquipmentShop(int p_codeShop, List<object> generic)
        {
            throw new NotImplementedException();
        }

        public void UPLocalSyncStatus(int p_codeShop, IList<LocalSyncStatus> p_table)
        {
            throw new NotImplementedException();
        }

        public List<LoginLocal> Up_LoginLocal(IList<LoginLocal> p_table, NTLog p_log)
        {
            throw new NotImplementedException();
        }
    }
}
