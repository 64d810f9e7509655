/*
 * Maps TicketPayment rows under a four-part key, each with a payment-method code and a decimal
 * value.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketPayment")]
    public partial class TicketPayment
    {
        [Column(IsPrimaryKey = true)] public int tpy_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int tpy_Serie { get; set; }
        [Column(IsPrimaryKey = true)] public int tpy_NumeroTicket { get; set; }
        /// <summary>
        /// The sequence lets one store, series and ticket triple hold several rows, for example
        /// sequences 1 and 2 for the same ticket.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tpy_Sequencia { get; set; }
        [Column] public int tpy_CodigoFormaPagamento { get; set; }
        /// <summary>
        /// An unset value is 0m.
        /// </summary>
        [Column] public decimal tpy_Valor { get; set; }
    }
}
