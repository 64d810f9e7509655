/*
 * Plain partial record of two int values and nothing else.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Lot
    {
        public int lot_ID { get; set; }
        public int lot_Status { get; set; }
    }
}
