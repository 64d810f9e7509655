/*
 * Maps LINQ to SQL rows of TicketProduto, recording the product code and integer quantity of one
 * ticket item.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketProduto")]
    public partial class TicketProduto
    {
        /// <summary>
        /// The key ends at the item number and leaves out tpr_CodigoProduto, so each item carries
        /// exactly one product.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tpr_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int tpr_Serie { get; set; }
        [Column(IsPrimaryKey = true)] public int tpr_NumeroTicket { get; set; }
        [Column(IsPrimaryKey = true)] public int tpr_NumeroItem { get; set; }
        [Column] public int tpr_CodigoProduto { get; set; }
        [Column] public int tpr_Quantidade { get; set; }
    }
}
