/*
 * Plain partial record of two int codes, a DateTime and a decimal, with no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class AuditoriaContagemFechamentoCaixaDetalhe
    {
        public int acf_CodigoLoja { get; set; }
        public int acf_Codigo { get; set; }
        public DateTime acf_Data { get; set; }
        public decimal acf_Valor { get; set; }
    }
}
