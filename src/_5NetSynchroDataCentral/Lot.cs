/*
 * Maps shop tracking lots for LINQ to SQL, keyed by shop and lot_ID, with an int lot_Status whose
 * values are not interpreted here.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Tracking lot of a shop
    /// </summary>
    [Table(Name = "Lot")]
    public partial class Lot
    {
        [Column(IsPrimaryKey = true)] public int lot_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int lot_ID { get; set; }
        [Column] public int lot_Status { get; set; }
    }
}
