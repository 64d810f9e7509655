/*
 * Maps ticket payment-code change log rows for LINQ to SQL, storing
 * ltf_CodigoFormaPagamentoAnterior and ltf_CodigoFormaPagamentoNova per shop, series and ticket.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "LogTicketTrocaFormaPagamento")]
    public partial class LogTicketTrocaFormaPagamento
    {
        /// <summary>
        /// The database assigns this key on insert; LINQ to SQL leaves it out of the INSERT and
        /// reads the value back after SubmitChanges, so callers leave it unset.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ltf_Codigo { get; set; }
        /// <summary>
        /// Unlike most shop tables here, the shop code is a plain column and not part of the key.
        /// </summary>
        [Column] public int ltf_CodigoLoja { get; set; }
        [Column] public int ltf_Serie { get; set; }
        [Column] public int ltf_NumeroTicket { get; set; }
        [Column] public int ltf_CodigoFormaPagamentoAnterior { get; set; }
        [Column] public int ltf_CodigoFormaPagamentoNova { get; set; }
        [Column] public DateTime ltf_Data { get; set; }
    }
}
