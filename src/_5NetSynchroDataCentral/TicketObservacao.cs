using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TicketObservacao")]
    public partial class TicketObservacao
    {
        /// <summary>
        /// Maps TicketObservacao rows under a four-part int key, each holding one text value.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tob_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int tob_Serie { get; set; }
        [Column(IsPrimaryKey = true)] public int tob_NumeroTicket { get; set; }
        /// <summary>
        /// The fourth key part separates several rows that share the same store, series and ticket
        /// number.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tob_Sequencia { get; set; }
        /// <summary>
        /// This is a string, so null is written as NULL.
        /// </summary>
        [Column] public string tob_Observacao { get; set; }
    }
}
