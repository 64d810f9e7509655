/*
 * Plain partial record of two int fields, a DateTime and a decimal, with no logic.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Orcamento
    {
        public int orc_CodigoLoja { get; set; }
        public int orc_Numero { get; set; }
        public DateTime orc_Data { get; set; }
        public decimal orc_Valor { get; set; }
    }
}
