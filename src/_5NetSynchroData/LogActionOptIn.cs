/*
 * Plain partial record of three int codes and a string, with no behaviour.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class LogActionOptIn
    {
        public int lao_CodigoLoja { get; set; }
        public int lao_Codigo { get; set; }
        public int lao_CodigoCliente { get; set; }
        public string lao_Acao { get; set; }
    }
}
