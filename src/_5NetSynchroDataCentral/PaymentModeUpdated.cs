/*
 * A plain class with no Table or Column attributes, so it is not mapped to any table.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class PaymentModeUpdated
    {
        public int fpg_Codigo { get; set; }
    }
}
