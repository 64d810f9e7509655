/*
 * Maps the JustificativaDesconto table for LINQ to SQL, exposing only its primary key jde_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "JustificativaDesconto")]
    public partial class JustificativaDesconto
    {
        [Column(IsPrimaryKey = true)] public int jde_Codigo { get; set; }
    }
}
