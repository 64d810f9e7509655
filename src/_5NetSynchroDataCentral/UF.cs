/*
 * Maps table UF for LINQ to SQL with a single int key, the kind of key that selectTableGeneric
 * filters and orders on.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "UF")]
    public partial class UF
    {
        [Column(IsPrimaryKey = true)] public int uf_Codigo { get; set; }
    }
}
