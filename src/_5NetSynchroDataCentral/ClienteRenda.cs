/*
 * LINQ to SQL entity for the ClienteRenda table, mapped here by its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ClienteRenda")]
    public partial class ClienteRenda
    {
        [Column(IsPrimaryKey = true)] public int cre_Codigo { get; set; }
    }
}
