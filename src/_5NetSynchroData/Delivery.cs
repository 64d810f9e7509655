/*
 * Plain partial record of two int codes, a nullable int, a string and a nullable DateTime, with no
 * logic.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Delivery
    {
        public int dlv_CodigoLoja { get; set; }
        public int dlv_Codigo { get; set; }
        public int? dlv_NumeroTicket { get; set; }
        public string dlv_Endereco { get; set; }
        public DateTime? dlv_DataEntrega { get; set; }
    }
}
