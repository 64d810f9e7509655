/*
 * Maps the DataPrevistaEntrega table for LINQ to SQL, exposing only its single-column primary key
 * dpe_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "DataPrevistaEntrega")]
    public partial class DataPrevistaEntrega
    {
        [Column(IsPrimaryKey = true)] public int dpe_Codigo { get; set; }
    }
}
