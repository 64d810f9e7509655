/*
 * Holds one row read through LINQ to SQL, with the same columns as
 * pWS_Synchro_UpdatedSubcriptonsResult, each taken by name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class pWS_Synchro_UpdatedSubcriptonsByShopIDResult
    {
        [Column] public int tci_CodigoLoja { get; set; }
        [Column] public int tci_Codigo { get; set; }
        [Column] public int tci_CodigoPacote { get; set; }
        [Column] public string tci_NumeroCartao { get; set; }
        [Column] public int tci_Quantidade { get; set; }
        /// <summary>
        /// This is DateTime rather than DateTime?, so a NULL in this column cannot be held.
        /// </summary>
        [Column] public DateTime tci_DataInclusaoCentral { get; set; }
    }
}
