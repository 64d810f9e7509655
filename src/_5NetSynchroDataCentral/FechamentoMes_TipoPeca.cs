/*
 * Maps item counts of a month closing by item family for LINQ to SQL, one row per shop, year,
 * month and family code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Items of a month closing by item family
    /// </summary>
    [Table(Name = "FechamentoMes_TipoPeca")]
    public partial class FechamentoMes_TipoPeca
    {
        [Column(IsPrimaryKey = true)] public int ftp_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int ftp_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int ftp_Mes { get; set; }
        /// <summary>
        /// Fourth key part: each family code in a given shop and month gets its own row and
        /// ftp_Quantidade.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ftp_CodigoPecaFamilia { get; set; }
        [Column] public int ftp_Quantidade { get; set; }
    }
}
