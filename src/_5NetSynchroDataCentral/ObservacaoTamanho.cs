/*
 * Maps the ObservacaoTamanho table for LINQ to SQL, exposing only its primary key ota_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ObservacaoTamanho")]
    public partial class ObservacaoTamanho
    {
        [Column(IsPrimaryKey = true)] public int ota_Codigo { get; set; }
    }
}
