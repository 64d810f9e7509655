/*
 * Maps OrcamentoPecaAdicional rows under a four-part int key, each pointing at one additional
 * code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OrcamentoPecaAdicional")]
    public partial class OrcamentoPecaAdicional
    {
        /// <summary>
        /// All four key columns are needed together, so item 1 under opa_ItemPeca 2 and item 1
        /// under opa_ItemPeca 3 are different rows.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int opa_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int opa_NumeroOrcamento { get; set; }
        [Column(IsPrimaryKey = true)] public int opa_ItemPeca { get; set; }
        [Column(IsPrimaryKey = true)] public int opa_Item { get; set; }
        [Column] public int opa_CodigoPecaAdicional { get; set; }
    }
}
