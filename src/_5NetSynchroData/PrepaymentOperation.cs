/*
 * Plain partial record of an int code, two long codes, two strings, a decimal and a DateTime,
 * carrying data only.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class PrepaymentOperation
    {
        public int pro_CodigoLoja { get; set; }
        public long pro_Codigo { get; set; }
        public long pro_CodigoPrepayment { get; set; }
        public string pro_IDCliente { get; set; }
        public string pro_NumeroCartao { get; set; }
        public decimal pro_Valor { get; set; }
        public DateTime pro_Data { get; set; }
    }
}
