using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Count of a note or coin in a day closing
    /// </summary>
    [Table(Name = "ZdiaDetalheFormatoContagem")]
    public partial class ZdiaDetalheFormatoContagem
    {
        [Column(IsPrimaryKey = true)] public int zfc_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int zfc_CodigoZDia { get; set; }
        [Column(IsPrimaryKey = true)] public int zfc_CodigoCedulaMoeda { get; set; }
        [Column] public int zfc_Quantidade { get; set; }
    }
}
