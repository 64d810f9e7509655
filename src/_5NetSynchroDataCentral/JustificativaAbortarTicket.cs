/*
 * Maps the JustificativaAbortarTicket table for LINQ to SQL, exposing only its primary key
 * jat_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "JustificativaAbortarTicket")]
    public partial class JustificativaAbortarTicket
    {
        [Column(IsPrimaryKey = true)] public int jat_Codigo { get; set; }
    }
}
