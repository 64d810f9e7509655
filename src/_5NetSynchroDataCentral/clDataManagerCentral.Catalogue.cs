using System;
using System.Collections.Generic;
using System.Linq;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        public List<PriceList> getTabelaPrecoServicoByID(int p_ID, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ProdutoUpdated> getProducts(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ProdutoGrupo> getGroupProdcuct(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ProdutoSubGrupo> getSubGroupProduct(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ProdutoMarca> getProdcuctBrand(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PriceListProducts> getTabelaPrecoProduto(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PriceListKilo> getPriceListKilo(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PriceListKit> getPriceListKit(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PecaAdicional> getAddArticles(NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<UnidadeSoftwareExterno> getShopSoftware(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<EmailDestinatario> getEmailDestinataire(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool DeleteSincronizacaoLojaWithCode(int p_codeShop, int Code, string Prefix, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool DeleteSincronizacaoLojaWithCodeString(int p_codeShop, List<string> Code, string Prefix, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool DeleteSincronizacaoLojaWithCodeString(int p_codeShop, string Code, string Prefix, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool DeleteSincronizacaoLojaWithListCode(int p_codeShop, List<int> Code, string Prefix, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<TabelaPrecoServicoOrdenacaoPeca> GetOrdenacaoPeca(int p_CodeShop, int codelocal, int country, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<CEPCidade> GetCEPCidade(NTLog p_log, int p_arg1)
        {
            throw new NotImplementedException();
        }

        public List<DominioEmail> GetEmailDomaine(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Models.TofUpdate> getTofUpdate(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<SincronizacaoLoja> getSincronizacaoLoja(int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool DeleteSincronizacaoLoja(int p_codeShop, string Prefix, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public bool ValidationDownOK(int p_codeShop, string p_Table, List<int> OldValue, List<int> NewValue, NTLog p_log, int p_CodeCountry)
        {
            throw new NotImplementedException();
        }

        public List<ServicoGrupo> getGroupServices(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ServicoUpdated> getServices(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<ServicoUpdated> getServicesByIds(int p_CodeCountry, int p_codeShop, List<int> serviceIds, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PecaUpdated> getArticlesByIds(int p_CodeCountry, int p_CodeShop, List<int> ArticleIDs, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PecaUpdated> getArticles(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PecaFamilia> getFamilyArticles(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<PriceList> getTabelaPrecoServico(int p_CodeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Equipamento> getEqt(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<Impressora> getPrinter(int p_codeShop, int codeLocal, NTLog p_log)
        {
            throw new NotImplementedException();
        }

        public List<TagsArticles> Up_NewTagsArticlesByShop(IList<TagsArticles> p_table, int p_codeShop, NTLog p_log)
        {
            throw new NotImplementedException();
        }
    }
}
