/*
 * Maps delivery figures of a month closing for LINQ to SQL, holding a count and a decimal value
 * per shop, year and month.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Deliveries of a month closing
    /// </summary>
    [Table(Name = "FechamentoMes_Delivery")]
    public partial class FechamentoMes_Delivery
    {
        [Column(IsPrimaryKey = true)] public int fdl_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fdl_Ano { get; set; }
        [Column(IsPrimaryKey = true)] public int fdl_Mes { get; set; }
        /// <summary>
        /// Count and value are separate non-nullable columns; a NULL in either fails when the row
        /// is read.
        /// </summary>
        [Column] public int fdl_Quantidade { get; set; }
        [Column] public decimal fdl_Valor { get; set; }
    }
}
