/*
 * Plain partial record of four int fields, carrying data only; an unset field reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_ClienteNovos
    {
        public int fcn_CodigoLoja { get; set; }
        public int fcn_Ano { get; set; }
        public int fcn_Mes { get; set; }
        public int fcn_Quantidade { get; set; }
    }
}
