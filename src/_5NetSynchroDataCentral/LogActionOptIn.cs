/*
 * Maps the LogActionOptIn table for LINQ to SQL, keyed by shop and lao_Codigo, recording a
 * customer code and an lao_Acao string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "LogActionOptIn")]
    public partial class LogActionOptIn
    {
        [Column(IsPrimaryKey = true)] public int lao_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int lao_Codigo { get; set; }
        [Column] public int lao_CodigoCliente { get; set; }
        [Column] public string lao_Acao { get; set; }
    }
}
