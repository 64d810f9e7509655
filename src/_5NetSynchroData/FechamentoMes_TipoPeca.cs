/*
 * Plain partial record of five int fields, carrying data only; any field left unset reads as 0.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class FechamentoMes_TipoPeca
    {
        public int ftp_CodigoLoja { get; set; }
        public int ftp_Ano { get; set; }
        public int ftp_Mes { get; set; }
        public int ftp_CodigoPecaFamilia { get; set; }
        public int ftp_Quantidade { get; set; }
    }
}
