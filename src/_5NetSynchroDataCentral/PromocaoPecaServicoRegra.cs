/*
 * Maps the PromocaoPecaServicoRegra table for LINQ to SQL, exposing only its int key column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PromocaoPecaServicoRegra")]
    public partial class PromocaoPecaServicoRegra
    {
        [Column(IsPrimaryKey = true)] public int psr_Codigo { get; set; }
    }
}
