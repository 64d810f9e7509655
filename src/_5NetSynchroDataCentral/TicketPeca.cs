/*
 * Maps TicketPeca rows under a four-part int key, with a piece code and three nullable int
 * columns. It also carries three child collections.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketPeca")]
    public partial class TicketPeca
    {
        [Column(IsPrimaryKey = true)] public int tkp_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int tkp_Serie { get; set; }
        [Column(IsPrimaryKey = true)] public int tkp_NumeroTicket { get; set; }
        /// <summary>
        /// With store, series and ticket number, this completes the key, so item 1 and item 2 of
        /// one ticket are separate rows.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tkp_NumeroItem { get; set; }
        [Column] public int tkp_CodigoPeca { get; set; }
        /// <summary>
        /// These three are nullable ints, so null is read and written as NULL instead of 0.
        /// </summary>
        [Column] public int? tkp_CodigoFuncionarioB2B { get; set; }
        [Column] public int? tkp_PontosUnidadeLavagem { get; set; }
        [Column] public int? tkp_Quantidade { get; set; }
        /// <summary>
        /// These start as empty EntitySets with no Association attribute, so LINQ to SQL attribute
        /// mapping neither loads nor saves them.
        /// </summary>
        public EntitySet<TicketPecaAdicional> TicketPecaAdicional { get; set; } = new EntitySet<TicketPecaAdicional>();
        public EntitySet<TicketPecaObservacaoDefeito> TicketPecaObservacaoDefeito { get; set; } = new EntitySet<TicketPecaObservacaoDefeito>();
        public EntitySet<TicketPecaServico> TicketPecaServico { get; set; } = new EntitySet<TicketPecaServico>();
    }
}
