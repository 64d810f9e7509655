using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        /// <summary>
        /// The lines of the service price list p_ID
        /// </summary>
        public List<PriceList> getTabelaPrecoServicoByID(int p_ID, NTLog p_log)
        {
            return Copy<TabelaPrecoServico, PriceList>(Read(db => db.TabelaPrecoServico.Where(t => t.tps_CodigoTabela == p_ID).ToList()));
        }

        /// <summary>
        /// The products of the country queued for the shop
        /// </summary>
        public List<ProdutoUpdated> getProducts(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            return Copy<Produto, ProdutoUpdated>(Queued<Produto>(p_codeShop, p => p.pro_CodigoPais == p_CodeCountry));
        }

        /// <summary>
        /// The product groups queued for the shop
        /// </summary>
        public List<ProdutoGrupo> getGroupProdcuct(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ProdutoGrupo>(p_codeShop);
        }

        /// <summary>
        /// The product subgroups queued for the shop
        /// </summary>
        public List<ProdutoSubGrupo> getSubGroupProduct(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ProdutoSubGrupo>(p_codeShop);
        }

        /// <summary>
        /// The product brands queued for the shop
        /// </summary>
        public List<ProdutoMarca> getProdcuctBrand(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<ProdutoMarca>(p_codeShop);
        }

        /// <summary>
        /// The product prices queued for the shop
        /// </summary>
        public List<PriceListProducts> getTabelaPrecoProduto(int p_codeShop, NTLog p_log)
        {
            return Copy<TabelaPrecoProduto, PriceListProducts>(Queued<TabelaPrecoProduto>(p_codeShop));
        }

        /// <summary>
        /// The prices by the kilo queued for the shop
        /// </summary>
        public List<PriceListKilo> getPriceListKilo(int p_codeShop, NTLog p_log)
        {
            return Copy<TabelaPrecoKilo, PriceListKilo>(Queued<TabelaPrecoKilo>(p_codeShop));
        }

        /// <summary>
        /// The kit prices queued for the shop
        /// </summary>
        public List<PriceListKit> getPriceListKit(int p_codeShop, NTLog p_log)
        {
            return Copy<TabelaPrecoKit, PriceListKit>(Queued<TabelaPrecoKit>(p_codeShop));
        }

        /// <summary>
        /// All the additional articles (the same for every shop)
        /// </summary>
        public List<PecaAdicional> getAddArticles(NTLog p_log)
        {
            return Read(db => db.GetTable<PecaAdicional>().ToList());
        }

        /// <summary>
        /// The external software queued for the shop
        /// </summary>
        public List<UnidadeSoftwareExterno> getShopSoftware(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<UnidadeSoftwareExterno>(p_codeShop);
        }

        /// <summary>
        /// The e-mail recipients queued for the shop
        /// </summary>
        public List<EmailDestinatario> getEmailDestinataire(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<EmailDestinatario>(p_codeShop);
        }

        /// <summary>
        /// Takes the row Code of the table Prefix off the shop's queue
        /// </summary>
        public bool DeleteSincronizacaoLojaWithCode(int p_codeShop, int Code, string Prefix, NTLog p_log)
        {
            return Unqueue(p_codeShop, Prefix, new List<string> { Code.ToString(CultureInfo.InvariantCulture) });
        }

        /// <summary>
        /// Takes the rows Code of the table Prefix off the shop's queue
        /// </summary>
        public bool DeleteSincronizacaoLojaWithCodeString(int p_codeShop, List<string> Code, string Prefix, NTLog p_log)
        {
            return Unqueue(p_codeShop, Prefix, Code.ToList());
        }

        /// <summary>
        /// Takes the row Code of the table Prefix off the shop's queue
        /// </summary>
        public bool DeleteSincronizacaoLojaWithCodeString(int p_codeShop, string Code, string Prefix, NTLog p_log)
        {
            return Unqueue(p_codeShop, Prefix, new List<string> { Code });
        }

        /// <summary>
        /// Takes the rows Code of the table Prefix off the shop's queue
        /// </summary>
        public bool DeleteSincronizacaoLojaWithListCode(int p_codeShop, List<int> Code, string Prefix, NTLog p_log)
        {
            return Unqueue(p_codeShop, Prefix, Code.Select(c => c.ToString(CultureInfo.InvariantCulture)).ToList());
        }

        /// <summary>
        /// The order of the articles in the price lists of the country, queued for the shop
        /// </summary>
        public List<TabelaPrecoServicoOrdenacaoPeca> GetOrdenacaoPeca(int p_CodeShop, int codelocal, int country, NTLog p_log)
        {
            return Queued<TabelaPrecoServicoOrdenacaoPeca>(p_CodeShop, o => o.tso_CodigoPais == country);
        }

        /// <summary>
        /// The post codes queued for the shop p_codeShop
        /// </summary>
        public List<CEPCidade> GetCEPCidade(NTLog p_log, int p_codeShop)
        {
            return Queued<CEPCidade>(p_codeShop);
        }

        /// <summary>
        /// The e-mail domains queued for the shop
        /// </summary>
        public List<DominioEmail> GetEmailDomaine(int p_CodeShop, NTLog p_log)
        {
            return Queued<DominioEmail>(p_CodeShop);
        }

        /// <summary>
        /// How many rows of each table (prefix) are queued for the shop
        /// </summary>
        public List<Models.TofUpdate> getTofUpdate(int p_codeShop, NTLog p_log)
        {
            return Read(db => db.SincronizacaoLoja.Where(s => s.sil_CodigoLoja == p_codeShop).ToList()
                .GroupBy(s => s.sil_Prefixo).OrderBy(g => g.Key)
                .Select(g => new Models.TofUpdate { Prefix = g.Key, Count = g.Count() }).ToList());
        }

        /// <summary>
        /// The shop's queue, in the order it was filled
        /// </summary>
        public List<SincronizacaoLoja> getSincronizacaoLoja(int p_codeShop, NTLog p_log)
        {
            return Read(db => db.SincronizacaoLoja.Where(s => s.sil_CodigoLoja == p_codeShop).OrderBy(s => s.sil_Codigo).ToList());
        }

        /// <summary>
        /// Takes every row of the table Prefix off the shop's queue
        /// </summary>
        public bool DeleteSincronizacaoLoja(int p_codeShop, string Prefix, NTLog p_log)
        {
            return Unqueue(p_codeShop, Prefix, null);
        }

        /// <summary>
        /// The shop took down the rows OldValue of the table p_Table: they leave its queue
        /// </summary>
        public bool ValidationDownOK(int p_codeShop, string p_Table, List<int> OldValue, List<int> NewValue, NTLog p_log, int p_CodeCountry)
        {
            return DeleteSincronizacaoLojaWithListCode(p_codeShop, OldValue, p_Table, p_log);
        }

        /// <summary>
        /// The service groups of the country queued for the shop
        /// </summary>
        public List<ServicoGrupo> getGroupServices(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            return Queued<ServicoGrupo>(p_codeShop, g => g.sgr_CodigoPais == p_CodeCountry);
        }

        /// <summary>
        /// The services of the country queued for the shop
        /// </summary>
        public List<ServicoUpdated> getServices(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            return Copy<Servico, ServicoUpdated>(Queued<Servico>(p_codeShop, s => s.srv_CodigoPais == p_CodeCountry));
        }

        /// <summary>
        /// The services of the country among serviceIds
        /// </summary>
        public List<ServicoUpdated> getServicesByIds(int p_CodeCountry, int p_codeShop, List<int> serviceIds, NTLog p_log)
        {
            return Copy<Servico, ServicoUpdated>(Read(db => WithKeys<Servico>(db, serviceIds.Select(i => (object)i), s => s.srv_CodigoPais == p_CodeCountry)));
        }

        /// <summary>
        /// The articles of the country among ArticleIDs
        /// </summary>
        public List<PecaUpdated> getArticlesByIds(int p_CodeCountry, int p_CodeShop, List<int> ArticleIDs, NTLog p_log)
        {
            return Copy<Peca, PecaUpdated>(Read(db => WithKeys<Peca>(db, ArticleIDs.Select(i => (object)i), p => p.pec_CodigoPais == p_CodeCountry)));
        }

        /// <summary>
        /// The articles of the country queued for the shop
        /// </summary>
        public List<PecaUpdated> getArticles(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            return Copy<Peca, PecaUpdated>(Queued<Peca>(p_codeShop, p => p.pec_CodigoPais == p_CodeCountry));
        }

        /// <summary>
        /// The article families of the country queued for the shop
        /// </summary>
        public List<PecaFamilia> getFamilyArticles(int p_codeShop, int codeLocal, int p_CodeCountry, NTLog p_log)
        {
            return Queued<PecaFamilia>(p_codeShop, f => f.pfa_CodigoPais == p_CodeCountry);
        }

        /// <summary>
        /// The service price lines queued for the shop
        /// </summary>
        public List<PriceList> getTabelaPrecoServico(int p_CodeShop, NTLog p_log)
        {
            return Copy<TabelaPrecoServico, PriceList>(Queued<TabelaPrecoServico>(p_CodeShop));
        }

        /// <summary>
        /// The equipment queued for the shop
        /// </summary>
        public List<Equipamento> getEqt(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Equipamento>(p_codeShop);
        }

        /// <summary>
        /// The printers queued for the shop
        /// </summary>
        public List<Impressora> getPrinter(int p_codeShop, int codeLocal, NTLog p_log)
        {
            return Queued<Impressora>(p_codeShop);
        }

        /// <summary>
        /// Stores the shop's article tags (new ones inserted, known ones updated) and returns them
        /// </summary>
        public List<TagsArticles> Up_NewTagsArticlesByShop(IList<TagsArticles> p_table, int p_codeShop, NTLog p_log)
        {
            foreach (TagsArticles l_tag in p_table)
                l_tag.tga_CodigoLoja = p_codeShop;
            return Up_InsertUpdateGenericTable<TagsArticles>(p_table.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// Rows of T whose key is queued for the shop in SincronizacaoLoja under T's prefix (its key
        /// column's name up to "_"), that pass p_filter when one is given; null on error
        /// </summary>
        private List<T> Queued<T>(int p_codeShop, Expression<Func<T, bool>> p_filter = null) where T : class
        {
            return Read(db =>
            {
                string l_prefix = Key<T>(db).MappedName.Split('_')[0];
                List<SincronizacaoLoja> l_queue = db.SincronizacaoLoja.Where(s => s.sil_CodigoLoja == p_codeShop && s.sil_Prefixo == l_prefix).ToList();
                return WithKeys(db, l_queue.Select(s => s.sil_CodigoRegistro), p_filter);
            });
        }

        /// <summary>
        /// Rows of T whose key is among p_codes (converted to the key's type) and that pass p_filter
        /// </summary>
        private static List<T> WithKeys<T>(DataCentralDataContext db, IEnumerable<object> p_codes, Expression<Func<T, bool>> p_filter) where T : class
        {
            MetaDataMember l_key = Key<T>(db);
            List<object> l_codes = p_codes.ToList();
            if (l_codes.Count == 0)
                return new List<T>();
            Array l_values = Array.CreateInstance(l_key.Type, l_codes.Count);
            for (int i = 0; i < l_codes.Count; i++)
                l_values.SetValue(Convert.ChangeType(l_codes[i], l_key.Type, CultureInfo.InvariantCulture), i);
            ParameterExpression l_row = Expression.Parameter(typeof(T), "row");
            Expression l_in = Expression.Call(typeof(Enumerable), "Contains", new[] { l_key.Type }, Expression.Constant(l_values), Expression.PropertyOrField(l_row, l_key.Name));
            IQueryable<T> l_rows = db.GetTable<T>().Where(Expression.Lambda<Func<T, bool>>(l_in, l_row));
            return (p_filter == null ? l_rows : l_rows.Where(p_filter)).ToList();
        }

        private static MetaDataMember Key<T>(DataCentralDataContext db)
        {
            return db.Mapping.GetTable(typeof(T)).RowType.IdentityMembers[0];
        }

        /// <summary>
        /// The rows copied by name onto the result type that the shops take down (null stays null)
        /// </summary>
        private static List<TOut> Copy<TIn, TOut>(List<TIn> p_rows) where TOut : new()
        {
            return p_rows?.Select(r => { TOut l_out = new TOut(); clMapper.MapObjects(r, l_out); return l_out; }).ToList();
        }

        /// <summary>
        /// Deletes the shop's queue entries under p_prefix whose code is in p_codes (all when null)
        /// </summary>
        private bool Unqueue(int p_codeShop, string p_prefix, List<string> p_codes)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<SincronizacaoLoja> l_rows = db.SincronizacaoLoja.Where(s => s.sil_CodigoLoja == p_codeShop && s.sil_Prefixo == p_prefix).ToList()
                        .Where(s => p_codes == null || p_codes.Contains(s.sil_CodigoRegistro)).ToList();
                    db.SincronizacaoLoja.DeleteAllOnSubmit(l_rows);
                    db.SubmitChanges();
                    log.Info(l_rows.Count + " " + p_prefix + " rows taken off the queue of shop " + p_codeShop);
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return false;
            }
        }
    }
}
