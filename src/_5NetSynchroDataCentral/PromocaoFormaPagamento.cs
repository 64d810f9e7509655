/*
 * Maps the PromocaoFormaPagamento table for LINQ to SQL, exposing only its int key column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PromocaoFormaPagamento")]
    public partial class PromocaoFormaPagamento
    {
        [Column(IsPrimaryKey = true)] public int pfp_Codigo { get; set; }
    }
}
