/*
 * Maps Ticket rows under a three-part store, series and number key, with issue and cancellation
 * dates, an optional B2B client code and a total. It also carries five child collections.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Ticket")]
    public partial class Ticket
    {
        [Column(IsPrimaryKey = true)] public int tck_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int tck_Serie { get; set; }
        /// <summary>
        /// A ticket is unique only on store, series and number together, so number 10 in series 1
        /// and series 2 are different rows.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tck_Numero { get; set; }
        [Column] public DateTime tck_DataEmissao { get; set; }
        /// <summary>
        /// This is nullable, so null means no cancellation date is stored.
        /// </summary>
        [Column] public DateTime? tck_DataAnulacao { get; set; }
        [Column] public int? tck_CodigoClienteB2B { get; set; }
        [Column] public decimal tck_ValorTotal { get; set; }
        /// <summary>
        /// Each of these five EntitySet properties starts empty and has no Association attribute,
        /// so attribute-based mapping does not fill them from the database.
        /// </summary>
        public EntitySet<FluxoCaixa> FluxoCaixa { get; set; } = new EntitySet<FluxoCaixa>();
        public EntitySet<FluxoCaixaAPagarEmissao> FluxoCaixaAPagarEmissao { get; set; } = new EntitySet<FluxoCaixaAPagarEmissao>();
        public EntitySet<TicketObservacao> TicketObservacao { get; set; } = new EntitySet<TicketObservacao>();
        public EntitySet<TicketPeca> TicketPeca { get; set; } = new EntitySet<TicketPeca>();
        public EntitySet<TicketProduto> TicketProduto { get; set; } = new EntitySet<TicketProduto>();
    }
}
