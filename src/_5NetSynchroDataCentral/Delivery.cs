/*
 * Maps the Delivery table for LINQ to SQL, keyed by the pair dlv_CodigoLoja and dlv_Codigo, so the
 * same dlv_Codigo may repeat across shops.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Delivery")]
    public partial class Delivery
    {
        [Column(IsPrimaryKey = true)] public int dlv_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int dlv_Codigo { get; set; }
        /// <summary>
        /// Nullable members accept NULL columns; a missing ticket number or delivery date reads as
        /// null, not zero or DateTime.MinValue.
        /// </summary>
        [Column] public int? dlv_NumeroTicket { get; set; }
        [Column] public string dlv_Endereco { get; set; }
        [Column] public DateTime? dlv_DataEntrega { get; set; }
    }
}
