using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class ZDia
    {
        public List<ZDiaDetalhe> ZDiaDetalhe { get; set; } = new List<ZDiaDetalhe>();
        public List<ZdiaDetalheFormatoContagem> ZdiaDetalheFormatoContagem { get; set; } = new List<ZdiaDetalheFormatoContagem>();
    }
}
