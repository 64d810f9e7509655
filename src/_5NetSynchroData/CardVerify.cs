using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class CardVerify
    {
        public string cvy_CodigoBarras { get; set; }
    }
}
