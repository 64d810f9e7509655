/*
 * LINQ to SQL entity for the CedulaMoeda table, mapped here by its int key ced_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "CedulaMoeda")]
    public partial class CedulaMoeda
    {
        [Column(IsPrimaryKey = true)] public int ced_Codigo { get; set; }
    }
}
