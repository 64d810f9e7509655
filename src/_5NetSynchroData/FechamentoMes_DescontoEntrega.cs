/*
 * Plain partial record of three int fields and a decimal, carrying data only and no behaviour.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_DescontoEntrega
    {
        public int fde_CodigoLoja { get; set; }
        public int fde_Ano { get; set; }
        public int fde_Mes { get; set; }
        public decimal fde_Valor { get; set; }
    }
}
