/*
 * LINQ to SQL entity for the Conta table, mapped here by its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Conta")]
    public partial class Conta
    {
        [Column(IsPrimaryKey = true)] public int con_Codigo { get; set; }
    }
}
