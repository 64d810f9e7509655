/*
 * Maps the PromocaoPecaServicoBeneficio table for LINQ to SQL, exposing only its int key column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PromocaoPecaServicoBeneficio")]
    public partial class PromocaoPecaServicoBeneficio
    {
        [Column(IsPrimaryKey = true)] public int psb_Codigo { get; set; }
    }
}
