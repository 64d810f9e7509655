/*
 * Maps PrepaymentOperation rows under a store-plus-long-code key, each carrying a prepayment code,
 * client id, card number, value and date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PrepaymentOperation")]
    public partial class PrepaymentOperation
    {
        [Column(IsPrimaryKey = true)] public int pro_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public long pro_Codigo { get; set; }
        /// <summary>
        /// This has the same long type as Prepayment.pre_Codigo, but there is no association
        /// attribute, so nothing is loaded through it.
        /// </summary>
        [Column] public long pro_CodigoPrepayment { get; set; }
        [Column] public string pro_IDCliente { get; set; }
        [Column] public string pro_NumeroCartao { get; set; }
        [Column] public decimal pro_Valor { get; set; }
        /// <summary>
        /// An unset date is DateTime.MinValue.
        /// </summary>
        [Column] public DateTime pro_Data { get; set; }
    }
}
