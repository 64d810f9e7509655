/*
 * Partial record of three int fields, two dates (one nullable), a nullable int and a decimal, plus
 * five lists of related record types.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Ticket
    {
        public int tck_CodigoLoja { get; set; }
        public int tck_Serie { get; set; }
        public int tck_Numero { get; set; }
        public DateTime tck_DataEmissao { get; set; }
        public DateTime? tck_DataAnulacao { get; set; }
        public int? tck_CodigoClienteB2B { get; set; }
        public decimal tck_ValorTotal { get; set; }
        /// <summary>
        /// Each list starts empty when the object is built, so items can be added without a null
        /// check; assigning null is still allowed.
        /// </summary>
        public List<FluxoCaixa> FluxoCaixa { get; set; } = new List<FluxoCaixa>();
        public List<FluxoCaixaAPagarEmissao> FluxoCaixaAPagarEmissao { get; set; } = new List<FluxoCaixaAPagarEmissao>();
        public List<TicketObservacao> TicketObservacao { get; set; } = new List<TicketObservacao>();
        public List<TicketPeca> TicketPeca { get; set; } = new List<TicketPeca>();
        public List<TicketProduto> TicketProduto { get; set; } = new List<TicketProduto>();
    }
}
