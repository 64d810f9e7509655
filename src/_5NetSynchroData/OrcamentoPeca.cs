/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class OrcamentoPeca
    {
        public int orp_CodigoLoja { get; set; }
        public int orp_NumeroOrcamento { get; set; }
        public int orp_Item { get; set; }
        public int orp_CodigoPeca { get; set; }
        public int orp_Quantidade { get; set; }
    }
}
