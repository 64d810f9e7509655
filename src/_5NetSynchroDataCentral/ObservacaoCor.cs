/*
 * Maps the ObservacaoCor table for LINQ to SQL, exposing only its primary key oco_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ObservacaoCor")]
    public partial class ObservacaoCor
    {
        [Column(IsPrimaryKey = true)] public int oco_Codigo { get; set; }
    }
}
