/*
 * Maps SincronizacaoLoja rows, which pair a store code with a prefix string and a record-code
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "SincronizacaoLoja")]
    public partial class SincronizacaoLoja
    {
        /// <summary>
        /// The database assigns this key on insert and LINQ to SQL reads it back after
        /// SubmitChanges, so a value set beforehand is not sent.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long sil_Codigo { get; set; }
        [Column] public int sil_CodigoLoja { get; set; }
        [Column] public string sil_Prefixo { get; set; }
        [Column] public string sil_CodigoRegistro { get; set; }
    }
}
