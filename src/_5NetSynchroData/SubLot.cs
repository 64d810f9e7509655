/*
 * Plain partial record of four int fields, with no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class SubLot
    {
        public int slt_CodigoLoja { get; set; }
        public int slt_ID { get; set; }
        public int slt_LotID { get; set; }
        public int slt_Quantidade { get; set; }
    }
}
