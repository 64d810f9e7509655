using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoServicoOrdenacaoPeca")]
    public partial class TabelaPrecoServicoOrdenacaoPeca
    {
        [Column(IsPrimaryKey = true)] public int tso_Codigo { get; set; }
        /// <summary>
        /// This column is not part of the key, so many rows may share tso_CodigoPais.
        /// </summary>
        [Column] public int tso_CodigoPais { get; set; }
    }
}
