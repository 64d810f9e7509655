/*
 * Maps LINQ to SQL rows of TicketPressing, which tie a barcode and a B2B customer code to one
 * ticket item at a logged time.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketPressing")]
    public partial class TicketPressing
    {
        /// <summary>
        /// The database assigns this key on insert, and LINQ to SQL reads it back after
        /// SubmitChanges; the ticket columns below are not part of the key, so one item can have
        /// several rows.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int tpg_Codigo { get; set; }
        [Column] public string tpg_CodigoBarrasTicketPessing { get; set; }
        [Column] public int tpg_CodigoClienteB2B { get; set; }
        [Column] public int tpg_CodigoLoja { get; set; }
        [Column] public DateTime tpg_DataLog { get; set; }
        [Column] public int tpg_NumeroItem { get; set; }
        [Column] public int tpg_NumeroSerie { get; set; }
        [Column] public int tpg_NumeroTicket { get; set; }
    }
}
