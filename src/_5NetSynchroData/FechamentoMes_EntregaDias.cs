/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_EntregaDias
    {
        public int fed_CodigoLoja { get; set; }
        public int fed_Ano { get; set; }
        public int fed_Mes { get; set; }
        public int fed_Dias { get; set; }
        public int fed_Quantidade { get; set; }
    }
}
