/*
 * Maps the Indicador table for LINQ to SQL, exposing only its primary key ind_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Indicador")]
    public partial class Indicador
    {
        [Column(IsPrimaryKey = true)] public int ind_Codigo { get; set; }
    }
}
