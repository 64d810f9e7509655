/*
 * Plain partial record of two strings, two int codes, a decimal and a DateTime, followed by two
 * nullable fields.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class CartaoCliente
    {
        public string ccl_NumeroCartao { get; set; }
        public string ccl_IDCliente { get; set; }
        public int ccl_CodigoLoja { get; set; }
        public int ccl_CodigoMarca { get; set; }
        public decimal ccl_Saldo { get; set; }
        public DateTime ccl_DataInclusao { get; set; }
        /// <summary>
        /// Nullable, like the int below: both stay null until set, whereas ccl_DataInclusao
        /// defaults to DateTime.MinValue.
        /// </summary>
        public DateTime? ccl_DataUltimaAlteracao { get; set; }
        public int? ccl_CodigoLojaAlteracao { get; set; }
    }
}
