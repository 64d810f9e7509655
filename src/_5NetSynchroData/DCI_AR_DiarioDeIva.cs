/*
 * Plain partial record of two int codes, a DateTime and a decimal, with no logic.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class DCI_AR_DiarioDeIva
    {
        public int dci_CodigoLoja { get; set; }
        public int dci_ID { get; set; }
        public DateTime dci_Data { get; set; }
        public decimal dci_ValorIva { get; set; }
    }
}
