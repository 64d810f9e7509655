/*
 * Maps table UnidadeSoftwareExterno for LINQ to SQL with the single int key use_Codigo, the kind
 * of key that selectTableGeneric filters and orders on.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "UnidadeSoftwareExterno")]
    public partial class UnidadeSoftwareExterno
    {
        [Column(IsPrimaryKey = true)] public int use_Codigo { get; set; }
    }
}
