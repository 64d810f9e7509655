/*
 * Maps ZDiaDetalhe, the amount of one payment mode in a day closing, for LINQ to SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Amount of a day closing by payment mode
    /// </summary>
    [Table(Name = "ZDiaDetalhe")]
    public partial class ZDiaDetalhe
    {
        /// <summary>
        /// The first two key columns match the key of the parent ZDia, and adding the payment-mode
        /// code allows one amount per mode per closing.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int zdd_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int zdd_CodigoZDia { get; set; }
        [Column(IsPrimaryKey = true)] public int zdd_CodigoFormaPagamento { get; set; }
        [Column] public decimal zdd_Valor { get; set; }
    }
}
