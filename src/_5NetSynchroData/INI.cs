/*
 * Plain partial record of three strings, each null until it is set.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class INI
    {
        public string ini_Equipamento { get; set; }
        public string ini_Chave { get; set; }
        public string ini_Valor { get; set; }
    }
}
