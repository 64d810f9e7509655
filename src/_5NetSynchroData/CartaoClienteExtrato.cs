/*
 * Plain partial record of two int codes, a string, a decimal and a DateTime, with no logic.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class CartaoClienteExtrato
    {
        public int cce_CodigoLoja { get; set; }
        public int cce_Codigo { get; set; }
        public string cce_NumeroCartao { get; set; }
        public decimal cce_Valor { get; set; }
        public DateTime cce_Data { get; set; }
    }
}
