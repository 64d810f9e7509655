/*
 * Plain partial record of three int codes and a string, with no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class LogComunicacaoCliente
    {
        public int lcc_CodigoLoja { get; set; }
        public int lcc_Codigo { get; set; }
        public int lcc_CodigoCliente { get; set; }
        public string lcc_Mensagem { get; set; }
    }
}
