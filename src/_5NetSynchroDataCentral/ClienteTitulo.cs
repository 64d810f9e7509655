/*
 * LINQ to SQL entity for the ClienteTitulo table, mapped here by its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ClienteTitulo")]
    public partial class ClienteTitulo
    {
        [Column(IsPrimaryKey = true)] public int cti_Codigo { get; set; }
    }
}
