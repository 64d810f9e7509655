/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class OrcamentoPecaAdicional
    {
        public int opa_CodigoLoja { get; set; }
        public int opa_NumeroOrcamento { get; set; }
        public int opa_ItemPeca { get; set; }
        public int opa_Item { get; set; }
        public int opa_CodigoPecaAdicional { get; set; }
    }
}
