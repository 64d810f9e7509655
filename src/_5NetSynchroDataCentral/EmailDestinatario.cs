/*
 * Maps the EmailDestinatario table for LINQ to SQL, exposing only its primary key emd_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "EmailDestinatario")]
    public partial class EmailDestinatario
    {
        [Column(IsPrimaryKey = true)] public int emd_Codigo { get; set; }
    }
}
