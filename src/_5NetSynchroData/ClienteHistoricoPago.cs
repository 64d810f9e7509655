/*
 * Plain partial record of three int codes and a decimal, carrying no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class ClienteHistoricoPago
    {
        public int chp_CodigoLoja { get; set; }
        public int chp_Codigo { get; set; }
        public int chp_CodigoCliente { get; set; }
        public decimal chp_Valor { get; set; }
    }
}
