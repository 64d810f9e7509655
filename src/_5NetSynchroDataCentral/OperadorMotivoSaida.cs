/*
 * Maps the OperadorMotivoSaida table for LINQ to SQL and exposes only its int key column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OperadorMotivoSaida")]
    public partial class OperadorMotivoSaida
    {
        [Column(IsPrimaryKey = true)] public int oms_Codigo { get; set; }
    }
}
