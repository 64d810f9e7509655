/*
 * Maps the ObservacaoMarca table for LINQ to SQL, exposing only its primary key oma_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ObservacaoMarca")]
    public partial class ObservacaoMarca
    {
        [Column(IsPrimaryKey = true)] public int oma_Codigo { get; set; }
    }
}
