/*
 * Plain partial record of four int fields and a decimal, carrying data only; unset numbers read as
 * 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_RecepcaoTipoPagamento
    {
        public int frp_CodigoLoja { get; set; }
        public int frp_Ano { get; set; }
        public int frp_Mes { get; set; }
        public int frp_CodigoFormaPagamento { get; set; }
        public decimal frp_Valor { get; set; }
    }
}
