/*
 * Maps the JustificativaAnulacao table for LINQ to SQL, exposing only its primary key jan_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "JustificativaAnulacao")]
    public partial class JustificativaAnulacao
    {
        [Column(IsPrimaryKey = true)] public int jan_Codigo { get; set; }
    }
}
