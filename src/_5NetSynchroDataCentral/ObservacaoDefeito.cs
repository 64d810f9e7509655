/*
 * Maps the ObservacaoDefeito table for LINQ to SQL, exposing only its primary key ode_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ObservacaoDefeito")]
    public partial class ObservacaoDefeito
    {
        [Column(IsPrimaryKey = true)] public int ode_Codigo { get; set; }
    }
}
