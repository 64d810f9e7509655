/*
 * Plain partial record of five int fields and a decimal, carrying data only; any unset number
 * reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class OrcamentoPecaServico
    {
        public int ops_CodigoLoja { get; set; }
        public int ops_NumeroOrcamento { get; set; }
        public int ops_ItemPeca { get; set; }
        public int ops_Item { get; set; }
        public int ops_CodigoServico { get; set; }
        public decimal ops_Valor { get; set; }
    }
}
