using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_PromocaoPeixeUrbano
    {
    }
}
