using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ZDia")]
    public partial class ZDia
    {
        public EntitySet<ZDiaDetalhe> ZDiaDetalhe { get; set; } = new EntitySet<ZDiaDetalhe>();
        public EntitySet<ZdiaDetalheFormatoContagem> ZdiaDetalheFormatoContagem { get; set; } = new EntitySet<ZdiaDetalheFormatoContagem>();
    }
}
