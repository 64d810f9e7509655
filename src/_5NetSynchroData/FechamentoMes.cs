/*
 * Plain partial record of three int fields, a decimal and one further int, with no logic of its
 * own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes
    {
        public int fme_CodigoLoja { get; set; }
        public int fme_Ano { get; set; }
        public int fme_Mes { get; set; }
        public decimal fme_ValorFaturamento { get; set; }
        public int fme_QuantidadeTickets { get; set; }
    }
}
