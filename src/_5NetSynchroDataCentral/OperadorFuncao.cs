/*
 * Maps the OperadorFuncao table for LINQ to SQL, exposing only its primary key opf_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OperadorFuncao")]
    public partial class OperadorFuncao
    {
        [Column(IsPrimaryKey = true)] public int opf_Codigo { get; set; }
    }
}
