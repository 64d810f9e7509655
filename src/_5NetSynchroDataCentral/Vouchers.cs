/*
 * Maps table Vouchers for LINQ to SQL; CheckInsertVouchers looks up rows by card, shop, ticket and
 * series, and inserts a new row when none matches.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Vouchers")]
    public partial class Vouchers
    {
        /// <summary>
        /// The database assigns this key on insert, so new Vouchers rows leave it unset.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int vou_Codigo { get; set; }
        [Column] public string vou_NumeroCartao { get; set; }
        [Column] public int vou_CodigoLoja { get; set; }
        [Column] public int vou_NumeroTicket { get; set; }
        [Column] public int vou_SerieTicket { get; set; }
        [Column] public string vou_IDCliente { get; set; }
    }
}
