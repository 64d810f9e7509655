/*
 * Maps SubLot rows under a store-plus-ID key, each holding a lot id and a quantity.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Part of a tracking lot
    /// </summary>
    [Table(Name = "SubLot")]
    public partial class SubLot
    {
        [Column(IsPrimaryKey = true)] public int slt_CodigoLoja { get; set; }
        /// <summary>
        /// The key is the pair with slt_CodigoLoja, so ID 7 can repeat in another store.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int slt_ID { get; set; }
        /// <summary>
        /// This is a plain int column with no association attribute, so no lot object is loaded
        /// through it.
        /// </summary>
        [Column] public int slt_LotID { get; set; }
        [Column] public int slt_Quantidade { get; set; }
    }
}
