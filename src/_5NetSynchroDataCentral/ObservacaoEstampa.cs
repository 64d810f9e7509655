/*
 * Maps the ObservacaoEstampa table for LINQ to SQL, exposing only its primary key oes_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ObservacaoEstampa")]
    public partial class ObservacaoEstampa
    {
        [Column(IsPrimaryKey = true)] public int oes_Codigo { get; set; }
    }
}
