/*
 * Maps the ProdutoDevolucao table for LINQ to SQL through its single int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ProdutoDevolucao")]
    public partial class ProdutoDevolucao
    {
        [Column(IsPrimaryKey = true)] public int pdv_Codigo { get; set; }
    }
}
