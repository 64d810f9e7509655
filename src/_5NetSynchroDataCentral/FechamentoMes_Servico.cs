/*
 * Maps service counts of a month closing for LINQ to SQL, one row per shop, year, month and
 * service code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Services of a month closing
    /// </summary>
    [Table(Name = "FechamentoMes_Servico")]
    public partial class FechamentoMes_Servico
    {
        [Column(IsPrimaryKey = true)] public int fsv_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fsv_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int fsv_Mes { get; set; }
        /// <summary>
        /// Fourth key part: each service code in a given shop and month gets its own row and
        /// fsv_Quantidade.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int fsv_CodigoServico { get; set; }
        [Column] public int fsv_Quantidade { get; set; }
    }
}
