using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    public partial class clDataManagerCentral
    {
        /// <summary>
        /// The rows of table p_Type whose generated key is above p_Code (those the shop does not
        /// have yet), in key order; p_Filter is not used
        /// </summary>
        public List<T> selectTableGeneric<T>(Type p_Type, int p_Code, string p_Filter) where T : class
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    MetaDataMember l_key = db.Mapping.GetTable(p_Type).RowType.IdentityMembers.First();
                    ParameterExpression l_row = Expression.Parameter(typeof(T), "row");
                    Expression l_code = Expression.PropertyOrField(l_row, l_key.Name);
                    List<T> l_rows = db.GetTable<T>()
                        .Where(Expression.Lambda<Func<T, bool>>(Expression.GreaterThan(l_code, Expression.Constant(p_Code)), l_row))
                        .OrderBy(Expression.Lambda<Func<T, int>>(l_code, l_row)).ToList();
                    log.Info(l_rows.Count + " " + p_Type.Name + " after code " + p_Code);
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
        /// The shop's package links marked to be removed ('S')
        /// </summary>
        public List<TabelaPrecoServicoPacoteLoja> getSubcriptionsToDelete(int p_CodeShop, NTLog p_log)
        {
            return Read(db => db.TabelaPrecoServicoPacoteLoja.Where(l => l.tpl_CodigoLoja == p_CodeShop && l.tpl_Excluido == "S").ToList());
        }

        /// <summary>
        /// The packages linked to the shop and not marked to be removed
        /// </summary>
        public List<TabelaPrecoServicoPacote> getSubcriptionsForOneShop(int p_codeShop, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<int> l_codes = db.TabelaPrecoServicoPacoteLoja.Where(l => l.tpl_CodigoLoja == p_codeShop && l.tpl_Excluido != "S").Select(l => l.tpl_CodigoPacote).ToList();
                    List<TabelaPrecoServicoPacote> l_rows = db.TabelaPrecoServicoPacote.Where(p => l_codes.Contains(p.tpp_Codigo)).OrderBy(p => p.tpp_Codigo).ToList();
                    log.Info(l_rows.Count + " subscriptions for shop " + p_codeShop);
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
        /// The packages linked to the shop, each with the card items that the shop sold of it
        /// </summary>
        public List<SubcriptionsUpdated> getSubcriptionsAndItemsForOneShop(int p_codeShop, NTLog p_log)
        {
            List<TabelaPrecoServicoPacote> l_packages = getSubcriptionsForOneShop(p_codeShop, p_log);
            return l_packages == null ? null : WithItems(l_packages, p_codeShop);
        }

        /// <summary>
        /// The packages queued ('tpp') in SincronizacaoLoja for the shop, each with the card items that the shop sold of it
        /// </summary>
        public List<SubcriptionsUpdated> getSubcriptionsUpdated(int p_codeShop, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<int> l_codes = db.GetTable<SincronizacaoLoja>().Where(s => s.sil_CodigoLoja == p_codeShop && s.sil_Prefixo == "tpp").Select(s => s.sil_CodigoRegistro).ToList().Select(int.Parse).ToList();
                    List<TabelaPrecoServicoPacote> l_packages = db.TabelaPrecoServicoPacote.Where(p => l_codes.Contains(p.tpp_Codigo)).OrderBy(p => p.tpp_Codigo).ToList();
                    return WithItems(l_packages, p_codeShop);
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Each package with the card items of it that the shop sold
        /// </summary>
        private List<SubcriptionsUpdated> WithItems(List<TabelaPrecoServicoPacote> p_packages, int p_codeShop)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<int> l_codes = p_packages.Select(p => p.tpp_Codigo).ToList();
                    List<TabelaPrecoServicoPacoteItemCartao> l_items = db.TabelaPrecoServicoPacoteItemCartao.Where(i => i.tci_CodigoLoja == p_codeShop && l_codes.Contains(i.tci_CodigoPacote)).OrderBy(i => i.tci_Codigo).ToList();
                    List<SubcriptionsUpdated> l_rows = p_packages.Select(p => new SubcriptionsUpdated { Subcription = p, Items = l_items.Where(i => i.tci_CodigoPacote == p.tpp_Codigo).ToList() }).ToList();
                    log.Info(l_rows.Count + " subscriptions with " + l_items.Count + " items for shop " + p_codeShop);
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
        /// Card subscriptions that reached the centre since the last synchronisation
        /// </summary>
        public List<pWS_Synchro_UpdatedSubcriptonsResult> GetUpdatedSubcriptonsOtherShops(DateTime p_datelastSynchro, NTLog p_log)
        {
            return Procedure(db => db.pWS_Synchro_UpdatedSubcriptons(p_datelastSynchro));
        }

        /// <summary>
        /// Card subscriptions of shops other than p_CodeShop that reached the centre since the last synchronisation
        /// </summary>
        public List<pWS_Synchro_UpdatedSubcriptonsByShopIDResult> GetUpdatedSubcriptonsOtherShopsByCodeshop(DateTime p_datelastSynchro, NTLog p_log, int p_CodeShop)
        {
            return Procedure(db => db.pWS_Synchro_UpdatedSubcriptonsByShopID(p_datelastSynchro, p_CodeShop));
        }

        /// <summary>
        /// Prepayments that other shops changed since the last synchronisation
        /// </summary>
        public List<pWS_Synchro_UpdatedPrepaymentsOtherShopResult> GetUpdatedPrepaymentsOtherShop(int p_CodeShop, DateTime p_datelastSynchro, NTLog p_log)
        {
            return Procedure(db => db.pWS_Synchro_UpdatedPrepaymentsOtherShop(p_CodeShop, p_datelastSynchro));
        }

        /// <summary>
        /// Prepayment operations that other shops made on the customer's card since the last synchronisation, other than IDOpe
        /// </summary>
        public List<pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarteResult> GetUpdatedPrepaymentsOtherShopForOneCarte(int p_CodeShop, DateTime p_datelastSynchro, decimal val, string idclient, string carte, long IDOpe, NTLog p_log)
        {
            return Procedure(db => db.pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarte(p_CodeShop, p_datelastSynchro, val, idclient, carte, IDOpe));
        }

        /// <summary>
        /// Cards of brand CodeMarque that other shops created since the last synchronisation less variablehour hours
        /// </summary>
        public List<pWS_Synchro_NewCarteResult> GeNewCarteByShop(int p_CodeShop, DateTime p_datelastSynchro, int variablehour, int CodeMarque, NTLog p_log)
        {
            return Procedure(db => db.pWS_Synchro_NewCarte(p_CodeShop, p_datelastSynchro, variablehour, CodeMarque));
        }

        /// <summary>
        /// The rows that a procedure of the central database returns, or null on error
        /// </summary>
        private List<T> Procedure<T>(Func<DataCentralDataContext, IEnumerable<T>> p_call)
        {
            return Read(db => p_call(db).ToList());
        }

        /// <summary>
        /// Stamps the customer's cards as changed now by the shop; false when the customer has no card
        /// </summary>
        public bool UpdateDataUltimaAlteracaoByCartaoCliente(int p_CodeShop, string ccl_IDCliente, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<CartaoCliente> l_cards = db.CartaoCliente.Where(c => c.ccl_IDCliente == ccl_IDCliente).ToList();
                    foreach (CartaoCliente l_card in l_cards)
                    {
                        l_card.ccl_DataUltimaAlteracao = DateTime.Now;
                        l_card.ccl_CodigoLojaAlteracao = p_CodeShop;
                    }
                    db.SubmitChanges();
                    log.Info(l_cards.Count + " cards of customer " + ccl_IDCliente + " stamped by shop " + p_CodeShop);
                    return l_cards.Count > 0;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return false;
            }
        }

        /// <summary>
        /// Cards that shops other than p_CodeShop changed since the last synchronisation
        /// </summary>
        public List<CartaoCliente> GetUpdatedCarteByShop(int p_CodeShop, DateTime p_datelastSynchro, NTLog p_log)
        {
            return Read(db => db.CartaoCliente.Where(c => c.ccl_DataUltimaAlteracao > p_datelastSynchro && c.ccl_CodigoLojaAlteracao != p_CodeShop).OrderBy(c => c.ccl_DataUltimaAlteracao).ToList());
        }

        /// <summary>
        /// True when vouchers are already recorded for the card and ticket; otherwise records them
        /// and returns false; null on error
        /// </summary>
        public bool? CheckInsertVouchers(string cardNumber, int shopCode, int ticketNumber, int ticketSerie, string idCliente)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    if (db.Vouchers.Any(v => v.vou_NumeroCartao == cardNumber && v.vou_CodigoLoja == shopCode && v.vou_NumeroTicket == ticketNumber && v.vou_SerieTicket == ticketSerie))
                        return true;
                    db.Vouchers.InsertOnSubmit(new Vouchers { vou_NumeroCartao = cardNumber, vou_CodigoLoja = shopCode, vou_NumeroTicket = ticketNumber, vou_SerieTicket = ticketSerie, vou_IDCliente = idCliente });
                    db.SubmitChanges();
                    log.Info("Vouchers recorded for card " + cardNumber + ", ticket " + shopCode + "/" + ticketSerie + "/" + ticketNumber);
                    return false;
                }
            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Stores the services used from card subscriptions
        /// </summary>
        public List<TabelaPrecoServicoPacoteItemCartaoExtrato> up_ExecuteUpdateServicoItem(List<TabelaPrecoServicoPacoteItemCartaoExtrato> p_servicesUsed)
        {
            return p_servicesUsed == null ? null : Up_InsertUpdateGenericTable<TabelaPrecoServicoPacoteItemCartaoExtrato>(p_servicesUsed.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// Stores the card subscriptions that the shop sold, under the shop's code
        /// </summary>
        public List<TabelaPrecoServicoPacoteItemCartao> Up_SubcriptionsByshop(List<object> genericUp, int p_codeShop, NTLog p_log)
        {
            if (genericUp == null)
                return null;
            foreach (TabelaPrecoServicoPacoteItemCartao l_row in genericUp)
                l_row.tci_CodigoLoja = p_codeShop;
            return Up_InsertUpdateGenericTable<TabelaPrecoServicoPacoteItemCartao>(genericUp, null);
        }

        /// <summary>
        /// Stores the subscription headers that the shop sent, under the shop's code
        /// </summary>
        public List<SubscriptionsSynchro> Up_NewSubcriptionsByshop(IList<SubscriptionsSynchro> p_table, int p_codeShop, NTLog p_log)
        {
            foreach (SubscriptionsSynchro l_row in p_table)
                l_row.sus_CodigoLoja = p_codeShop;
            return Up_InsertUpdateGenericTable<SubscriptionsSynchro>(p_table.Cast<object>().ToList(), null);
        }

        /// <summary>
        /// Packages queued for the shop to take down
        /// </summary>
        public List<pWS_SynchroDown_PacoteResult> GetSynchroDownPacote(NTLog p_log, int p_CodeShop)
        {
            return Procedure(db => db.pWS_SynchroDown_Pacote(p_CodeShop));
        }

        /// <summary>
        /// Subscriptions queued for the shop to take down
        /// </summary>
        public List<pWS_SynchroDown_SubscriptionsResult> GetSynchroDownSubscriptions(NTLog p_log, int p_CodeShop)
        {
            return Procedure(db => db.pWS_SynchroDown_Subscriptions(p_CodeShop));
        }

        /// <summary>
        /// Removes the shop's queued rows whose keys are given (the shop has taken them down)
        /// </summary>
        public bool Down_DeleteSincronizacaoLojaByKey(int p_codeShop, List<long> Key, NTLog p_log)
        {
            try
            {
                using (DataCentralDataContext db = new DataCentralDataContext(connexion))
                {
                    List<SincronizacaoLoja> l_rows = db.GetTable<SincronizacaoLoja>().Where(s => s.sil_CodigoLoja == p_codeShop && Key.Contains(s.sil_Codigo)).ToList();
                    db.GetTable<SincronizacaoLoja>().DeleteAllOnSubmit(l_rows);
                    db.SubmitChanges();
                    log.Info(l_rows.Count + " SincronizacaoLoja deleted for shop " + p_codeShop);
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
