/*
 * Maps the Equipamento table for LINQ to SQL, exposing only its primary key eqp_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Equipamento")]
    public partial class Equipamento
    {
        [Column(IsPrimaryKey = true)] public int eqp_Codigo { get; set; }
    }
}
