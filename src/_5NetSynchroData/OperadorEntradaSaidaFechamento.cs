/*
 * Plain partial record of three int codes and a nullable DateTime, with no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class OperadorEntradaSaidaFechamento
    {
        public int oes_CodigoLoja { get; set; }
        public int oes_Codigo { get; set; }
        public int oes_CodigoOperador { get; set; }
        public DateTime? oes_DataEntrada { get; set; }
    }
}
