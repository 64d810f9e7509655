/*
 * LINQ to SQL entity for the ClienteProfissao table, mapped here by its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ClienteProfissao")]
    public partial class ClienteProfissao
    {
        [Column(IsPrimaryKey = true)] public int cpr_Codigo { get; set; }
    }
}
