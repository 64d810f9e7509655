/*
 * Maps the JustificativaForcarPreco table for LINQ to SQL, exposing only its primary key
 * jfp_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "JustificativaForcarPreco")]
    public partial class JustificativaForcarPreco
    {
        [Column(IsPrimaryKey = true)] public int jfp_Codigo { get; set; }
    }
}
