/*
 * Maps the LojaSincronizacaoData table for LINQ to SQL: one row per shop and lds_Tipo string, with
 * a date and two optional minute and deadline values.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "LojaSincronizacaoData")]
    public partial class LojaSincronizacaoData
    {
        [Column(IsPrimaryKey = true)] public int lds_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public string lds_Tipo { get; set; }
        [Column] public DateTime? lds_Data { get; set; }
        /// <summary>
        /// Nullable int columns, so absent values read as null rather than zero.
        /// </summary>
        [Column] public int? lds_VariacaoMinutos { get; set; }
        [Column] public int? lds_PrazoEntrega { get; set; }
    }
}
