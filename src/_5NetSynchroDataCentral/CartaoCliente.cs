/*
 * LINQ to SQL entity keyed by the string card number, holding customer ID, shop and brand codes, a
 * decimal balance and the inclusion date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "CartaoCliente")]
    public partial class CartaoCliente
    {
        [Column(IsPrimaryKey = true)] public string ccl_NumeroCartao { get; set; }
        [Column] public string ccl_IDCliente { get; set; }
        [Column] public int ccl_CodigoLoja { get; set; }
        [Column] public int ccl_CodigoMarca { get; set; }
        [Column] public decimal ccl_Saldo { get; set; }
        [Column] public DateTime ccl_DataInclusao { get; set; }
        /// <summary>
        /// This and the next column are nullable, so a row may carry no last-change date or change
        /// shop.
        /// </summary>
        [Column] public DateTime? ccl_DataUltimaAlteracao { get; set; }
        [Column] public int? ccl_CodigoLojaAlteracao { get; set; }
    }
}
