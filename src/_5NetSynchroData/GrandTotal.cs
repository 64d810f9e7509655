/*
 * Plain partial record of two int codes and a decimal value.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class GrandTotal
    {
        public int grt_CodigoLoja { get; set; }
        public int grt_ID { get; set; }
        public decimal grt_Valor { get; set; }
    }
}
