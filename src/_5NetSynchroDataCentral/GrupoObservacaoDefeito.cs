/*
 * Maps the GrupoObservacaoDefeito table for LINQ to SQL, exposing only its primary key god_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "GrupoObservacaoDefeito")]
    public partial class GrupoObservacaoDefeito
    {
        [Column(IsPrimaryKey = true)] public int god_Codigo { get; set; }
    }
}
