/*
 * Plain partial record of three int codes and a DateTime that stays null until set.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class LogSynchroDownCliente
    {
        public int lsc_CodigoLoja { get; set; }
        public int lsc_Codigo { get; set; }
        public int lsc_CodigoCliente { get; set; }
        public DateTime? lsc_Data { get; set; }
    }
}
