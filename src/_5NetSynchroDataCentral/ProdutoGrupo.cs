/*
 * Maps the ProdutoGrupo table for LINQ to SQL through its single int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ProdutoGrupo")]
    public partial class ProdutoGrupo
    {
        [Column(IsPrimaryKey = true)] public int pgr_Codigo { get; set; }
    }
}
