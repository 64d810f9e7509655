/*
 * Maps duplicate prints of fiscal documents for LINQ to SQL, keyed by the pair ddu_CodigoLoja and
 * ddu_ID.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Duplicate print of a fiscal document
    /// </summary>
    [Table(Name = "DocumentDuplicata")]
    public partial class DocumentDuplicata
    {
        [Column(IsPrimaryKey = true)] public int ddu_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int ddu_ID { get; set; }
        /// <summary>
        /// A plain column, not a declared association; matching a duplicate to its Document takes
        /// both this value and the shop code, since Document's key has both parts.
        /// </summary>
        [Column] public int ddu_DocumentID { get; set; }
        [Column] public DateTime ddu_Data { get; set; }
    }
}
