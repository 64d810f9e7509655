/*
 * Turns rows sent by a shop, typed in _5NetSynchroData, into their _5NetSynchroDataCentral
 * counterparts, and writes tickets and shop information to the central database. A ticket goes
 * through convertToTicketCentral_UpdateAndInsert. Reflection helpers copy the header and each
 * child collection, and clMapper plays no part in that path. clDataManagerCentral saves the
 * ticket, B2B washing-unit movements are booked, and the ticket's pending synchro rows are
 * deleted. The Up_Convert methods and Up_genericConvertTables only convert lists, mostly through
 * clMapper, and most of them return null on failure. All methods log through the static log set by
 * the constructor.
 */
using System;
using System.Collections.Generic;
using _5NetSynchroData;
using _5netAPILibrary;
using System.Reflection;
using _5NetUtil;
using System.Linq;
using System.Data.Linq;
using _5NetSynchroDataCentral;

namespace WcfSynchro
{
    /// <summary>
    /// Converts the rows sent by the shops to the central types and stores tickets and shop infos in the central database
    /// </summary>
    public class clBusinessLayerWS
    {
        #region generic stuff
        /// <summary>
        /// The log object
        /// </summary>
        static NTLog log;

        /// <summary>
        /// Data manager for the central database. The constructor does not create it.
        /// convertToTicketCentral_UpdateAndInsert and IsVouchersExist each assign a new instance
        /// here, bound to the connection string they receive. setConnexionString then acts on
        /// whichever manager the last of those calls left in this field.
        /// </summary>
        _5NetSynchroDataCentral.clDataManagerCentral C_DataCentral;

        /// <summary>
        /// Creates the business layer with the log to use
        /// </summary>
        public clBusinessLayerWS(NTLog p_weblog)
        {
            // log is static, so this assignment replaces the log for every instance. It also
            // replaces it for the static methods Up_ConvertCovers, Up_genericConvertTables and
            // CountRowsConverted. Those static methods depend on at least one instance having been
            // constructed first. Until then log is null and their first log call throws.
            log = p_weblog;
        }
        /// <summary>
        /// As the name implies: the function handling updating the connexion string
        /// </summary>
        /// <param name="p_StringConnexionCentrale">The new string connexion to use</param>
        /// <param name="p_weblog">A log to be logging stuff</param>
        public void setConnexionString(String p_StringConnexionCentrale, NTLog p_weblog)
        {
            // Forwards to the current C_DataCentral. The field is null until
            // convertToTicketCentral_UpdateAndInsert or IsVouchersExist has run on this instance,
            // so calling this first throws a NullReferenceException. Later calls rebind only the
            // existing manager. The next ticket or voucher call creates a new manager with the
            // connection string it is given.
            this.C_DataCentral.setConnexionString(p_StringConnexionCentrale, p_weblog);
        }
        #endregion

