/*
 * Plain class with no mapping attributes, so it is not a table entity; it only pairs a Prefix
 * string with a Count.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral.Models
{
    public partial class TofUpdate
    {
        public string Prefix { get; set; }
        public int Count { get; set; }
    }
}
