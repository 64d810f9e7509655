/*
 * Maps the PromocaoServicoGrupoRegra table for LINQ to SQL, exposing only its int key column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PromocaoServicoGrupoRegra")]
    public partial class PromocaoServicoGrupoRegra
    {
        [Column(IsPrimaryKey = true)] public int pgs_Codigo { get; set; }
    }
}
