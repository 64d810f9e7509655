/*
 * LINQ to SQL entity for the Convenio table, mapped here by its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Convenio")]
    public partial class Convenio
    {
        [Column(IsPrimaryKey = true)] public int cnv_Codigo { get; set; }
    }
}
