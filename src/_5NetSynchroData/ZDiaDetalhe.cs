/*
 * Plain data class: shop and ZDia codes, a payment-form code and a decimal amount.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class ZDiaDetalhe
    {
        public int zdd_CodigoLoja { get; set; }
        public int zdd_CodigoZDia { get; set; }
        public int zdd_CodigoFormaPagamento { get; set; }
        public decimal zdd_Valor { get; set; }
    }
}
