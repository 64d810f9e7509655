/*
 * Maps the PecaAdicional table through its single int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PecaAdicional")]
    public partial class PecaAdicional
    {
        [Column(IsPrimaryKey = true)] public int pad_Codigo { get; set; }
    }
}
