/*
 * Maps the JustificativaAlteracaoFormaPagamento table for LINQ to SQL, exposing only its primary
 * key jaf_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "JustificativaAlteracaoFormaPagamento")]
    public partial class JustificativaAlteracaoFormaPagamento
    {
        [Column(IsPrimaryKey = true)] public int jaf_Codigo { get; set; }
    }
}
