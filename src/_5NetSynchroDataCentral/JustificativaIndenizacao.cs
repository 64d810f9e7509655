/*
 * Maps the JustificativaIndenizacao table for LINQ to SQL, exposing only its primary key
 * jin_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "JustificativaIndenizacao")]
    public partial class JustificativaIndenizacao
    {
        [Column(IsPrimaryKey = true)] public int jin_Codigo { get; set; }
    }
}
