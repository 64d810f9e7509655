/*
 * Maps received amounts of a month closing by payment mode for LINQ to SQL, one decimal value per
 * shop, year, month and payment code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Receptions of a month closing by payment mode
    /// </summary>
    [Table(Name = "FechamentoMes_RecepcaoTipoPagamento")]
    public partial class FechamentoMes_RecepcaoTipoPagamento
    {
        [Column(IsPrimaryKey = true)] public int frp_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int frp_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int frp_Mes { get; set; }
        /// <summary>
        /// Fourth key part; frp_CodigoFormaPagamento is a plain int here, not a declared
        /// association to FormaPagamento.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int frp_CodigoFormaPagamento { get; set; }
        [Column] public decimal frp_Valor { get; set; }
    }
}
