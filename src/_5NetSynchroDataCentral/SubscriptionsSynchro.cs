/*
 * Maps SubscriptionsSynchro rows under a store-plus-code key, with a package code, card number and
 * inclusion date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "SubscriptionsSynchro")]
    public partial class SubscriptionsSynchro
    {
        [Column(IsPrimaryKey = true)] public int sus_CodigoLoja { get; set; }
        /// <summary>
        /// Neither key part is generated, so both must be set before insert.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int sus_Codigo { get; set; }
        [Column] public int sus_CodigoPacote { get; set; }
        [Column] public string sus_NumeroCartao { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        [Column] public DateTime sus_DataInclusao { get; set; }
    }
}
