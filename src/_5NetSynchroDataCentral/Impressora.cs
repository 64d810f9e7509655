/*
 * Maps the Impressora table for LINQ to SQL, exposing only its primary key imp_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Impressora")]
    public partial class Impressora
    {
        [Column(IsPrimaryKey = true)] public int imp_Codigo { get; set; }
    }
}
