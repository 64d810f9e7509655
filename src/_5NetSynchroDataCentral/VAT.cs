/*
 * Maps table VAT for LINQ to SQL: a decimal rate for each country, province and type id; without a
 * primary key, the data context can only read these rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "VAT")]
    public partial class VAT
    {
        [Column] public int vat_IDCountry { get; set; }
        [Column] public int vat_IDProvince { get; set; }
        [Column] public int vat_IDType { get; set; }
        [Column] public decimal vat_Value { get; set; }
    }
}
