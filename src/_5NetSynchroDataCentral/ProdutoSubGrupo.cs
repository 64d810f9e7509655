/*
 * Maps the ProdutoSubGrupo table for LINQ to SQL through its single int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ProdutoSubGrupo")]
    public partial class ProdutoSubGrupo
    {
        [Column(IsPrimaryKey = true)] public int psg_Codigo { get; set; }
    }
}
