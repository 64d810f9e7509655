/*
 * Maps the IndicadorHeterogeneoIndividual table for LINQ to SQL: a decimal ihi_Valor per operator,
 * keyed by shop and ihi_Codigo, with the operator as a plain column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "IndicadorHeterogeneoIndividual")]
    public partial class IndicadorHeterogeneoIndividual
    {
        [Column(IsPrimaryKey = true)] public int ihi_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int ihi_Codigo { get; set; }
        [Column] public int ihi_CodigoOperador { get; set; }
        [Column] public decimal ihi_Valor { get; set; }
    }
}
