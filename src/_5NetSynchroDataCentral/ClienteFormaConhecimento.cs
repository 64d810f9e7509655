/*
 * LINQ to SQL entity for the ClienteFormaConhecimento table, mapped here by its int key
 * cfc_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ClienteFormaConhecimento")]
    public partial class ClienteFormaConhecimento
    {
        [Column(IsPrimaryKey = true)] public int cfc_Codigo { get; set; }
    }
}
