/*
 * Maps TabelaPrecoServicoPacoteLoja rows under a package-plus-store key with a string flag.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoServicoPacoteLoja")]
    public partial class TabelaPrecoServicoPacoteLoja
    {
        [Column(IsPrimaryKey = true)] public int tpl_CodigoPacote { get; set; }
        /// <summary>
        /// There is one row for each package and store pair, and both parts must be set before
        /// insert.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int tpl_CodigoLoja { get; set; }
        /// <summary>
        /// This is a string rather than a bool, so any value, including null, can be stored.
        /// </summary>
        [Column] public string tpl_Excluido { get; set; }
    }
}
