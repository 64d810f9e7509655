/*
 * Maps the LogComunicacaoCliente table for LINQ to SQL, keyed by shop and lcc_Codigo, with a
 * customer code and an lcc_Mensagem string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "LogComunicacaoCliente")]
    public partial class LogComunicacaoCliente
    {
        [Column(IsPrimaryKey = true)] public int lcc_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int lcc_Codigo { get; set; }
        [Column] public int lcc_CodigoCliente { get; set; }
        [Column] public string lcc_Mensagem { get; set; }
    }
}