        #region Ticket files (TicketPeca,TicketPrintedXML, etc)
        /// <summary>
        /// Converts one shop ticket and its children to the central model and saves it. Returns
        /// true only when the save succeeded and every later step finished without an exception,
        /// including the B2B washing-unit bookings and the removal of the synchro rows. False means
        /// either up_ExecuteUpdate_Ticket reported failure or something threw. In both cases
        /// DeleteTicketListFromTbSynchro is not reached, so the ticket's synchro rows remain.
        /// </summary>
        public bool convertToTicketCentral_UpdateAndInsert(_5NetSynchroData.Ticket p_ticketLocal, String s_connexionCentrale)
        {
            // Output parameters of Prc_UEInsertMovements. Every call in the item loop below shares
            // them, so after each call they hold that call's results. Those results are logged
            // right away and then overwritten by the next item's call.
            string o_proc = "";
            int? o_nummsg = 0;
            string o_txtmsg = "";
            // Defaults used when the B2B client row is not found: clientIsExempt true, the other
            // two false. With these values, items that qualify take the second, quantity-based
            // booking branch. When the client is found, all three flags are read from its row.
            bool clientIsExempt = true;
            bool uniteIsLavagem = false;
            bool uniformIsExempt = false;
            _5NetSynchroDataCentral.Ticket ticketCentral = new _5NetSynchroDataCentral.Ticket();
            // A new manager replaces the field on every call. It is bound to the connection string
            // passed in here, not to one set earlier through setConnexionString.
            C_DataCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            C_DataCentral.setConnexionString(s_connexionCentrale, log);
            try
            {
                // The header is converted first, through reflection. The five child collections
                // are then converted from the same local ticket and assigned onto the new central
                // object. A child converter that fails logs its error and returns null in place of
                // the set.
                ticketCentral = convertingTypeTicket(p_ticketLocal);
                ticketCentral.TicketPeca = up_ConvertTicketPeca_InTicket(p_ticketLocal);
                ticketCentral.FluxoCaixa = up_ConvertFluxoCaica_InTicket(p_ticketLocal);
                ticketCentral.FluxoCaixaAPagarEmissao = up_ConvertFluxoCaicaAPagarEmissao_InTicket(p_ticketLocal);
                ticketCentral.TicketProduto = up_ConvertTicketProduto_InTicket(p_ticketLocal);
                ticketCentral.TicketObservacao = up_ConvertTicketObservacao_InTicket(p_ticketLocal);

                // The B2B bookings and the synchro-row deletion run only after this returns true.
                // A failed save books no washing units, logs an error and returns false.
                if (C_DataCentral.up_ExecuteUpdate_Ticket(ticketCentral))
                {
                    log.Info("Ticket: " + ticketCentral.tck_Numero.ToString() + " remonté en centrale correctement");

                    #region B2B washing units
                    // Washing units are booked only for tickets tied to a B2B client whose
                    // tck_DataAnulacao is null. A ticket saved with an annulment date is stored,
                    // and its synchro rows are deleted, but it books nothing.
                    if (ticketCentral.tck_CodigoClienteB2B != null && ticketCentral.tck_DataAnulacao == null)
                    {
                        // A separate data context on the same connection string, used for the
                        // client lookup and the stored-procedure calls. The using block disposes
                        // it however the loop ends, including when a call throws.
                        using (_5NetSynchroDataCentral.DataCentralDataContext DB = new _5NetSynchroDataCentral.DataCentralDataContext(s_connexionCentrale))
                        {
                            //vérification si le client est exempté, si non on ne met pas à jour les points de gestion de numero de lavages
                            _5NetSynchroDataCentral.B2BCliente client = DB.B2BCliente.Where(c => c.bcl_Codigo == ticketCentral.tck_CodigoClienteB2B.Value).FirstOrDefault();
                            // A client code with no matching row leaves the three flags at the
                            // defaults set at the top of the method.
                            if (client != null)
                            {
                                // Each flag compares one column of the client row: the two control
                                // columns against the character '1', and bcl_UnidadeManutencaoYN
                                // against the number 1. Example: a client with '1', 1 and '0'
                                // books points. The same client with bcl_UnidadeManutencaoYN 0
                                // books quantities. With bcl_UniformeControle '1' it books
                                // nothing.
                                clientIsExempt = client.bcl_FuncionarioControleNumeroLavagens == '1';
                                uniteIsLavagem = client.bcl_UnidadeManutencaoYN == 1;
                                uniformIsExempt = client.bcl_UniformeControle == '1';
                            }
                            //getsion du nombre de lavages, 1 UE par item vendu
                            foreach (_5NetSynchroDataCentral.TicketPeca TPItem in ticketCentral.TicketPeca)
                            {
                                // First branch, for a client that counts in washing-unit points.
                                // An item qualifies when it names a B2B employee and carries
                                // points, the client control flag is set and uniform control is
                                // off. Items that name no employee skip both branches.
                                if (TPItem.tkp_CodigoFuncionarioB2B != null && TPItem.tkp_PontosUnidadeLavagem != null && clientIsExempt && uniteIsLavagem && !uniformIsExempt)
                                {
                                    // Points are booked as a negative movement, so an item with 4
                                    // points posts -4 for that employee. Zero or negative points
                                    // post nothing, and no log line is written for them.
                                    if (TPItem.tkp_PontosUnidadeLavagem.Value > 0)
                                    {
                                        log.Info(" GO Prc_UEInsertMovements avec UE: ");
                                        // Arguments in the order passed: the literal "5NET", the
                                        // literal "T", the employee code cast to int, and the B2B
                                        // client. Then come the shop, series, ticket number and
                                        // item number, the signed amount, the emission date with
                                        // its time part dropped by .Date, and the literal "Y".
                                        // Every other slot is null.
                                        DB.Prc_UEInsertMovements("5NET",
                                                                "T",
                                                               (int)TPItem.tkp_CodigoFuncionarioB2B,
                                                               ticketCentral.tck_CodigoClienteB2B, null,
                                                               ticketCentral.tck_CodigoLoja,
                                                               ticketCentral.tck_Serie,
                                                               ticketCentral.tck_Numero,
                                                               TPItem.tkp_NumeroItem,
                                                               TPItem.tkp_PontosUnidadeLavagem * -1, null, null,
                                                               ticketCentral.tck_DataEmissao.Date, null, null, null, null, null, null,
                                                               "Y",
                                                               ref o_proc,
                                                               ref o_nummsg,
                                                               ref o_txtmsg);

                                        // These values come back from the procedure through ref
                                        // and are only written to the log. A message reported by
                                        // the procedure does not stop the loop or change the
                                        // method's result.
                                        log.Info("o_proc: " + o_proc);
                                        log.Info("o_nummsg: " + o_nummsg);
                                        log.Info("o_txtmsg: " + o_txtmsg);

                                    }
                                }
                                else if (TPItem.tkp_CodigoFuncionarioB2B != null && TPItem.tkp_Quantidade != null && clientIsExempt && !uniteIsLavagem && !uniformIsExempt)
                                {
                                    if (TPItem.tkp_Quantidade.Value > 0)
                                    {
                                        log.Info(" GO Prc_UEInsertMovements: ");
                                        // Same procedure call as in the first branch. Only the
                                        // amount differs: tkp_Quantidade negated instead of
                                        // tkp_PontosUnidadeLavagem.
                                        DB.Prc_UEInsertMovements("5NET",
                                                               "T",
                                                               (int)TPItem.tkp_CodigoFuncionarioB2B,
                                                               ticketCentral.tck_CodigoClienteB2B, null,
                                                               ticketCentral.tck_CodigoLoja,
                                                               ticketCentral.tck_Serie,
                                                               ticketCentral.tck_Numero,
                                                               TPItem.tkp_NumeroItem,
                                                               TPItem.tkp_Quantidade * -1, null, null,
                                                               ticketCentral.tck_DataEmissao.Date, null, null, null, null, null, null,
                                                               "Y",
                                                               ref o_proc,
                                                               ref o_nummsg,
                                                               ref o_txtmsg);

                                        log.Info("o_proc: " + o_proc);
                                        log.Info("o_nummsg: " + o_nummsg);
                                        log.Info("o_txtmsg: " + o_txtmsg);


                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // The rows are removed by shop code and ticket number. This happens after the
                    // B2B block, so an exception thrown while booking the washing units sends the
                    // method to the catch and returns false with the rows kept.
                    C_DataCentral.DeleteTicketListFromTbSynchro(ticketCentral.tck_CodigoLoja, ticketCentral.tck_Numero);
                    return true;
                }
                else
                {
                    // up_ExecuteUpdate_Ticket returned false, so nothing was booked and
                    // DeleteTicketListFromTbSynchro is not called for this ticket.
                    log.Error("Ticket: " + ticketCentral.tck_Numero.ToString() + " n'est pas correctement remonté en centrale");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here and gives false. That covers the conversion helpers,
                // saving, the client lookup, the procedure calls and the synchro-row deletion.
                log.Error("Erreur dans la conversion des différentes foreign keys du ticket: " + ticketCentral.tck_Numero.ToString() + " erreur: " + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Builds the central ticket header by copying each public property of the local ticket
        /// whose name also exists on the central Ticket. Properties named Loja, Cliente and
        /// Convenio are skipped. A property whose value cannot be set, for instance because the
        /// types differ, throws inside the inner try and keeps the central default, with no log
        /// entry. The caller assigns the converted child collections afterwards. Returns null only
        /// if reading the property list itself throws.
        /// </summary>
        private _5NetSynchroDataCentral.Ticket convertingTypeTicket(_5NetSynchroData.Ticket p_ticketLocal)
        {
            _5NetSynchroDataCentral.Ticket ticketCentral = new _5NetSynchroDataCentral.Ticket();
            try
            {
                PropertyInfo[] PropertiesSrc = p_ticketLocal.GetType().GetProperties();
                foreach (PropertyInfo pi in PropertiesSrc)
                {
                    // The destination lookup is by exact, case-sensitive name on the central type.
                    // A source property with no twin there is ignored.
                    PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.Ticket).GetProperty(pi.Name);
                    if (propertyDest != null)
                    {
                        try
                        {
                            if (pi.Name != "Loja" && pi.Name != "Cliente" && pi.Name != "Convenio")
                                propertyDest.SetValue(ticketCentral, pi.GetValue(p_ticketLocal, null), null);
                        }
                        catch
                        {
                        }
                    }
                }
                return ticketCentral;
            }
            catch (Exception exception)
            {
                log.Fatal(exception.Message);
                return null;
            }
        }
        /// <summary>
        /// Converts the ticket's items. bouclerDansPeca copies each local item, then its three
        /// child sets are converted and appended to the new central item. Any exception makes the
        /// whole method log at Fatal and return null. That includes one from bouclerDansServico,
        /// which has no catch of its own.
        /// </summary>
        private EntitySet<_5NetSynchroDataCentral.TicketPeca> up_ConvertTicketPeca_InTicket(_5NetSynchroData.Ticket p_ticketLocal)
        {
            EntitySet<_5NetSynchroDataCentral.TicketPeca> tcpCentral = new EntitySet<_5NetSynchroDataCentral.TicketPeca>();
            try
            {
                foreach (_5NetSynchroData.TicketPeca pecaItemSrc in p_ticketLocal.TicketPeca)
                {
                    // A negative tkp_CodigoPeca is set to 0 on the local object itself before
                    // copying, so the caller's ticket changes too. An item with code -3 is stored
                    // centrally, and left locally, with code 0.
                    if (pecaItemSrc.tkp_CodigoPeca < 0)
                        pecaItemSrc.tkp_CodigoPeca = 0;
                    tcpCentral.Add(bouclerDansPeca(pecaItemSrc));
                    // The central item is found again by the local item's position. One central
                    // row is added per local item, in the same order, so the second local item
                    // (index 1) maps to tcpCentral[1].
                    tcpCentral[p_ticketLocal.TicketPeca.IndexOf(pecaItemSrc)].TicketPecaObservacaoDefeito.AddRange(bouclerDansPecaObservacao(pecaItemSrc));
                    tcpCentral[p_ticketLocal.TicketPeca.IndexOf(pecaItemSrc)].TicketPecaServico.AddRange(bouclerDansServico(pecaItemSrc));
                    tcpCentral[p_ticketLocal.TicketPeca.IndexOf(pecaItemSrc)].TicketPecaAdicional.AddRange(bouclerDansPecaAdicional(pecaItemSrc));
                    // Logs the zero-based position of the item just converted, concatenated
                    // directly after the label text.
                    log.Info("Index of TicketPECA" + p_ticketLocal.TicketPeca.IndexOf(pecaItemSrc).ToString());
                }
                return tcpCentral;
            }
            catch (Exception exception)
            {
                log.Fatal("ERROR WHILE CONVERTING to TicketPeca: " + exception.Message);
                return null;
            }
        }
        /// <summary>
        /// Copies every same-named property from a local item to a new central item. Per-property
        /// failures are swallowed as in convertingTypeTicket, but nothing is excluded by name.
        /// up_ConvertTicketPeca_InTicket fills the three child sets afterwards. Returns null only
        /// if listing the properties throws.
        /// </summary>
        private _5NetSynchroDataCentral.TicketPeca bouclerDansPeca(_5NetSynchroData.TicketPeca p_PecaSrc)
        {
            _5NetSynchroDataCentral.TicketPeca tcp = new _5NetSynchroDataCentral.TicketPeca();
            try
            {
                PropertyInfo[] PropertiesSrc = p_PecaSrc.GetType().GetProperties();
                foreach (PropertyInfo pi in PropertiesSrc)
                {
                    PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.TicketPeca).GetProperty(pi.Name);
                    if (propertyDest != null)
                    {
                        try
                        {
                            propertyDest.SetValue(tcp, pi.GetValue(p_PecaSrc, null), null);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                return tcp;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Converts an item's service rows one by one with the same same-name reflection copy.
        /// Unlike its siblings it has no method-level try/catch. An exception outside the
        /// per-property copy therefore reaches up_ConvertTicketPeca_InTicket, which returns null
        /// for all items. An empty service set yields an empty set after an Info log.
        /// </summary>
        private EntitySet<_5NetSynchroDataCentral.TicketPecaServico> bouclerDansServico(_5NetSynchroData.TicketPeca p_PecaSrc)
        {
            EntitySet<_5NetSynchroDataCentral.TicketPecaServico> tpsCentral = new EntitySet<_5NetSynchroDataCentral.TicketPecaServico>();
            if (p_PecaSrc.TicketPecaServico.Count > 0)
            {
                foreach (_5NetSynchroData.TicketPecaServico src in p_PecaSrc.TicketPecaServico)
                {
                    _5NetSynchroDataCentral.TicketPecaServico tps = new _5NetSynchroDataCentral.TicketPecaServico();
                    // A negative service code is set to 0 on the local row before copying, as for
                    // the item code, so -1 is stored as 0 on both sides.
                    if (src.tps_CodigoServico < 0)
                        src.tps_CodigoServico = 0;
                    // The row is read back from the item's collection at the position IndexOf
                    // reports for src, and that element is the one read for each property.
                    PropertyInfo[] PropertiesSrc = (p_PecaSrc.TicketPecaServico.ElementAt(p_PecaSrc.TicketPecaServico.IndexOf(src))).GetType().GetProperties();
                    foreach (PropertyInfo pi in PropertiesSrc)
                    {
                        PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.TicketPecaServico).GetProperty(pi.Name);
                        if (propertyDest != null)
                        {
                            try
                            {

                                propertyDest.SetValue(tps, pi.GetValue(p_PecaSrc.TicketPecaServico.ElementAt(p_PecaSrc.TicketPecaServico.IndexOf(src)), null), null);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    tpsCentral.Add(tps);
                }
                return tpsCentral;
            }
            else
            {
                log.Info("Il n'y a pas de Servico dans le TicketPeca numéro: " + p_PecaSrc.TicketPecaServico.IndexOf(p_PecaSrc.TicketPecaServico.FirstOrDefault()).ToString());
                return tpsCentral;
            }

        }
        /// <summary>
        /// Same copy for the item's defect-observation rows, with no field adjustments. Empty input
        /// yields an empty set. An exception is logged at Info level and the method falls through
        /// to return null, which is then passed to the caller's AddRange.
        /// </summary>
        private EntitySet<_5NetSynchroDataCentral.TicketPecaObservacaoDefeito> bouclerDansPecaObservacao(_5NetSynchroData.TicketPeca p_PecaSrc)
        {
            EntitySet<_5NetSynchroDataCentral.TicketPecaObservacaoDefeito> tcpodCentral = new EntitySet<_5NetSynchroDataCentral.TicketPecaObservacaoDefeito>();
            try
            {
                if (p_PecaSrc.TicketPecaObservacaoDefeito.Count() > 0)
                {
                    foreach (_5NetSynchroData.TicketPecaObservacaoDefeito src in p_PecaSrc.TicketPecaObservacaoDefeito)
                    {
                        _5NetSynchroDataCentral.TicketPecaObservacaoDefeito tcpod = new _5NetSynchroDataCentral.TicketPecaObservacaoDefeito();
                        PropertyInfo[] PropertiesSrc = (p_PecaSrc.TicketPecaObservacaoDefeito.ElementAt(p_PecaSrc.TicketPecaObservacaoDefeito.IndexOf(src))).GetType().GetProperties();
                        foreach (PropertyInfo pi in PropertiesSrc)
                        {
                            PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.TicketPecaObservacaoDefeito).GetProperty(pi.Name);
                            if (propertyDest != null)
                            {
                                try
                                {

                                    propertyDest.SetValue(tcpod, pi.GetValue(p_PecaSrc.TicketPecaObservacaoDefeito.ElementAt(p_PecaSrc.TicketPecaObservacaoDefeito.IndexOf(src)), null), null);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        tcpodCentral.Add(tcpod);
                    }
                    return tcpodCentral;
                }
                else
                {
                    log.Info("Il n'y a pas de TicketPecaDefeito dans le TicketPeca numéro:");
                    return tcpodCentral;
                }
            }
            catch (Exception exception) { log.Info("Erreur inconnue dans TicketPecaDefeito: " + exception.Message); }
            return null;
        }
        /// <summary>
        /// Same copy for the item's additional rows. Empty input yields an empty set after an Info
        /// log. An exception is logged at Fatal and returns null.
        /// </summary>
        private EntitySet<_5NetSynchroDataCentral.TicketPecaAdicional> bouclerDansPecaAdicional(_5NetSynchroData.TicketPeca PecaSrc)
        {
            EntitySet<_5NetSynchroDataCentral.TicketPecaAdicional> tcpaCentral = new EntitySet<_5NetSynchroDataCentral.TicketPecaAdicional>();
            try
            {
                if (PecaSrc.TicketPecaAdicional.Count() > 0)
                {
                    foreach (_5NetSynchroData.TicketPecaAdicional src in PecaSrc.TicketPecaAdicional)
                    {
                        _5NetSynchroDataCentral.TicketPecaAdicional tcpa = new _5NetSynchroDataCentral.TicketPecaAdicional();
                        PropertyInfo[] PropertiesSrc = (PecaSrc.TicketPecaAdicional.ElementAt(PecaSrc.TicketPecaAdicional.IndexOf(src))).GetType().GetProperties();
                        foreach (PropertyInfo pi in PropertiesSrc)
                        {
                            PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.TicketPecaAdicional).GetProperty(pi.Name);
                            if (propertyDest != null)
                            {
                                try
                                {

                                    propertyDest.SetValue(tcpa, pi.GetValue(PecaSrc.TicketPecaAdicional.ElementAt(PecaSrc.TicketPecaAdicional.IndexOf(src)), null), null);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        tcpaCentral.Add(tcpa);
                    }
                    return tcpaCentral;
                }
                else
                {
                    log.Info("il n'y a pas de TicketPecaAdicional dans le TicketPeca en cours");
                    return tcpaCentral;
                }
            }
            catch (Exception exception)
            {
                log.Fatal("Unknown error in TicketPecaAdicional: " + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Converts the ticket's cash-flow rows with the same-name reflection copy, skipping the
        /// properties named Loja and Ticket. No empty-set log is written, so an empty source simply
        /// yields an empty set. Without an access modifier it is private to this class, like the
        /// other helpers.
        /// </summary>
        EntitySet<_5NetSynchroDataCentral.FluxoCaixa> up_ConvertFluxoCaica_InTicket(_5NetSynchroData.Ticket p_ticketLocal)
        {
            try
            {
                EntitySet<_5NetSynchroDataCentral.FluxoCaixa> FluxoCaixa = new EntitySet<_5NetSynchroDataCentral.FluxoCaixa>();
                foreach (_5NetSynchroData.FluxoCaixa src in p_ticketLocal.FluxoCaixa)
                {
                    _5NetSynchroDataCentral.FluxoCaixa fc = new _5NetSynchroDataCentral.FluxoCaixa();
                    PropertyInfo[] PropertiesSrc = (p_ticketLocal.FluxoCaixa.ElementAt(p_ticketLocal.FluxoCaixa.IndexOf(src))).GetType().GetProperties();
                    foreach (PropertyInfo pi in PropertiesSrc)
                    {
                        PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.FluxoCaixa).GetProperty(pi.Name);
                        if (propertyDest != null)
                        {
                            try
                            {
                                if (pi.Name != "Loja" && pi.Name != "Ticket")
                                    propertyDest.SetValue(fc, pi.GetValue(p_ticketLocal.FluxoCaixa.ElementAt(p_ticketLocal.FluxoCaixa.IndexOf(src)), null), null);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    FluxoCaixa.Add(fc);
                }
                return FluxoCaixa;
            }
            catch (Exception exception)
            {
                log.Fatal(exception.Message);
                return null;
            }
        }
        /// <summary>
        /// Same conversion for FluxoCaixaAPagarEmissao rows, with the same Loja and Ticket skips. A
        /// failure logs only the exception message at Fatal and returns null.
        /// </summary>
        EntitySet<_5NetSynchroDataCentral.FluxoCaixaAPagarEmissao> up_ConvertFluxoCaicaAPagarEmissao_InTicket(_5NetSynchroData.Ticket p_ticketLocal)
        {
            try
            {
                EntitySet<_5NetSynchroDataCentral.FluxoCaixaAPagarEmissao> fluxoCaixaAPagarEmissaos = new EntitySet<_5NetSynchroDataCentral.FluxoCaixaAPagarEmissao>();
                foreach (_5NetSynchroData.FluxoCaixaAPagarEmissao src in p_ticketLocal.FluxoCaixaAPagarEmissao)
                {
                    _5NetSynchroDataCentral.FluxoCaixaAPagarEmissao fc = new _5NetSynchroDataCentral.FluxoCaixaAPagarEmissao();
                    PropertyInfo[] PropertiesSrc = (p_ticketLocal.FluxoCaixaAPagarEmissao.ElementAt(p_ticketLocal.FluxoCaixaAPagarEmissao.IndexOf(src))).GetType().GetProperties();
                    foreach (PropertyInfo pi in PropertiesSrc)
                    {
                        PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.FluxoCaixaAPagarEmissao).GetProperty(pi.Name);
                        if (propertyDest != null)
                        {
                            try
                            {
                                if (pi.Name != "Loja" && pi.Name != "Ticket")
                                    propertyDest.SetValue(fc, pi.GetValue(p_ticketLocal.FluxoCaixaAPagarEmissao.ElementAt(p_ticketLocal.FluxoCaixaAPagarEmissao.IndexOf(src)), null), null);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    fluxoCaixaAPagarEmissaos.Add(fc);
                }
                return fluxoCaixaAPagarEmissaos;
            }
            catch (Exception exception)
            {
                log.Fatal(exception.Message);
                return null;
            }
        }
        /// <summary>
        /// Same conversion for the ticket's product rows. Only the property named Ticket is skipped
        /// here.
        /// </summary>
        EntitySet<_5NetSynchroDataCentral.TicketProduto> up_ConvertTicketProduto_InTicket(_5NetSynchroData.Ticket p_ticketLocal)
        {
            try
            {
                EntitySet<_5NetSynchroDataCentral.TicketProduto> tp = new EntitySet<_5NetSynchroDataCentral.TicketProduto>();
                foreach (_5NetSynchroData.TicketProduto src in p_ticketLocal.TicketProduto)
                {
                    _5NetSynchroDataCentral.TicketProduto tps = new _5NetSynchroDataCentral.TicketProduto();
                    PropertyInfo[] PropertiesSrc = (p_ticketLocal.TicketProduto.ElementAt(p_ticketLocal.TicketProduto.IndexOf(src))).GetType().GetProperties();
                    foreach (PropertyInfo pi in PropertiesSrc)
                    {
                        PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.TicketProduto).GetProperty(pi.Name);
                        if (propertyDest != null)
                        {
                            try
                            {
                                if (pi.Name != "Ticket")
                                    propertyDest.SetValue(tps, pi.GetValue(p_ticketLocal.TicketProduto.ElementAt(p_ticketLocal.TicketProduto.IndexOf(src)), null), null);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    tp.Add(tps);
                }
                return tp;
            }
            catch (Exception exception)
            {
                log.Fatal(exception.Message);
                return null;
            }
        }
        /// <summary>
        /// Same conversion for the ticket's observation rows, skipping only Ticket. Unlike the
        /// cash-flow and product converters, its Fatal message names the table.
        /// </summary>
        EntitySet<_5NetSynchroDataCentral.TicketObservacao> up_ConvertTicketObservacao_InTicket(_5NetSynchroData.Ticket p_ticketLocal)
        {
            try
            {
                EntitySet<_5NetSynchroDataCentral.TicketObservacao> to = new EntitySet<_5NetSynchroDataCentral.TicketObservacao>();
                foreach (_5NetSynchroData.TicketObservacao src in p_ticketLocal.TicketObservacao)
                {
                    _5NetSynchroDataCentral.TicketObservacao tpo = new _5NetSynchroDataCentral.TicketObservacao();
                    PropertyInfo[] PropertiesSrc = (p_ticketLocal.TicketObservacao.ElementAt(p_ticketLocal.TicketObservacao.IndexOf(src))).GetType().GetProperties();
                    foreach (PropertyInfo pi in PropertiesSrc)
                    {
                        PropertyInfo propertyDest = typeof(_5NetSynchroDataCentral.TicketObservacao).GetProperty(pi.Name);
                        if (propertyDest != null)
                        {
                            try
                            {
                                if (pi.Name != "Ticket")
                                    propertyDest.SetValue(tpo, pi.GetValue(p_ticketLocal.TicketObservacao.ElementAt(p_ticketLocal.TicketObservacao.IndexOf(src)), null), null);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    to.Add(tpo);
                }
                return to;
            }
            catch (Exception exception)
            {
                log.Fatal("Unknown fatal error in TicketObservacao: " + exception.Message);
                return null;
            }
        }

        #endregion
        /// <summary>
        /// Copies the shop's reported version and environment details onto its Loja row in the
        /// central database. Returns true only when the row exists and SubmitChanges succeeds. A
        /// missing shop, a failed submit or any other exception inside the try gives false. The
        /// Debug line runs before the try, so a null p_ShopInfos throws to the caller instead.
        /// </summary>
        public bool up_UpdateShopInfo(_5NetSynchroData.clActualizationShopInfos p_ShopInfos, int p_codeShop, String ConnexionString)
        {
            log.Debug("UpdateShopInfo : " + p_ShopInfos.SoftwareLastUpdateDate.ToString());
            log.TraceMethod();
            try
            {
                // A data context scoped to this call on the given connection string. It tracks the
                // edits made to shopInCentral, and only SubmitChanges below writes them.
                using (_5NetSynchroDataCentral.DataCentralDataContext DB = new _5NetSynchroDataCentral.DataCentralDataContext(ConnexionString))
                {
                    //verify if Shop existe in Central table 
                    var shopInCentral = DB.Loja.Where(s => s.loj_Codigo == p_codeShop).FirstOrDefault();
                    // The shop is looked up by p_codeShop with FirstOrDefault. No matching row
                    // gives null and the else branch, which creates nothing.
                    if (shopInCentral != null)
                    {
                        // String fields use IsNullOrEmpty, so null and "" both keep the stored
                        // value. A string of spaces is not empty and overwrites it.
                        if (!string.IsNullOrEmpty(p_ShopInfos.VersionSynchro))
                        {
                            shopInCentral.loj_VersaoSincronizador = p_ShopInfos.VersionSynchro;
                        }
                        // The version flag is a char and is skipped when it is whitespace, so ' '
                        // keeps the stored value. Any other character is written, '\0' included,
                        // since it is not whitespace.
                        if (!char.IsWhiteSpace(p_ShopInfos.IsActualVersion))
                        {
                            shopInCentral.loj_NaoAtualizaVersao = p_ShopInfos.IsActualVersion;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.Atendimento))
                        {
                            shopInCentral.loj_VersaoAtendimento = p_ShopInfos.Atendimento;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.AdministracaoLocal))
                        {
                            shopInCentral.loj_VersaoAdministracaoLocal = p_ShopInfos.AdministracaoLocal;

                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.PontoColtedados))
                        {
                            shopInCentral.loj_VersaoPontoColetaDados = p_ShopInfos.PontoColtedados;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.RecoveryModel))
                        {
                            shopInCentral.loj_RecoveryModel = p_ShopInfos.RecoveryModel;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.PontoColtedados))
                        {
                            shopInCentral.loj_VersaoPontoColetaDados = p_ShopInfos.PontoColtedados;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.AdministracaoLocal))
                        {
                            shopInCentral.loj_VersaoAdministracaoLocal = p_ShopInfos.AdministracaoLocal;
                        }
                        // The numeric last version is written only when it is non-zero, so 0
                        // leaves the stored value in place.
                        if (p_ShopInfos.SoftwareLastVersion != 0)

                        {
                            shopInCentral.loj_VersaoUltimaAtualizacao = p_ShopInfos.SoftwareLastVersion;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.SQLversion))
                        {
                            shopInCentral.loj_VersaoSQL = p_ShopInfos.SQLversion;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.OSversion))
                        {
                            shopInCentral.loj_VersaoSO = p_ShopInfos.OSversion;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.versaoBdLoja))
                        {
                            shopInCentral.loj_VersaoBDLoja = p_ShopInfos.versaoBdLoja;
                        }
                        if (p_ShopInfos.SoftwareLastUpdateDate != null)
                        {
                            shopInCentral.loj_DataUltimaAtualizacao = p_ShopInfos.SoftwareLastUpdateDate;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.RecoveryModel))
                        {
                            shopInCentral.loj_RecoveryModel = p_ShopInfos.RecoveryModel;
                        }
                        // Disk space is written on every call that finds the shop; the fields
                        // above are written only when present. The value is turned into text and
                        // parsed back as a double, both with the current culture. A value whose
                        // text does not parse throws to the outer catch, so the method returns
                        // false and nothing is saved.
                        shopInCentral.loj_EspacoDriveBD = double.Parse(p_ShopInfos.EspaceDisk.ToString());
                        if (!string.IsNullOrEmpty(p_ShopInfos.BddName))
                        {
                            shopInCentral.loj_CaminhoBD = p_ShopInfos.BddName;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.frameWorkVersion))
                        {
                            shopInCentral.loj_VersaoFrameWork = p_ShopInfos.frameWorkVersion;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.LogMDB))
                        {
                            shopInCentral.loj_TamanhoLDF = p_ShopInfos.LogMDB;
                        }
                        if (!string.IsNullOrEmpty(p_ShopInfos.databaseSize))
                        {
                            shopInCentral.loj_TamanhoBD = p_ShopInfos.databaseSize;
                        }

                        try
                        {

                            // Nothing reaches the database before this call. If it throws, the
                            // error is logged with a trace and false is returned. The pending
                            // edits are then lost when the context is disposed.
                            DB.SubmitChanges();
                        }
                        catch (Exception ex)
                        {
                            log.TraceException(ex);
                            log.Error("Submit Atualizacao failed: " + ex.Message);
                            return false;
                        }
                    }
                    else
                    {
                        log.Error("Shop in central is null, actualization cancelled");
                        return false;

                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                log.TraceException(ex);
                log.Fatal("Error while trying to fill the Loja with updated infos: " + ex.Message);
                return false;

            }
        }
        /// <summary>
        /// Maps each local cash-flow row to a new central row with clMapper.MapObjects and returns
        /// them in source order. The count is logged before the try, so a null list throws to the
        /// caller. An exception during mapping is logged with a trace and yields null, discarding
        /// any rows already converted.
        /// </summary>
        public List<_5NetSynchroDataCentral.FluxoCaixa> Up_ConvertFluxoCaica(List<_5NetSynchroData.FluxoCaixa> p_Src)
        {
            log.TraceMethod();
            List<_5NetSynchroDataCentral.FluxoCaixa> destination = new List<_5NetSynchroDataCentral.FluxoCaixa>();
            log.Info(p_Src.Count.ToString() + " FluxoCaica will be converted to the central type");
            try
            {
                foreach (_5NetSynchroData.FluxoCaixa p_SourceRow in p_Src)
                {
                    log.Info("Converting FluxoCaica N° '" + p_SourceRow.fcx_Codigo.ToString());

                    _5NetSynchroDataCentral.FluxoCaixa FluxoCaixaToStore = new _5NetSynchroDataCentral.FluxoCaixa();
                    _5NetSynchroDataCentral.clMapper.MapObjects(p_SourceRow, FluxoCaixaToStore);
                    destination.Add(FluxoCaixaToStore);

                }
                log.Info(destination.Count.ToString() + " FluxoCaica succesfully converted to the central type");
                return destination;
            }
            catch (Exception e)
            {
                log.Fatal("Error while converting type FluxoCaica local to type FluxoCaica central in UP process: " + e.Message);
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Converts a flat list of items through clMapper.MapProperties, without their child rows.
        /// The three child collection names and Ticket fill the four name arguments. A null list
        /// throws before the try, and a mapping error gives null.
        /// </summary>
        public List<_5NetSynchroDataCentral.TicketPeca> Up_ConvertTicketPeca(List<_5NetSynchroData.TicketPeca> p_Src)
        {
            List<_5NetSynchroDataCentral.TicketPeca> destination = new List<_5NetSynchroDataCentral.TicketPeca>();
            log.Info(p_Src.Count.ToString() + " TicketPeca will be converted to the central type");
            try
            {
                foreach (_5NetSynchroData.TicketPeca p_SourceRow in p_Src)
                {
                    _5NetSynchroDataCentral.TicketPeca TicketPecaToStore = new _5NetSynchroDataCentral.TicketPeca();
                    // As in up_ConvertTicketPeca_InTicket, a negative piece code becomes 0 on the
                    // source row. This happens before the code is logged, so the log shows 0.
                    if (p_SourceRow.tkp_CodigoPeca < 0) p_SourceRow.tkp_CodigoPeca = 0;
                    log.Info("Converting TicketPeca N° '" + p_SourceRow.tkp_CodigoPeca.ToString());
                    _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, TicketPecaToStore, "TicketPecaServico", "TicketPecaAdicional", "TicketPecaObservacaoDefeito", "Ticket", log);
                    destination.Add(TicketPecaToStore);
                }
                log.Info(destination.Count.ToString() + " TicketPeca succesfully converted to the central type");
                return destination;
            }
            catch (Exception e)
            {
                log.Fatal("Error while converting type TicketPeca local to type TicketPeca central in UP process: " + e.Message);
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Converts service rows with the dedicated clMapper.MapOrderTicketPecaServico instead of
        /// the generic mapper. A null list throws before the try, and any mapping error returns
        /// null.
        /// </summary>
        public List<_5NetSynchroDataCentral.TicketPecaServico> Up_ConvertTicketPecaServico(List<_5NetSynchroData.TicketPecaServico> p_Src)
        {
            List<_5NetSynchroDataCentral.TicketPecaServico> destination = new List<_5NetSynchroDataCentral.TicketPecaServico>();
            log.Info(p_Src.Count.ToString() + " TicketPecaServico will be converted to the central type");
            try
            {
                foreach (_5NetSynchroData.TicketPecaServico p_SourceRow in p_Src)
                {
                    _5NetSynchroDataCentral.TicketPecaServico ticketPecaServicoToStore = new _5NetSynchroDataCentral.TicketPecaServico();
                    _5NetSynchroDataCentral.clMapper.MapOrderTicketPecaServico(p_SourceRow, ticketPecaServicoToStore, log);
                    destination.Add(ticketPecaServicoToStore);
                }
                log.Info(destination.Count.ToString() + " TicketPecaServico succesfully converted to the central type");

                return destination;
            }
            catch (Exception e)
            {
                log.Fatal("Error while converting type TicketPecaServico local to type TicketPecaServico central in UP process: " + e.Message);
                log.TraceMethod();
                log.TraceException(e);
                return null;
            }
        }
        #region Up




        /// <summary>
        /// Unlike the other list converters, this one accepts null, logging a count of 0. Both null
        /// and an empty list return null rather than an empty list, so null means "nothing to
        /// store" as well as "failed".
        /// </summary>
        public List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartaoExtrato> Up_ConvertItemService(List<_5NetSynchroData.TabelaPrecoServicoPacoteItemCartaoExtrato> p_Src)
        {
            log.TraceMethod();
            log.Info((p_Src != null ? p_Src.Count : 0).ToString() + " TabelaPrecoServicoPacoteItemCartaoExtrato will be converted to the central type");
            if (p_Src != null && p_Src.Count > 0)
            {
                List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartaoExtrato> destination = new List<_5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartaoExtrato>();
                try
                {
                    foreach (_5NetSynchroData.TabelaPrecoServicoPacoteItemCartaoExtrato p_SourceRow in p_Src)
                    {
                        log.Info("Converting TabelaPrecoServicoPacoteItemCartaoExtrato N°: " + p_SourceRow.pce_Codigo.ToString());
                        _5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartaoExtrato ItemToStore = new _5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartaoExtrato();
                        _5NetSynchroDataCentral.clMapper.MapObjects(p_SourceRow, ItemToStore);
                        destination.Add(ItemToStore);
                    }
                    log.Info(destination.Count.ToString() + " TabelaPrecoServicoPacoteItemCartaoExtrato succesfully converted to central type");

                    return destination;
                }
                catch (Exception e)
                {
                    log.Fatal("Error while converting type Item Service local to type Item Service central" + e.Message);
                    log.TraceException(e);
                    return null;
                }
            }
            else
            {
                return null;
            }

        }


        /// <summary>
        /// Converts shop clients with MapProperties, passing Loja, Convenio, TB_CentralShop and
        /// Pais. These are the same arguments as the "Cliente" case of Up_genericConvertTables. A
        /// null list throws at the count log before the try, and a mapping error is logged and
        /// returns null.
        /// </summary>
        public List<_5NetSynchroDataCentral.Cliente> Up_ConvertClient(List<_5NetSynchroData.Cliente> p_Src)
        {
            log.TraceMethod();
            log.Info(p_Src.Count.ToString() + " Cliente will be converted to the central type");
            List<_5NetSynchroDataCentral.Cliente> destination = new List<_5NetSynchroDataCentral.Cliente>();
            try
            {
                foreach (_5NetSynchroData.Cliente p_SourceRow in p_Src)
                {
                    log.Info("Converting Cliente N°: " + p_SourceRow.cli_Codigo.ToString() + " Shop: " + p_SourceRow.cli_CodigoLoja.ToString());
                    _5NetSynchroDataCentral.Cliente xtoStore = new _5NetSynchroDataCentral.Cliente();
                    _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Loja", "Convenio", "TB_CentralShop", "Pais", log);
                    destination.Add(xtoStore);
                }
                return destination;
            }
            catch (Exception e)
            {
                log.Fatal("UP: Error while converting type Client local to type Client central: " + e.Message);
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Converts shop operators into OperadorLoja_Local rows, assigning each field by hand from
        /// its ope_ source to its oll_ destination. The shop's own operator code ope_Codigo lands
        /// in oll_CodigoOperador. A null list throws at the count log before the try. An exception
        /// while assigning returns null for the whole list.
        /// </summary>
        public List<_5NetSynchroDataCentral.OperadorLoja_Local> Up_ConvertOperators(List<_5NetSynchroData.Operador> p_Src)
        {
            log.TraceMethod();
            log.Info(p_Src.Count.ToString() + " Operador will be converted to the central type");
            List<_5NetSynchroDataCentral.OperadorLoja_Local> destination = new List<_5NetSynchroDataCentral.OperadorLoja_Local>();
            try
            {
                foreach (_5NetSynchroData.Operador p_SourceRow in p_Src)
                {

                    _5NetSynchroDataCentral.OperadorLoja_Local xtoStore = new _5NetSynchroDataCentral.OperadorLoja_Local();
                    // Nullable source fields are read through .Value only when they have a value.
                    // For a null ope_AcessaDashboard, the destination keeps the default of a new
                    // object instead of throwing. Lines without this check assign the source value
                    // as it is, nulls included.
                    if (p_SourceRow.ope_AcessaDashboard != null) xtoStore.oll_AcessaDashboard = p_SourceRow.ope_AcessaDashboard.Value;
                    xtoStore.oll_AcessaPDVBotaoAbreGaveta = p_SourceRow.ope_AcessaPDVBotaoAbreGaveta;
                    if (p_SourceRow.ope_AcessaPDVDiversosPecaServico != null) xtoStore.oll_AcessaPDVDiversosPecaServico = p_SourceRow.ope_AcessaPDVDiversosPecaServico.Value;
                    xtoStore.oll_AcessaPDVMovimentacaoCaixa = p_SourceRow.ope_AcessaPDVMovimentacaoCaixa;
                    if (p_SourceRow.ope_AcessaPDVNFEs != null) xtoStore.oll_AcessaPDVNFEs = p_SourceRow.ope_AcessaPDVNFEs.Value;
                    xtoStore.oll_AcessaPDVNotaCredito = p_SourceRow.ope_AcessaPDVNotaCredito;
                    xtoStore.oll_AcessaPDVReimpressao = p_SourceRow.ope_AcessaPDVReimpressao;
                    if (p_SourceRow.ope_AcessaPDVRelatoriosNaoTemPermissao != null) xtoStore.oll_AcessaPDVRelatoriosNaoTemPermissao = p_SourceRow.ope_AcessaPDVRelatoriosNaoTemPermissao.Value;
                    if (p_SourceRow.ope_AcessaPDVRotinasTEF != null) xtoStore.oll_AcessaPDVRotinasTEF = p_SourceRow.ope_AcessaPDVRotinasTEF.Value;
                    xtoStore.oll_AcessoAdministracao = p_SourceRow.ope_AcessoAdministracao;
                    xtoStore.oll_AcessoCRM = p_SourceRow.ope_AcessoCRM;
                    xtoStore.oll_AcessoFinanceiro = p_SourceRow.ope_AcessoFinanceiro;
                    xtoStore.oll_AcessoPainelControle = p_SourceRow.ope_AcessoPainelControle;
                    xtoStore.oll_AcessoPDV = p_SourceRow.ope_AcessoPDV;
                    xtoStore.oll_AcessoPDVAnula = p_SourceRow.ope_AcessoPDVAnula;
                    xtoStore.oll_AcessoPDVBaixaFaturamento = p_SourceRow.ope_AcessoPDVBaixaFaturamento;
                    xtoStore.oll_AcessoPDVFechaCaixa = p_SourceRow.ope_AcessoPDVFechaCaixa;
                    xtoStore.oll_AcessoPDVFechaCaixaControleFinal = p_SourceRow.ope_AcessoPDVFechaCaixaControleFinal;
                    xtoStore.oll_AcessoPDVFechaCaixaVisualizaValorRecebidoDia = p_SourceRow.ope_AcessoPDVFechaCaixaVisualizaValorRecebidoDia;
                    xtoStore.oll_AcessoSeguranca = p_SourceRow.ope_AcessoSeguranca;
                    if (p_SourceRow.ope_AcessoTrocarExecutor != null) xtoStore.oll_AcessoTrocarExecutor = p_SourceRow.ope_AcessoTrocarExecutor.Value;
                    xtoStore.oll_Ativo = p_SourceRow.ope_Ativo;
                    xtoStore.oll_Bairro = p_SourceRow.ope_Bairro;
                    xtoStore.oll_CBO = p_SourceRow.ope_CBO;
                    xtoStore.oll_CEP = p_SourceRow.ope_CEP;
                    xtoStore.oll_Cidade = p_SourceRow.ope_Cidade;
                    xtoStore.oll_CodigoBarrasOperadorCentral = p_SourceRow.ope_CodigoBarrasOperadorCentral;
                    xtoStore.oll_CodigoFuncao = p_SourceRow.ope_CodigoFuncao;
                    xtoStore.oll_CodigoLoja = p_SourceRow.ope_CodigoLoja;
                    xtoStore.oll_CodigoMotivoSaida = p_SourceRow.ope_CodigoMotivoSaida;
                    xtoStore.oll_CodigoOperador = p_SourceRow.ope_Codigo;
                    xtoStore.oll_CodigoOperadorCentral = p_SourceRow.ope_CodigoOperadorCentral;
                    xtoStore.oll_Coleta = p_SourceRow.ope_Coleta;
                    if (p_SourceRow.ope_ComissaoAvaliacaoServico != null) xtoStore.oll_ComissaoAvaliacaoServico = p_SourceRow.ope_ComissaoAvaliacaoServico.Value;
                    xtoStore.oll_ComissaoDisponibilizacaoServico = p_SourceRow.ope_ComissaoDisponibilizacaoServico;
                    xtoStore.oll_ComissaoExecucaoServico = p_SourceRow.ope_ComissaoExecucaoServico;
                    if (p_SourceRow.ope_ComissaoFaturamentoProduto != null) xtoStore.oll_ComissaoFaturamentoProduto = p_SourceRow.ope_ComissaoFaturamentoProduto.Value;
                    if (p_SourceRow.ope_ComissaoFaturamentoServico != null) xtoStore.oll_ComissaoFaturamentoServico = p_SourceRow.ope_ComissaoFaturamentoServico.Value;
                    xtoStore.oll_ComissaoVendaProduto = p_SourceRow.ope_ComissaoVendaProduto;
                    xtoStore.oll_ComissaoVendaServico = p_SourceRow.ope_ComissaoVendaServico;
                    xtoStore.oll_Complemento = p_SourceRow.ope_Complemento;
                    xtoStore.oll_Cortesia = p_SourceRow.ope_Cortesia;
                    xtoStore.oll_CPF = p_SourceRow.ope_CPF;
                    xtoStore.oll_CTPS = p_SourceRow.ope_CTPS;
                    xtoStore.oll_DataAdmissao = p_SourceRow.ope_DataAdmissao;
                    xtoStore.oll_DataDemissao = p_SourceRow.ope_DataDemissao;
                    xtoStore.oll_DataNascimento = p_SourceRow.ope_DataNascimento;
                    xtoStore.oll_DDD = p_SourceRow.ope_DDD;
                    xtoStore.oll_DDD2 = p_SourceRow.ope_DDD2;
                    xtoStore.oll_DDD3 = p_SourceRow.ope_DDD3;
                    xtoStore.oll_DepartamentoSetor = p_SourceRow.ope_DepartamentoSetor;
                    xtoStore.oll_DescontoMaximoProduto = p_SourceRow.ope_DescontoMaximoProduto;
                    xtoStore.oll_DescontoMaximoServico = p_SourceRow.ope_DescontoMaximoServico;
                    xtoStore.oll_EMail = p_SourceRow.ope_EMail;
                    xtoStore.oll_Endereco = p_SourceRow.ope_Endereco;
                    xtoStore.oll_Entrada26 = p_SourceRow.ope_Entrada26;
                    xtoStore.oll_EntradaDomingo = p_SourceRow.ope_EntradaDomingo;
                    xtoStore.oll_EntradaSabado = p_SourceRow.ope_EntradaSabado;
                    xtoStore.oll_Escolaridade = p_SourceRow.ope_Escolaridade;
                    xtoStore.oll_EstadoCivil = p_SourceRow.ope_EstadoCivil;
                    xtoStore.oll_Estuda = p_SourceRow.ope_Estuda;
                    xtoStore.oll_Executa = p_SourceRow.ope_Executa;
                    xtoStore.oll_ExigePagamentoAVistaPDV = p_SourceRow.ope_ExigePagamentoAVistaPDV;
                    xtoStore.oll_Filhos = p_SourceRow.ope_Filhos;
                    xtoStore.oll_GerenciaDescontoPadraoClientePDV = p_SourceRow.ope_GerenciaDescontoPadraoClientePDV;
                    xtoStore.oll_HorasMes = p_SourceRow.ope_HorasMes;
                    xtoStore.oll_Intervalo26 = p_SourceRow.ope_Intervalo26;
                    xtoStore.oll_IntervaloDomingo = p_SourceRow.ope_IntervaloDomingo;
                    xtoStore.oll_IntervaloSabado = p_SourceRow.ope_IntervaloSabado;
                    xtoStore.oll_NaoIncluiHorarioDoOperador = p_SourceRow.ope_NaoIncluiHorarioDoOperador;
                    xtoStore.oll_Nome = p_SourceRow.ope_Nome;
                    xtoStore.oll_NomeCompleto = p_SourceRow.ope_NomeCompleto;
                    xtoStore.oll_Numero = p_SourceRow.ope_Numero;
                    xtoStore.oll_Pais = p_SourceRow.ope_Pais;
                    xtoStore.oll_Passaporte = p_SourceRow.ope_Passaporte;
                    if (p_SourceRow.ope_PermiteAlteraPrecoServicoPDV != null) xtoStore.oll_PermiteAlteraPrecoServicoPDV = p_SourceRow.ope_PermiteAlteraPrecoServicoPDV.Value;
                    if (p_SourceRow.ope_PermiteTrocaFormaPagamentoTicketPDV != null) xtoStore.oll_PermiteTrocaFormaPagamentoTicketPDV = p_SourceRow.ope_PermiteTrocaFormaPagamentoTicketPDV.Value;
                    xtoStore.oll_RemuneracaoVariavel = p_SourceRow.ope_RemuneracaoVariavel;
                    xtoStore.oll_RG = p_SourceRow.ope_RG;
                    xtoStore.oll_Saida26 = p_SourceRow.ope_Saida26;
                    xtoStore.oll_SaidaDomingo = p_SourceRow.ope_SaidaDomingo;
                    xtoStore.oll_SaidaSabado = p_SourceRow.ope_SaidaSabado;
                    xtoStore.oll_Senha = p_SourceRow.ope_Senha;
                    xtoStore.oll_Sexo = p_SourceRow.ope_Sexo;
                    xtoStore.oll_Sobrenome = p_SourceRow.ope_Sobrenome;
                    xtoStore.oll_Telefone1 = p_SourceRow.ope_Telefone1;
                    xtoStore.oll_Telefone2 = p_SourceRow.ope_Telefone2;
                    xtoStore.oll_Telefone3 = p_SourceRow.ope_Telefone3;
                    xtoStore.oll_TipoPessoa = p_SourceRow.ope_TipoPessoa;
                    xtoStore.oll_UF = p_SourceRow.ope_UF;
                    xtoStore.oll_Vende = p_SourceRow.ope_Vende;
                    destination.Add(xtoStore);
                }
                return destination;
            }
            catch (Exception e)
            {
                log.Fatal("UP: Error while converting type Operador local to type OperadorLoja_Local central: " + e.Message);
                log.TraceException(e);
                return null;
            }
        }


        /// <summary>
        /// Maps each B2B employee row with clMapper.MapObjects. No count is logged first, so a null
        /// list throws inside the try, and it is logged and returns null rather than propagating.
        /// </summary>
        public List<_5NetSynchroDataCentral.B2BFuncionario> Up_ConvertB2B(List<_5NetSynchroData.B2BFuncionario> p_Src)
        {
            log.TraceMethod();
            List<_5NetSynchroDataCentral.B2BFuncionario> b2bToreturn = new List<_5NetSynchroDataCentral.B2BFuncionario>();
            try
            {
                log.TraceMethod();
                foreach (_5NetSynchroData.B2BFuncionario p_SourceRow in p_Src)
                {
                    log.Info("Converting B2B N°: " + p_SourceRow.bfu_Codigo.ToString());
                    _5NetSynchroDataCentral.B2BFuncionario b2bToStore = new _5NetSynchroDataCentral.B2BFuncionario();
                    _5NetSynchroDataCentral.clMapper.MapObjects(p_SourceRow, b2bToStore);
                    b2bToreturn.Add(b2bToStore);
                }
                return b2bToreturn;
            }
            catch (Exception e)
            {
                log.Fatal("UP: Error while converting type B2B local to type B2B central " + e.Message);
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Maps lot rows to the central Lot type with MapObjects, with the same error handling as
        /// Up_ConvertB2B. Its log lines call the rows Tracking.
        /// </summary>
        public List<_5NetSynchroDataCentral.Lot> Up_ConvertTracking(List<_5NetSynchroData.Lot> p_Src)
        {
            log.TraceMethod();
            List<_5NetSynchroDataCentral.Lot> dest = new List<_5NetSynchroDataCentral.Lot>();
            try
            {
                foreach (_5NetSynchroData.Lot p_SourceRow in p_Src)
                {
                    log.Info("Converting Tracking N°: " + p_SourceRow.lot_ID.ToString());
                    _5NetSynchroDataCentral.Lot TrackingToStore = new _5NetSynchroDataCentral.Lot();
                    _5NetSynchroDataCentral.clMapper.MapObjects(p_SourceRow, TrackingToStore);
                    dest.Add(TrackingToStore);
                }
                return dest;
            }
            catch (Exception e)
            {
                log.Fatal("UP: Error while converting type Tracking local to type Tracking central: " + e.Message);
                log.TraceException(e);
                return null;
            }
        }

        #endregion
        #region generic stuff
        /// <summary>
        /// Static, so it relies on the static log set by an earlier constructor call. Maps covers
        /// with MapProperties, passing Orders_Covers, OrderCustomers and ClienteID. The "Covers"
        /// case of Up_genericConvertTables passes only OrderCustomers. Its failure message reuses
        /// the B2B text of Up_ConvertB2B.
        /// </summary>
        public static List<_5NetSynchroDataCentral.Covers> Up_ConvertCovers(IList<_5NetSynchroData.Covers> p_Src)
        {
            log.TraceMethod();
            List<_5NetSynchroDataCentral.Covers> destination = new List<_5NetSynchroDataCentral.Covers>();
            try
            {
                log.TraceMethod();
                foreach (_5NetSynchroData.Covers p_SourceRow in p_Src)
                {

                    _5NetSynchroDataCentral.Covers rowToStore = new _5NetSynchroDataCentral.Covers();
                    _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, rowToStore, "Orders_Covers", "OrderCustomers", "ClienteID", "", log);
                    destination.Add(rowToStore);
                }
                return destination;
            }
            catch (Exception e)
            {
                log.Fatal("UP: Error while converting type B2B local to type B2B central " + e.Message);
                log.TraceException(e);
                return null;
            }
        }
        /// <summary>
        /// Converts a sequence of rows whose element type is only known at run time. The switch
        /// keys on the simple type name of the first element, without its namespace. Each row is
        /// then mapped to the type that case builds. Returns null for null or empty input, for an
        /// unrecognised type name and on any exception. Otherwise it returns the new rows as
        /// objects, in source order.
        /// </summary>
        public static List<Object> Up_genericConvertTables(IEnumerable<Object> p_TableToConvert)
        {
            #region head of function

            log.TraceMethod();
            List<Object> toreturn = new List<Object>();
            // One-based counter passed to CountRowsConverted after each row, so the first progress
            // check sees 1 and the last sees the total.
            int rowNumber = 1;
            #endregion

            try
            {
                // The sequence is enumerated several times: here, in FirstOrDefault, in the
                // foreach, and once per row in the Count() passed for progress. It must therefore
                // yield the same rows on every pass.
                if (p_TableToConvert != null && p_TableToConvert.Count() > 0)
                {




                    // Only the first element decides the case. Cases that declare a concrete
                    // foreach type, from "Ticket" onward, throw InvalidCastException on a row of
                    // any other type, and the catch turns that into null. Cases iterating Object
                    // hand any row to the mapper. Example: a list whose first row is a local
                    // Document takes the "Document" case, and each row becomes a central Document.
                    switch (p_TableToConvert.FirstOrDefault().GetType().Name)
                    {
                        case "SubscriptionDetails":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.SubscriptionDetails xtoStore = new _5NetSynchroDataCentral.SubscriptionDetails();
                                // The four string arguments of MapProperties are property names,
                                // with "" in the unused slots; SubscriptionDetails passes only
                                // SubscriptionHeader.
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "SubscriptionHeader", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "SubscriptionDetails");
                            }
                            return toreturn;
                        case "SubscriptionHeader":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.SubscriptionHeader xtoStore = new _5NetSynchroDataCentral.SubscriptionHeader();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "SubscriptionHeader");
                            }
                            return toreturn;

                        case "INI":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.INI xtoStore = new _5NetSynchroDataCentral.INI();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Loja", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "INI");
                            }
                            return toreturn;
                        case "TicketPayment":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.TicketPayment xtoStore = new _5NetSynchroDataCentral.TicketPayment();
                                // TicketPayment fills all four name slots: Loja, Ticket, Document
                                // and FluxoCaixa.
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Loja", "Ticket", "Document", "FluxoCaixa", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "TicketPayment");
                            }
                            return toreturn;
                        case "TicketPrintedXML":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.TicketPrintedXML xtoStore = new _5NetSynchroDataCentral.TicketPrintedXML();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "TicketPrintedXML");
                            }
                            return toreturn;
                        case "LogSynchroDownCliente":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.LogSynchroDownCliente xtoStore = new _5NetSynchroDataCentral.LogSynchroDownCliente();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "LogSynchroDownCliente");
                            }
                            return toreturn;
                        case "LogComunicacaoCliente":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.LogComunicacaoCliente xtoStore = new _5NetSynchroDataCentral.LogComunicacaoCliente();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "LogComunicacaoCliente");
                            }
                            return toreturn;
                        case "Document":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.Document xtoStore = new _5NetSynchroDataCentral.Document();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Loja", "Ticket", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Document");
                            }
                            return toreturn;
                        case "DocumentDuplicata":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.DocumentDuplicata xtoStore = new _5NetSynchroDataCentral.DocumentDuplicata();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Loja", "Document", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "DocumentDuplicata");
                            }
                            return toreturn;
                        case "GrandTotal":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.GrandTotal xtoStore = new _5NetSynchroDataCentral.GrandTotal();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "GrandTotalType", "Document", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "GrandTotal");
                            }
                            return toreturn;
                        case "B2BClaim":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.B2BClaim xtoStore = new _5NetSynchroDataCentral.B2BClaim();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "B2BClaimArticleCategory", "Loja", "B2BCliente", "B2BClaimStatus", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "B2BClaim");
                            }
                            return toreturn;
                        case "B2BClaimArticleCategory":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.B2BClaimArticleCategory xtoStore = new _5NetSynchroDataCentral.B2BClaimArticleCategory();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "B2BClaim", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "B2BClaimArticleCategory");
                            }
                            return toreturn;
                        case "SubLot":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.SubLot xtoStore = new _5NetSynchroDataCentral.SubLot();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "SubLotItem", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "SubLot");
                            }
                            return toreturn;
                        case "SubLotItem":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.SubLotItem xtoStore = new _5NetSynchroDataCentral.SubLotItem();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "SubLot", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "SubLotItem");
                            }
                            return toreturn;
                        case "Prepayment":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.Prepayment xtoStore = new _5NetSynchroDataCentral.Prepayment();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "PrepaymentOperation", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Prepayment");
                            }
                            return toreturn;
                        case "PrepaymentOperation":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.PrepaymentOperation xtoStore = new _5NetSynchroDataCentral.PrepaymentOperation();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Prepayment", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "PrepaymentOperation");
                            }
                            return toreturn;
                        case "LogActionOptIn":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.LogActionOptIn xtoStore = new _5NetSynchroDataCentral.LogActionOptIn();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "ActionTypeOptIn", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "LogActionOptIn");
                            }
                            return toreturn;
                        #region Special Cases

                        case "DCI_AR_DiarioDeIva":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.DCI_AR_DiarioDeIva xtoStore = new _5NetSynchroDataCentral.DCI_AR_DiarioDeIva();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "DCI_AR_DiarioDeIva");
                            }
                            return toreturn;
                        case "TicketUpdated":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.TicketUpdated xtoStore = new _5NetSynchroDataCentral.TicketUpdated();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                // The progress label here is "t_Tck" rather than the type name, so
                                // progress lines for these rows carry that label.
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "t_Tck");
                            }
                            return toreturn;
                        case "IndicadorHeterogeneoIndividual":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.IndicadorHeterogeneoIndividual xtoStore = new _5NetSynchroDataCentral.IndicadorHeterogeneoIndividual();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "IndicadorHeterogeneoIndividual");
                            }
                            return toreturn;
                        case "OperadorEntradaSaidaFechamento":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.OperadorEntradaSaidaFechamento xtoStore = new _5NetSynchroDataCentral.OperadorEntradaSaidaFechamento();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "OperadorEntradaSaidaFechamento");
                            }
                            return toreturn;
                        case "Cliente":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.Cliente xtoStore = new _5NetSynchroDataCentral.Cliente();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Loja", "Convenio", "TB_CentralShop", "Pais", log);
                                // Writes each mapped client's country value at Debug level, once
                                // per row, before the row is added.
                                log.Debug("t_Cliente.cli_Pais " + xtoStore.cli_Pais.ToString());
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Cliente");
                            }
                            return toreturn;
                        case "Ticket":
                            // The names passed here, Cliente, Convenio and Loja, are the three
                            // that convertingTypeTicket skips. No child collections are converted
                            // in this case, unlike in convertToTicketCentral_UpdateAndInsert.
                            foreach (_5NetSynchroData.Ticket p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.Ticket xtoStore = new _5NetSynchroDataCentral.Ticket();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Cliente", "Convenio", "Loja", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Ticket");
                            }
                            return toreturn;
                        case "FechamentoMes":
                            foreach (_5NetSynchroData.FechamentoMes p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes xtoStore = new _5NetSynchroDataCentral.FechamentoMes();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                // The progress label for FechamentoMes rows is "Fechamento", not
                                // the full type name.
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Fechamento");
                            }
                            return toreturn;
                        case "FechamentoMes_ClienteAtivos":
                            foreach (_5NetSynchroData.FechamentoMes_ClienteAtivos p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_ClienteAtivos xtoStore = new _5NetSynchroDataCentral.FechamentoMes_ClienteAtivos();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_ClienteAtivos");
                            }
                            return toreturn;
                        case "FechamentoMes_ClienteNovos":
                            foreach (_5NetSynchroData.FechamentoMes_ClienteNovos p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_ClienteNovos xtoStore = new _5NetSynchroDataCentral.FechamentoMes_ClienteNovos();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_ClienteNovos");
                            }
                            return toreturn;
                        case "FechamentoMes_Delivery":
                            foreach (_5NetSynchroData.FechamentoMes_Delivery p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_Delivery xtoStore = new _5NetSynchroDataCentral.FechamentoMes_Delivery();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_Delivery");
                            }
                            return toreturn;
                        case "FechamentoMes_DescontoEntrega":
                            foreach (_5NetSynchroData.FechamentoMes_DescontoEntrega p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_DescontoEntrega xtoStore = new _5NetSynchroDataCentral.FechamentoMes_DescontoEntrega();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_DescontoEntrega");
                            }
                            return toreturn;
                        case "FechamentoMes_EntregaDias":
                            foreach (_5NetSynchroData.FechamentoMes_EntregaDias p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_EntregaDias xtoStore = new _5NetSynchroDataCentral.FechamentoMes_EntregaDias();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_EntregaDias");
                            }
                            return toreturn;
                        case "FechamentoMes_PromocaoPeixeUrbano":
                            foreach (_5NetSynchroData.FechamentoMes_PromocaoPeixeUrbano p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_PromocaoPeixeUrbano xtoStore = new _5NetSynchroDataCentral.FechamentoMes_PromocaoPeixeUrbano();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_PromocaoPeixeUrbano");
                            }
                            return toreturn;
                        case "FechamentoMes_RecepcaoPorDiaSemana":
                            foreach (_5NetSynchroData.FechamentoMes_RecepcaoPorDiaSemana p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_RecepcaoPorDiaSemana xtoStore = new _5NetSynchroDataCentral.FechamentoMes_RecepcaoPorDiaSemana();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_RecepcaoPorDiaSemana");
                            }
                            return toreturn;
                        case "FechamentoMes_RecepcaoPorHora":
                            foreach (_5NetSynchroData.FechamentoMes_RecepcaoPorHora p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_RecepcaoPorHora xtoStore = new _5NetSynchroDataCentral.FechamentoMes_RecepcaoPorHora();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_RecepcaoPorHora");
                            }
                            return toreturn;
                        case "FechamentoMes_RecepcaoTipoPagamento":
                            foreach (_5NetSynchroData.FechamentoMes_RecepcaoTipoPagamento p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_RecepcaoTipoPagamento xtoStore = new _5NetSynchroDataCentral.FechamentoMes_RecepcaoTipoPagamento();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_RecepcaoTipoPagamento");
                            }
                            return toreturn;
                        case "FechamentoMes_Servico":
                            foreach (_5NetSynchroData.FechamentoMes_Servico p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_Servico xtoStore = new _5NetSynchroDataCentral.FechamentoMes_Servico();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_Servico");
                            }
                            return toreturn;
                        case "FechamentoMes_TipoPeca":
                            foreach (_5NetSynchroData.FechamentoMes_TipoPeca p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_TipoPeca xtoStore = new _5NetSynchroDataCentral.FechamentoMes_TipoPeca();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_TipoPeca");
                            }
                            return toreturn;
                        case "FechamentoMes_TipoTicket":
                            foreach (_5NetSynchroData.FechamentoMes_TipoTicket p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.FechamentoMes_TipoTicket xtoStore = new _5NetSynchroDataCentral.FechamentoMes_TipoTicket();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "FechamentoMes_TipoTicket");
                            }
                            return toreturn;
                        case "Orcamento":
                            foreach (_5NetSynchroData.Orcamento p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.Orcamento xtoStore = new _5NetSynchroDataCentral.Orcamento();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Orcamento");
                            }
                            return toreturn;
                        case "OrcamentoObservacao":
                            foreach (_5NetSynchroData.OrcamentoObservacao p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.OrcamentoObservacao xtoStore = new _5NetSynchroDataCentral.OrcamentoObservacao();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "OrcamentoObservacao");
                            }
                            return toreturn;
                        case "OrcamentoPeca":
                            foreach (_5NetSynchroData.OrcamentoPeca p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.OrcamentoPeca xtoStore = new _5NetSynchroDataCentral.OrcamentoPeca();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "OrcamentoPeca");
                            }
                            return toreturn;
                        case "OrcamentoPecaAdicional":
                            foreach (_5NetSynchroData.OrcamentoPecaAdicional p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.OrcamentoPecaAdicional xtoStore = new _5NetSynchroDataCentral.OrcamentoPecaAdicional();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "OrcamentoPecaAdicional");
                            }
                            return toreturn;
                        case "OrcamentoPecaServico":
                            foreach (_5NetSynchroData.OrcamentoPecaServico p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.OrcamentoPecaServico xtoStore = new _5NetSynchroDataCentral.OrcamentoPecaServico();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "OrcamentoPecaServico");
                            }
                            return toreturn;
                        case "OrcamentoProduto":
                            foreach (_5NetSynchroData.OrcamentoProduto p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.OrcamentoProduto xtoStore = new _5NetSynchroDataCentral.OrcamentoProduto();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TB_CentralShop", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "OrcamentoProduto");
                            }
                            return toreturn;
                        case "ZDia":
                            foreach (_5NetSynchroData.ZDia p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.ZDia xtoStore = new _5NetSynchroDataCentral.ZDia();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Loja", "TB_CentralShop", "", "", log);
                                // ZDia is the only case here that converts child rows. After its
                                // own properties are mapped, each local ZDiaDetalhe and
                                // ZdiaDetalheFormatoContagem row is mapped with MapObjects and
                                // added to the new central ZDia's collections.
                                foreach (_5NetSynchroData.ZDiaDetalhe pz in p_SourceRow.ZDiaDetalhe)
                                {
                                    _5NetSynchroDataCentral.ZDiaDetalhe pzCentral = new _5NetSynchroDataCentral.ZDiaDetalhe();
                                    _5NetSynchroDataCentral.clMapper.MapObjects(pz, pzCentral);
                                    xtoStore.ZDiaDetalhe.Add(pzCentral);
                                }
                                foreach (_5NetSynchroData.ZdiaDetalheFormatoContagem pz in p_SourceRow.ZdiaDetalheFormatoContagem)
                                {
                                    _5NetSynchroDataCentral.ZdiaDetalheFormatoContagem pzCentral = new _5NetSynchroDataCentral.ZdiaDetalheFormatoContagem();
                                    _5NetSynchroDataCentral.clMapper.MapObjects(pz, pzCentral);
                                    xtoStore.ZdiaDetalheFormatoContagem.Add(pzCentral);
                                }
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "ZDia");
                            }
                            return toreturn;
                        case "CartaoCliente":
                            foreach (_5NetSynchroData.CartaoCliente p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.CartaoCliente xtoStore = new _5NetSynchroDataCentral.CartaoCliente();
                                // CartaoCliente and CartaoClienteExtrato use MapObjects, the
                                // two-argument mapper that takes no names and no log.
                                _5NetSynchroDataCentral.clMapper.MapObjects(p_SourceRow, xtoStore);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "CartaoCliente");
                            }
                            return toreturn;
                        case "CartaoClienteExtrato":
                            foreach (_5NetSynchroData.CartaoClienteExtrato p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.CartaoClienteExtrato xtoStore = new _5NetSynchroDataCentral.CartaoClienteExtrato();
                                _5NetSynchroDataCentral.clMapper.MapObjects(p_SourceRow, xtoStore);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "CartaoClienteExtrato");
                            }
                            return toreturn;
                        case "TabelaPrecoServicoPacoteItemCartao":
                            foreach (_5NetSynchroData.TabelaPrecoServicoPacoteItemCartao p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao xtoStore = new _5NetSynchroDataCentral.TabelaPrecoServicoPacoteItemCartao();
                                // Set to the server's local time before MapProperties runs, so the
                                // value stays unless the mapping writes that same property.
                                xtoStore.tci_DataInclusaoCentral = DateTime.Now;
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "TabelaPrecoServicoPacote", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "TabelaPrecoServicoPacoteItemCartao");
                            }
                            return toreturn;
                        case "CardVerify":
                            foreach (Object p_SourceRow in p_TableToConvert)
                            {
                                // This case builds new objects of the local type: it takes the
                                // central rows that Down_CardVerify_WCF reads back to the shop-side type.
                                _5NetSynchroData.CardVerify xtoStore = new _5NetSynchroData.CardVerify();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "CardVerify");
                            }
                            return toreturn;
                        case "ClienteHistorico":
                            foreach (_5NetSynchroData.ClienteHistorico p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.ClienteHistorico xtoStore = new _5NetSynchroDataCentral.ClienteHistorico();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "ClienteHistorico");
                            }
                            return toreturn;
                        case "ClienteHistoricoPago":
                            foreach (_5NetSynchroData.ClienteHistoricoPago p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.ClienteHistoricoPago xtoStore = new _5NetSynchroDataCentral.ClienteHistoricoPago();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "ClienteHistoricoPago");
                            }
                            return toreturn;
                        case "AuditoriaContagemFechamentoCaixaDetalhe":
                            foreach (_5NetSynchroData.AuditoriaContagemFechamentoCaixaDetalhe p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.AuditoriaContagemFechamentoCaixaDetalhe xtoStore = new _5NetSynchroDataCentral.AuditoriaContagemFechamentoCaixaDetalhe();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "AuditoriaContagemFechamentoCaixaDetalhe");
                            }
                            return toreturn;
                        case "Orders":
                            foreach (_5NetSynchroData.Orders p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.Orders xtoStore = new _5NetSynchroDataCentral.Orders();
                                // Orders go through the dedicated clMapper.MapOrder instead of
                                // MapProperties.
                                _5NetSynchroDataCentral.clMapper.MapOrder(p_SourceRow, xtoStore, log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Orders");
                            }
                            return toreturn;
                        case "Covers":
                            foreach (_5NetSynchroData.Covers p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.Covers xtoStore = new _5NetSynchroDataCentral.Covers();
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "OrderCustomers", "", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Covers");
                            }
                            return toreturn;
                        case "Delivery":
                            foreach (_5NetSynchroData.Delivery p_SourceRow in p_TableToConvert)
                            {
                                _5NetSynchroDataCentral.Delivery xtoStore = new _5NetSynchroDataCentral.Delivery();
                                // Delivery passes Cliente and Ticket in the name slots.
                                _5NetSynchroDataCentral.clMapper.MapProperties(p_SourceRow, xtoStore, "Cliente", "Ticket", "", "", log);
                                toreturn.Add(xtoStore);
                                CountRowsConverted(rowNumber++, p_TableToConvert.Count(), "Delivery");
                            }
                            return toreturn;
                        #endregion
                        default:
                            // An unknown type name is logged as an error and returns null, with
                            // nothing converted.
                            log.Error("Up_genericConvertTables: Table a convertir non reconnue: " + p_TableToConvert.FirstOrDefault().GetType().Name);
                            return null;
                    }

                }
                else
                {

                    // Null or empty input returns null, not an empty list.
                    return null;
                }
            }
            catch (Exception e)
            {

                // When the input is not null, the catch names the type of the first element in the
                // Fatal message.
                if (p_TableToConvert != null)
                    log.Fatal("Couldn't convert table: " + p_TableToConvert.FirstOrDefault().GetType().Name + " because: " + e.Message);
                else
                    log.Fatal("NULL POINTER EXCEPTION for p_TableToConvert " + e.Message);
                return null;
            }
        }
        /// <summary>
        /// Logs progress at about a quarter, a half, two thirds and the end of a conversion. The
        /// first two marks use integer division. The third compares an int with a double, so it
        /// matches only when the total is a multiple of 3. Example: 12 rows log at 3, 6, 8 and 12.
        /// 10 rows log only at 2, 5 and 10. 1 row logs only at 1, since 1/4 and 1/2 are 0.
        /// </summary>
        public static void CountRowsConverted(int p_Count, int p_maxRows, string p_table)
        {
            if (p_Count == p_maxRows / 4 || p_Count == p_maxRows / 2 || p_Count == p_maxRows || p_Count == p_maxRows / 1.5)
            {
                log.Info("Rows convertis: " + p_Count.ToString() + " / " + p_maxRows.ToString() + " dans " + p_table);
            }
        }

        #endregion

        /// <summary>
        /// Calls CheckInsertVouchers for the given card, shop, ticket and client on a fresh manager
        /// bound to ident.connexionCentrale. That manager also replaces C_DataCentral. The nullable
        /// result keeps three outcomes apart: true or false from the manager, and null when it
        /// threw. The connection setup is outside the try, so a null ident throws to the caller.
        /// </summary>
        internal bool? IsVouchersExist(string cardNumber, int shopCode, int ticketNumber, int ticketSerie, string idCliente, IdentificationShop ident)
        {
            C_DataCentral = new _5NetSynchroDataCentral.clDataManagerCentral();
            C_DataCentral.setConnexionString(ident.connexionCentrale, log);
            try
            {

                return C_DataCentral.CheckInsertVouchers(cardNumber, shopCode, ticketNumber, ticketSerie, idCliente);
            }
            catch (Exception exception)
            {
                log.Error("IsVouchersExistForCardBarCode: error: " + exception.Message);
                return null;
            }

        }
    }
}
