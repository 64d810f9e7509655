/*
 * LINQ to SQL entity keyed by bfu_Codigo, carrying a B2B customer code, a name and a short wash
 * counter.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "B2BFuncionario")]
    public partial class B2BFuncionario
    {
        [Column(IsPrimaryKey = true)] public int bfu_Codigo { get; set; }
        [Column] public int bfu_CodigoClienteB2B { get; set; }
        [Column] public string bfu_Nome { get; set; }
        [Column] public short bfu_NumeroLavagens { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no last-wash date.
        /// </summary>
        [Column] public DateTime? bfu_DataUltimaLavagem { get; set; }
    }
}
