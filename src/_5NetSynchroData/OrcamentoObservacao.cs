/*
 * Plain partial record of three int fields and a string, with no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class OrcamentoObservacao
    {
        public int oob_CodigoLoja { get; set; }
        public int oob_NumeroOrcamento { get; set; }
        public int oob_Item { get; set; }
        public string oob_Observacao { get; set; }
    }
}
