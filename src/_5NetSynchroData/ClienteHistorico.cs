/*
 * Plain partial record of three int codes and one string, carrying no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class ClienteHistorico
    {
        public int clh_CodigoLoja { get; set; }
        public int clh_Codigo { get; set; }
        public int clh_CodigoCliente { get; set; }
        public string clh_Descricao { get; set; }
    }
}
