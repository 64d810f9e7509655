/*
 * LINQ to SQL entity for the Categoria table, mapped here by its int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Categoria")]
    public partial class Categoria
    {
        [Column(IsPrimaryKey = true)] public int cat_Codigo { get; set; }
    }
}
