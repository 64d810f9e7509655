/*
 * Maps the Promocao table for LINQ to SQL through its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Promocao")]
    public partial class Promocao
    {
        [Column(IsPrimaryKey = true)] public int prm_Codigo { get; set; }
    }
}
