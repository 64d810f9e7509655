/*
 * Maps SubLotItem rows under a store-plus-ID key, each with a sub-lot id and a barcode string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Item of a sub-lot
    /// </summary>
    [Table(Name = "SubLotItem")]
    public partial class SubLotItem
    {
        [Column(IsPrimaryKey = true)] public int sli_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int sli_ID { get; set; }
        /// <summary>
        /// This has the same int type as SubLot.slt_ID, but it is only a value with no association
        /// attribute.
        /// </summary>
        [Column] public int sli_SubLotID { get; set; }
        /// <summary>
        /// This is a string, so it may be null and is then written as NULL.
        /// </summary>
        [Column] public string sli_CodigoBarras { get; set; }
    }
}
