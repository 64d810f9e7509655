/*
 * Maps LINQ to SQL rows of TicketPecaObservacaoDefeito, linking one ticket item to one
 * defect-observation code; every column is part of the key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketPecaObservacaoDefeito")]
    public partial class TicketPecaObservacaoDefeito
    {
        /// <summary>
        /// A row holds no column outside the key, so it only records the link, and adding the same
        /// code twice to one item gives a duplicate key.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tpd_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int tpd_Serie { get; set; }
        [Column(IsPrimaryKey = true)] public int tpd_NumeroTicket { get; set; }
        [Column(IsPrimaryKey = true)] public int tpd_NumeroItem { get; set; }
        [Column(IsPrimaryKey = true)] public int tpd_CodigoObservacaoDefeito { get; set; }
    }
}
