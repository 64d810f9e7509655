/*
 * LINQ to SQL entity for the ClienteEscolaridade table, mapped here by its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ClienteEscolaridade")]
    public partial class ClienteEscolaridade
    {
        [Column(IsPrimaryKey = true)] public int ces_Codigo { get; set; }
    }
}
