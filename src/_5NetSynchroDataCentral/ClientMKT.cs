/*
 * LINQ to SQL entity keyed on the pair cmk_CodigoLoja and cmk_CodigoCliente, giving one segment
 * string per customer code in each shop.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ClientMKT")]
    public partial class ClientMKT
    {
        [Column(IsPrimaryKey = true)] public int cmk_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int cmk_CodigoCliente { get; set; }
        [Column] public string cmk_Segmento { get; set; }
    }
}
