/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_RecepcaoPorDiaSemana
    {
        public int frd_CodigoLoja { get; set; }
        public int frd_Ano { get; set; }
        public int frd_Mes { get; set; }
        public int frd_DiaSemana { get; set; }
        public int frd_Quantidade { get; set; }
    }
}
