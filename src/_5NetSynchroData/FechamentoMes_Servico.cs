/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_Servico
    {
        public int fsv_CodigoLoja { get; set; }
        public int fsv_Ano { get; set; }
        public int fsv_Mes { get; set; }
        public int fsv_CodigoServico { get; set; }
        public int fsv_Quantidade { get; set; }
    }
}
