/*
 * Maps the PerguntasGerais table for LINQ to SQL through its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PerguntasGerais")]
    public partial class PerguntasGerais
    {
        [Column(IsPrimaryKey = true)] public int pge_Codigo { get; set; }
    }
}
