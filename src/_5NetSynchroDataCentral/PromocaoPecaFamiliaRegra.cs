/*
 * Maps the PromocaoPecaFamiliaRegra table for LINQ to SQL, exposing only its int key column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PromocaoPecaFamiliaRegra")]
    public partial class PromocaoPecaFamiliaRegra
    {
        [Column(IsPrimaryKey = true)] public int ppf_Codigo { get; set; }
    }
}
