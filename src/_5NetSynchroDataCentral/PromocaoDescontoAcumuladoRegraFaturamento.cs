/*
 * Maps the PromocaoDescontoAcumuladoRegraFaturamento table for LINQ to SQL, exposing only its
 * single int key column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PromocaoDescontoAcumuladoRegraFaturamento")]
    public partial class PromocaoDescontoAcumuladoRegraFaturamento
    {
        [Column(IsPrimaryKey = true)] public int pda_Codigo { get; set; }
    }
}
