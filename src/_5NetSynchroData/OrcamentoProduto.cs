/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class OrcamentoProduto
    {
        public int opr_CodigoLoja { get; set; }
        public int opr_NumeroOrcamento { get; set; }
        public int opr_Item { get; set; }
        public int opr_CodigoProduto { get; set; }
        public int opr_Quantidade { get; set; }
    }
}
