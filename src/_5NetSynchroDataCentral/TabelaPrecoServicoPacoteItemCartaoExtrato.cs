/*
 * Maps TabelaPrecoServicoPacoteItemCartaoExtrato rows under a store-plus-code key, each recording
 * a card item code, a quantity and a date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoServicoPacoteItemCartaoExtrato")]
    public partial class TabelaPrecoServicoPacoteItemCartaoExtrato
    {
        [Column(IsPrimaryKey = true)] public int pce_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int pce_Codigo { get; set; }
        /// <summary>
        /// This is a plain int matching the type of tci_Codigo, with no association attribute.
        /// </summary>
        [Column] public int pce_CodigoItemCartao { get; set; }
        [Column] public int pce_Quantidade { get; set; }
        /// <summary>
        /// This is non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        [Column] public DateTime pce_Data { get; set; }
    }
}
