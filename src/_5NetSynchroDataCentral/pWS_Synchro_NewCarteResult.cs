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
    public partial class pWS_Synchro_NewCarteResult
    {
        [Column] public string ccl_NumeroCartao { get; set; }
        [Column] public string ccl_IDCliente { get; set; }
        [Column] public int ccl_CodigoLoja { get; set; }
        [Column] public int ccl_CodigoMarca { get; set; }
        /// <summary>
        /// A decimal holds the column's value without binary rounding.
        /// </summary>
        [Column] public decimal ccl_Saldo { get; set; }
        [Column] public DateTime ccl_DataInclusao { get; set; }
    }
}
