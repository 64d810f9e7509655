/*
 * Holds one row read through LINQ to SQL, and each [Column] property takes the column of its own
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class pWS_Synchro_UpdatedPrepaymentsOtherShopResult
    {
        [Column] public int pre_CodigoLoja { get; set; }
        /// <summary>
        /// This is a long, so codes beyond the int range fit.
        /// </summary>
        [Column] public long pre_Codigo { get; set; }
        [Column] public string pre_IDCliente { get; set; }
        [Column] public string pre_NumeroCartao { get; set; }
        [Column] public decimal pre_Valor { get; set; }
        /// <summary>
        /// This is DateTime rather than DateTime?, so it cannot hold a NULL.
        /// </summary>
        [Column] public DateTime pre_DataUltimaAlteracao { get; set; }
    }
}
