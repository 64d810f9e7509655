/*
 * LINQ to SQL entity for B2BCliente keyed by bcl_Codigo alone, with two char columns, the int
 * bcl_UnidadeManutencaoYN and a country code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "B2BCliente")]
    public partial class B2BCliente
    {
        [Column(IsPrimaryKey = true)] public int bcl_Codigo { get; set; }
        [Column] public char bcl_FuncionarioControleNumeroLavagens { get; set; }
        [Column] public int bcl_UnidadeManutencaoYN { get; set; }
        [Column] public char bcl_UniformeControle { get; set; }
        [Column] public int bcl_CodigoPais { get; set; }
    }
}
