/*
 * Plain partial record of two int codes, a string, a short counter and a DateTime that may be
 * null.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class B2BFuncionario
    {
        public int bfu_Codigo { get; set; }
        public int bfu_CodigoClienteB2B { get; set; }
        public string bfu_Nome { get; set; }
        public short bfu_NumeroLavagens { get; set; }
        public DateTime? bfu_DataUltimaLavagem { get; set; }
    }
}
