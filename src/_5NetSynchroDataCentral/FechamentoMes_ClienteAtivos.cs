/*
 * Maps active-customer counts of a month closing for LINQ to SQL, one row per shop, year and
 * month.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Active customers of a month closing
    /// </summary>
    [Table(Name = "FechamentoMes_ClienteAtivos")]
    public partial class FechamentoMes_ClienteAtivos
    {
        [Column(IsPrimaryKey = true)] public int fca_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fca_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int fca_Mes { get; set; }
        /// <summary>
        /// The key has the same shop, year and month shape as FechamentoMes, so a row lines up with
        /// its closing by those three values.
        /// </summary>
        [Column] public int fca_Quantidade { get; set; }
    }
}
