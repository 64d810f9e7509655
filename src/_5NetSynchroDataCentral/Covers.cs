/*
 * LINQ to SQL entity keyed by ID alone, holding an OrderID and a description string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Covers")]
    public partial class Covers
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int OrderID { get; set; }
        [Column] public string Description { get; set; }
    }
}
