/*
 * Maps delivery counts of a month closing grouped by days taken, for LINQ to SQL, with a four-part
 * key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Deliveries of a month closing by days taken
    /// </summary>
    [Table(Name = "FechamentoMes_EntregaDias")]
    public partial class FechamentoMes_EntregaDias
    {
        [Column(IsPrimaryKey = true)] public int fed_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fed_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int fed_Mes { get; set; }
        /// <summary>
        /// Fourth key part: for shop 5 in month 3, fed_Dias values 1 and 2 give two separate rows,
        /// each with its own fed_Quantidade.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int fed_Dias { get; set; }
        [Column] public int fed_Quantidade { get; set; }
    }
}
