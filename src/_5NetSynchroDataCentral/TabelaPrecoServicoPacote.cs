/*
 * Maps the TabelaPrecoServicoPacote table with an int key and a description string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoServicoPacote")]
    public partial class TabelaPrecoServicoPacote
    {
        [Column(IsPrimaryKey = true)] public int tpp_Codigo { get; set; }
        [Column] public string tpp_Descricao { get; set; }
    }
}
