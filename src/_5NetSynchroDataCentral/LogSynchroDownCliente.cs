/*
 * Maps the LogSynchroDownCliente table for LINQ to SQL, keyed by shop and lsc_Codigo, with a
 * customer code and a nullable date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "LogSynchroDownCliente")]
    public partial class LogSynchroDownCliente
    {
        [Column(IsPrimaryKey = true)] public int lsc_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int lsc_Codigo { get; set; }
        [Column] public int lsc_CodigoCliente { get; set; }
        [Column] public DateTime? lsc_Data { get; set; }
    }
}
