/*
 * Maps reception counts of a month closing by hour for LINQ to SQL, one row per shop, year, month
 * and hour.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Receptions of a month closing by hour
    /// </summary>
    [Table(Name = "FechamentoMes_RecepcaoPorHora")]
    public partial class FechamentoMes_RecepcaoPorHora
    {
        [Column(IsPrimaryKey = true)] public int frh_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int frh_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int frh_Mes { get; set; }
        /// <summary>
        /// Fourth key part: for shop 5 in month 3, hours 9 and 10 give two separate rows with their
        /// own counts.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int frh_Hora { get; set; }
        [Column] public int frh_Quantidade { get; set; }
    }
}
