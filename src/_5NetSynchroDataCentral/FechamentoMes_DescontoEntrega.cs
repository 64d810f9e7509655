/*
 * Maps delivery discount totals of a month closing for LINQ to SQL, one decimal value per shop,
 * year and month.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Delivery discounts of a month closing
    /// </summary>
    [Table(Name = "FechamentoMes_DescontoEntrega")]
    public partial class FechamentoMes_DescontoEntrega
    {
        [Column(IsPrimaryKey = true)] public int fde_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fde_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int fde_Mes { get; set; }
        /// <summary>
        /// Non-nullable decimal, so the column must hold a value, even zero, for the row to be
        /// read.
        /// </summary>
        [Column] public decimal fde_Valor { get; set; }
    }
}
