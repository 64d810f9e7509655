/*
 * Maps new-customer counts of a month closing for LINQ to SQL, one row per shop, year and month.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// New customers of a month closing
    /// </summary>
    [Table(Name = "FechamentoMes_ClienteNovos")]
    public partial class FechamentoMes_ClienteNovos
    {
        [Column(IsPrimaryKey = true)] public int fcn_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fcn_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int fcn_Mes { get; set; }
        /// <summary>
        /// The key has the same shop, year and month shape as FechamentoMes, so a row lines up with
        /// its closing by those three values.
        /// </summary>
        [Column] public int fcn_Quantidade { get; set; }
    }
}
