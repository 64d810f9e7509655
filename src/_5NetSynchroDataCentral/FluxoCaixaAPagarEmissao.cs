/*
 * Maps the FluxoCaixaAPagarEmissao table for LINQ to SQL, keyed by shop and fpe_Codigo; fpe_Serie
 * and fpe_NumeroTicket are plain columns, not key parts, so repeats are allowed here.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "FluxoCaixaAPagarEmissao")]
    public partial class FluxoCaixaAPagarEmissao
    {
        [Column(IsPrimaryKey = true)] public int fpe_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fpe_Codigo { get; set; }
        [Column] public int fpe_Serie { get; set; }
        [Column] public int fpe_NumeroTicket { get; set; }
        [Column] public decimal fpe_Valor { get; set; }
    }
}
