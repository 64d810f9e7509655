/*
 * Maps PromocaoLoja rows under a promotion-plus-store key, each with an active flag.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "PromocaoLoja")]
    public partial class PromocaoLoja
    {
        /// <summary>
        /// There is one row for each pair, so promotion 5 can have separate rows for store 1 and
        /// store 2.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int plj_CodigoPromocao { get; set; }
        [Column(IsPrimaryKey = true)] public int plj_CodigoLoja { get; set; }
        /// <summary>
        /// This is a non-nullable bool, so an unset value is false.
        /// </summary>
        [Column] public bool plj_Ativo { get; set; }
    }
}
