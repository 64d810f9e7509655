/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_RecepcaoPorHora
    {
        public int frh_CodigoLoja { get; set; }
        public int frh_Ano { get; set; }
        public int frh_Mes { get; set; }
        public int frh_Hora { get; set; }
        public int frh_Quantidade { get; set; }
    }
}
