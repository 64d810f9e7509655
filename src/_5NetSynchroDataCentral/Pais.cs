/*
 * Maps the Pais table for LINQ to SQL through its single int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Pais")]
    public partial class Pais
    {
        [Column(IsPrimaryKey = true)] public int pai_Codigo { get; set; }
    }
}
