/*
 * Maps reception counts of a month closing by day of the week for LINQ to SQL, one row per shop,
 * year, month and day.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Receptions of a month closing by day of the week
    /// </summary>
    [Table(Name = "FechamentoMes_RecepcaoPorDiaSemana")]
    public partial class FechamentoMes_RecepcaoPorDiaSemana
    {
        [Column(IsPrimaryKey = true)] public int frd_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int frd_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int frd_Mes { get; set; }
        /// <summary>
        /// Fourth key part; its value range is not checked by this class, so any int the column
        /// holds is accepted.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int frd_DiaSemana { get; set; }
        [Column] public int frd_Quantidade { get; set; }
    }
}
