/*
 * Maps PecaFamilia with an int key and an int country code column.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PecaFamilia")]
    public partial class PecaFamilia
    {
        [Column(IsPrimaryKey = true)] public int pfa_Codigo { get; set; }
        [Column] public int pfa_CodigoPais { get; set; }
    }
}
