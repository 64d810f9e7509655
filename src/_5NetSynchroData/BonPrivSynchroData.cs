/*
 * Plain partial record that pairs two strings with three int values; it holds data and no logic.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class BonPrivSynchroData
    {
        public string CardNumber { get; set; }
        public string IdCliente { get; set; }
        public int ShopCode { get; set; }
        public int TicketNumber { get; set; }
        public int TicketSerie { get; set; }
    }
}
