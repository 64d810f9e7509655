/*
 * Maps OrcamentoObservacao rows, each holding one text value under a three-part int key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OrcamentoObservacao")]
    public partial class OrcamentoObservacao
    {
        /// <summary>
        /// The key is oob_CodigoLoja plus oob_NumeroOrcamento plus oob_Item, so a row is unique
        /// only on all three.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int oob_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int oob_NumeroOrcamento { get; set; }
        [Column(IsPrimaryKey = true)] public int oob_Item { get; set; }
        /// <summary>
        /// This is a reference type, so an unset value stays null and is sent as NULL.
        /// </summary>
        [Column] public string oob_Observacao { get; set; }
    }
}
