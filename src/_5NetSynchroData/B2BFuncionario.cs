using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class B2BFuncionario
    {
        public int bfu_Codigo { get; set; }
    }
}
