/*
 * Holds one row read through LINQ to SQL, with properties matched to columns by name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class pWS_Synchro_NewClientB2BResult
    {
        [Column] public int bcl_Codigo { get; set; }
        [Column] public string bcl_Nome { get; set; }
        /// <summary>
        /// This is the only nullable column, so it can come back NULL.
        /// </summary>
        [Column] public int? bcl_CodigoLocal { get; set; }
    }
}
