/*
 * Maps ZDia, one day closing per shop and code with its date and total, for LINQ to SQL. It links
 * each closing to its amounts by payment mode and to its note and coin counts.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Day closing of a shop
    /// </summary>
    [Table(Name = "ZDia")]
    public partial class ZDia
    {
        [Column(IsPrimaryKey = true)] public int zdi_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int zdi_Codigo { get; set; }
        [Column] public DateTime zdi_Data { get; set; }
        [Column] public decimal zdi_ValorTotal { get; set; }
        /// <summary>
        /// The keys pair in order: zdi_CodigoLoja with zdd_CodigoLoja, and zdi_Codigo with
        /// zdd_CodigoZDia. So closing 12 of shop 5 owns the ZDiaDetalhe rows that hold those two
        /// values.
        /// </summary>
        [Association(ThisKey = "zdi_CodigoLoja,zdi_Codigo", OtherKey = "zdd_CodigoLoja,zdd_CodigoZDia")]
        public EntitySet<ZDiaDetalhe> ZDiaDetalhe { get; set; } = new EntitySet<ZDiaDetalhe>();
        /// <summary>
        /// Uses the same pairing against ZdiaDetalheFormatoContagem; both sets start empty rather
        /// than null.
        /// </summary>
        [Association(ThisKey = "zdi_CodigoLoja,zdi_Codigo", OtherKey = "zfc_CodigoLoja,zfc_CodigoZDia")]
        public EntitySet<ZdiaDetalheFormatoContagem> ZdiaDetalheFormatoContagem { get; set; } = new EntitySet<ZdiaDetalheFormatoContagem>();
    }
}
