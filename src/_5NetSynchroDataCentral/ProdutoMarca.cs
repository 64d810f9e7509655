/*
 * Maps the ProdutoMarca table for LINQ to SQL through its single int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ProdutoMarca")]
    public partial class ProdutoMarca
    {
        [Column(IsPrimaryKey = true)] public int pma_Codigo { get; set; }
    }
}
