/*
 * Maps ServicoGrupo with an int key and a non-nullable int country code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ServicoGrupo")]
    public partial class ServicoGrupo
    {
        [Column(IsPrimaryKey = true)] public int sgr_Codigo { get; set; }
        [Column] public int sgr_CodigoPais { get; set; }
    }
}
