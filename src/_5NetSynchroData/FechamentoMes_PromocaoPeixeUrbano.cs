/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_PromocaoPeixeUrbano
    {
        public int fpu_CodigoLoja { get; set; }
        public int fpu_Ano { get; set; }
        public int fpu_Mes { get; set; }
        public int fpu_CodigoPromocao { get; set; }
        public int fpu_Quantidade { get; set; }
    }
}
