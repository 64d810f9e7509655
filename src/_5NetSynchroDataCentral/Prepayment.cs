/*
 * Maps Prepayment rows under a store-plus-long-code key, with client id, card number, decimal
 * value and last-change date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Prepayment")]
    public partial class Prepayment
    {
        [Column(IsPrimaryKey = true)] public int pre_CodigoLoja { get; set; }
        /// <summary>
        /// This is a long, paired with pre_CodigoLoja to form the key.
        /// </summary>
        [Column(IsPrimaryKey = true)] public long pre_Codigo { get; set; }
        [Column] public string pre_IDCliente { get; set; }
        [Column] public string pre_NumeroCartao { get; set; }
        [Column] public decimal pre_Valor { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so an unset value is DateTime.MinValue rather than
        /// NULL.
        /// </summary>
        [Column] public DateTime pre_DataUltimaAlteracao { get; set; }
    }
}
