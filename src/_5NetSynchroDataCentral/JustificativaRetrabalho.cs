/*
 * Maps the JustificativaRetrabalho table for LINQ to SQL, exposing only its primary key
 * jre_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "JustificativaRetrabalho")]
    public partial class JustificativaRetrabalho
    {
        [Column(IsPrimaryKey = true)] public int jre_Codigo { get; set; }
    }
}
