/*
 * Maps the FluxoCaixa table for LINQ to SQL, keyed by shop and fcx_Codigo; series and ticket
 * number are plain columns, so this mapping does not make them unique.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "FluxoCaixa")]
    public partial class FluxoCaixa
    {
        [Column(IsPrimaryKey = true)] public int fcx_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int fcx_Codigo { get; set; }
        [Column] public int fcx_Serie { get; set; }
        [Column] public int fcx_NumeroTicket { get; set; }
        [Column] public decimal fcx_Valor { get; set; }
    }
}
