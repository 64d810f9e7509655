/*
 * Plain data class holding a barcode, a B2B customer code and a log time, alongside ticket codes
 * named tpg_NumeroSerie rather than Serie.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketPressing
    {
        public string tpg_CodigoBarrasTicketPessing { get; set; }
        public int tpg_CodigoClienteB2B { get; set; }
        public int tpg_CodigoLoja { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime tpg_DataLog { get; set; }
        public int tpg_NumeroItem { get; set; }
        public int tpg_NumeroSerie { get; set; }
        public int tpg_NumeroTicket { get; set; }
    }
}
