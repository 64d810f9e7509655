/*
 * Plain partial record of one int code and one string.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class CardVerify
    {
        public int cvy_Codigo { get; set; }
        public string cvy_CodigoBarras { get; set; }
    }
}
