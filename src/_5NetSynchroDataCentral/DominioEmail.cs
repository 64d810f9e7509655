/*
 * Maps the DominioEmail table for LINQ to SQL, exposing only its primary key dem_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "DominioEmail")]
    public partial class DominioEmail
    {
        [Column(IsPrimaryKey = true)] public int dem_Codigo { get; set; }
    }
}
