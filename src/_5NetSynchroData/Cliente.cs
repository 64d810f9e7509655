/*
 * Plain partial record of two int codes, two strings, a nullable int and a nullable DateTime, both
 * nullable ones null until set.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Cliente
    {
        public int cli_CodigoLoja { get; set; }
        public int cli_Codigo { get; set; }
        public string cli_Nome { get; set; }
        public string cli_EMail { get; set; }
        public int? cli_Pais { get; set; }
        public DateTime? cli_DataUltimaAlteracaoCentral { get; set; }
    }
}
