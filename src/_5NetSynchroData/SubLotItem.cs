/*
 * Plain partial record of three int fields and a string, with no behaviour.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class SubLotItem
    {
        public int sli_CodigoLoja { get; set; }
        public int sli_ID { get; set; }
        public int sli_SubLotID { get; set; }
        public string sli_CodigoBarras { get; set; }
    }
}
