/*
 * Maps per-promotion usage counts of a month closing for LINQ to SQL, one row per shop, year,
 * month and promotion code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Coupon promotions used in a month closing
    /// </summary>
    [Table(Name = "FechamentoMes_PromocaoPeixeUrbano")]
    public partial class FechamentoMes_PromocaoPeixeUrbano
    {
        [Column(IsPrimaryKey = true)] public int fpu_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fpu_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int fpu_Mes { get; set; }
        /// <summary>
        /// Fourth key part: two promotion codes in the same shop and month are two rows, each with
        /// its own fpu_Quantidade.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int fpu_CodigoPromocao { get; set; }
        [Column] public int fpu_Quantidade { get; set; }
    }
}
