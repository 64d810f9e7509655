/*
 * Plain partial record of two int identifiers and a string, nothing more.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Covers
    {
        public int ID { get; set; }
        public int OrderID { get; set; }
        public string Description { get; set; }
    }
}
