/*
 * Maps the ObservacaoDefeitoPecaFamilia table for LINQ to SQL, exposing only its primary key
 * odf_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ObservacaoDefeitoPecaFamilia")]
    public partial class ObservacaoDefeitoPecaFamilia
    {
        [Column(IsPrimaryKey = true)] public int odf_Codigo { get; set; }
    }
}
