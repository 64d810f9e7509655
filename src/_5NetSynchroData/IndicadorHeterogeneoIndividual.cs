/*
 * Plain partial record of three int codes and a decimal, with no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class IndicadorHeterogeneoIndividual
    {
        public int ihi_CodigoLoja { get; set; }
        public int ihi_Codigo { get; set; }
        public int ihi_CodigoOperador { get; set; }
        public decimal ihi_Valor { get; set; }
    }
}
