/*
 * LINQ to SQL entity keyed on dci_CodigoLoja and dci_ID, so an ID need only be unique within its
 * shop, with a date and a decimal amount.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Line of a shop's VAT journal
    /// </summary>
    [Table(Name = "DCI_AR_DiarioDeIva")]
    public partial class DCI_AR_DiarioDeIva
    {
        [Column(IsPrimaryKey = true)] public int dci_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int dci_ID { get; set; }
        [Column] public DateTime dci_Data { get; set; }
        [Column] public decimal dci_ValorIva { get; set; }
    }
}
