using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Cliente
    {
        public int cli_Codigo { get; set; }
        public int cli_CodigoLoja { get; set; }
    }
}
