using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace _5NetSynchroDataCentral
{
    public partial class DataCentralDataContext
    {
        public Table<B2BClienteLoja> B2BClienteLoja => GetTable<B2BClienteLoja>();
        public Table<B2BFuncionario> B2BFuncionario => GetTable<B2BFuncionario>();
        public Table<B2BUniforme> B2BUniforme => GetTable<B2BUniforme>();
        public Table<B2BClaim> B2BClaim => GetTable<B2BClaim>();
        public Table<B2BClaimArticleCategory> B2BClaimArticleCategory => GetTable<B2BClaimArticleCategory>();
        public Table<Orders> Orders => GetTable<Orders>();
        public Table<Covers> Covers => GetTable<Covers>();
        public Table<OrderCustomers> OrderCustomers => GetTable<OrderCustomers>();
        public Table<OrdersDetails> OrdersDetails => GetTable<OrdersDetails>();

        /// <summary>
        /// The B2B customers of a country for a shop: those the shop has no local code for yet
        /// (i_atualizados 0), or those changed since the shop last stored them (i_atualizados 1)
        /// </summary>
        [Function(Name = "dbo.pWS_Synchro_NewClientB2B")]
        public ISingleResult<pWS_Synchro_NewClientB2BResult> pWS_Synchro_NewClientB2B(
            [Parameter(DbType = "Int")] int? i_codigoLoja,
            [Parameter(DbType = "Int")] int? i_codigoPais,
            [Parameter(DbType = "Int")] int? i_atualizados)
        {
            IExecuteResult l_result = ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), i_codigoLoja, i_codigoPais, i_atualizados);
            return (ISingleResult<pWS_Synchro_NewClientB2BResult>)l_result.ReturnValue;
        }
    }
}
