/*
 * Maps shop fiscal documents for LINQ to SQL; the key combines doc_CodigoLoja and doc_ID, so the
 * same doc_ID may appear under different shops.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Fiscal document of a shop
    /// </summary>
    [Table(Name = "Document")]
    public partial class Document
    {
        [Column(IsPrimaryKey = true)] public int doc_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int doc_ID { get; set; }
        [Column] public string doc_Numero { get; set; }
        /// <summary>
        /// Non-nullable decimal, so a row whose doc_Valor is NULL fails when it is read.
        /// </summary>
        [Column] public decimal doc_Valor { get; set; }
    }
}
