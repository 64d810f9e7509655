/*
 * Plain data class with the same four leading int fields as the other ticket-item classes, plus
 * product code and quantity.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class TicketProduto
    {
        public int tpr_CodigoLoja { get; set; }
        public int tpr_Serie { get; set; }
        public int tpr_NumeroTicket { get; set; }
        public int tpr_NumeroItem { get; set; }
        public int tpr_CodigoProduto { get; set; }
        public int tpr_Quantidade { get; set; }
    }
}
