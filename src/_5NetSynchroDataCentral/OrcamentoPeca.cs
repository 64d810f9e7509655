/*
 * Maps OrcamentoPeca lines for LINQ to SQL under a three-part key, with a piece code and a
 * quantity.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OrcamentoPeca")]
    public partial class OrcamentoPeca
    {
        /// <summary>
        /// The key is the store, the number and the item together, so item 1 can repeat under
        /// another number.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int orp_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int orp_NumeroOrcamento { get; set; }
        [Column(IsPrimaryKey = true)] public int orp_Item { get; set; }
        /// <summary>
        /// These are non-nullable ints, so an unset value is written as 0 and can never be NULL.
        /// </summary>
        [Column] public int orp_CodigoPeca { get; set; }
        [Column] public int orp_Quantidade { get; set; }
    }
}
