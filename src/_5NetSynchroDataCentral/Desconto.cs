/*
 * Maps the Desconto table for LINQ to SQL: key des_Codigo plus a des_Ativo flag read as a
 * non-nullable bool.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Desconto")]
    public partial class Desconto
    {
        [Column(IsPrimaryKey = true)] public int des_Codigo { get; set; }
        [Column] public bool des_Ativo { get; set; }
    }
}
