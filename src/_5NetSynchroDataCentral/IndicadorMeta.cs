/*
 * Maps the IndicadorMeta table for LINQ to SQL, exposing only its primary key inm_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "IndicadorMeta")]
    public partial class IndicadorMeta
    {
        [Column(IsPrimaryKey = true)] public int inm_Codigo { get; set; }
    }
}
