/*
 * LINQ to SQL entity mapped by attributes to the table of the same name, keyed on the pair
 * acf_CodigoLoja and acf_Codigo, with a date and a decimal value.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Audited count of a cash closing
    /// </summary>
    [Table(Name = "AuditoriaContagemFechamentoCaixaDetalhe")]
    public partial class AuditoriaContagemFechamentoCaixaDetalhe
    {
        [Column(IsPrimaryKey = true)] public int acf_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int acf_Codigo { get; set; }
        [Column] public DateTime acf_Data { get; set; }
        [Column] public decimal acf_Valor { get; set; }
    }
}
