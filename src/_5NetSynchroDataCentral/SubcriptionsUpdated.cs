/*
 * An unmapped holder that pairs one TabelaPrecoServicoPacote with its list of
 * TabelaPrecoServicoPacoteItemCartao rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class SubcriptionsUpdated
    {
        public TabelaPrecoServicoPacote Subcription { get; set; }
        /// <summary>
        /// This starts as an empty list, so callers can add items without a null check unless it is
        /// set to null.
        /// </summary>
        public List<TabelaPrecoServicoPacoteItemCartao> Items { get; set; } = new List<TabelaPrecoServicoPacoteItemCartao>();
    }
}
