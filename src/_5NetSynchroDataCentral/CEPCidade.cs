/*
 * LINQ to SQL entity for the CEPCidade table, mapped here by its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "CEPCidade")]
    public partial class CEPCidade
    {
        [Column(IsPrimaryKey = true)] public int cep_Codigo { get; set; }
    }
}
