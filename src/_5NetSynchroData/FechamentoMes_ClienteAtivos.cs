/*
 * Plain partial record of four int fields, carrying data only; an unset field reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_ClienteAtivos
    {
        public int fca_CodigoLoja { get; set; }
        public int fca_Ano { get; set; }
        public int fca_Mes { get; set; }
        public int fca_Quantidade { get; set; }
    }
}
