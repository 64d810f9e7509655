/*
 * Holds one row read through LINQ to SQL, and each [Column] property is filled from the column of
 * the same name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class pWS_SynchroDown_SubscriptionsResult
    {
        [Column] public long sil_Codigo { get; set; }
        [Column] public int sus_CodigoLoja { get; set; }
        [Column] public int sus_Codigo { get; set; }
        [Column] public int sus_CodigoPacote { get; set; }
        [Column] public string sus_NumeroCartao { get; set; }
        /// <summary>
        /// This is DateTime rather than DateTime?, so it cannot hold a NULL.
        /// </summary>
        [Column] public DateTime sus_DataInclusao { get; set; }
    }
}
