/*
 * Maps the ObservacaoDefeitoPeca table for LINQ to SQL, exposing only its primary key odp_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ObservacaoDefeitoPeca")]
    public partial class ObservacaoDefeitoPeca
    {
        [Column(IsPrimaryKey = true)] public int odp_Codigo { get; set; }
    }
}
