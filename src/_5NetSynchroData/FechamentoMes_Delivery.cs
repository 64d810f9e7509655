/*
 * Plain partial record of four int fields and one decimal, carrying data only and no behaviour.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_Delivery
    {
        public int fdl_CodigoLoja { get; set; }
        public int fdl_Ano { get; set; }
        public int fdl_Mes { get; set; }
        public int fdl_Quantidade { get; set; }
        public decimal fdl_Valor { get; set; }
    }
}
