/*
 * Maps table VATType for LINQ to SQL; because it has no primary key, the data context can only
 * read its rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "VATType")]
    public partial class VATType
    {
        [Column] public int vtt_ID { get; set; }
    }
}
