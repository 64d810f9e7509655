/*
 * Plain partial record of an int code, a long code, two strings, a decimal and a DateTime, with no
 * logic.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Prepayment
    {
        public int pre_CodigoLoja { get; set; }
        public long pre_Codigo { get; set; }
        public string pre_IDCliente { get; set; }
        public string pre_NumeroCartao { get; set; }
        public decimal pre_Valor { get; set; }
        public DateTime pre_DataUltimaAlteracao { get; set; }
    }
}
