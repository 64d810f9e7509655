/*
 * Maps the PromocaoRanking table for LINQ to SQL through its single int key column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PromocaoRanking")]
    public partial class PromocaoRanking
    {
        [Column(IsPrimaryKey = true)] public int prk_Codigo { get; set; }
    }
}
