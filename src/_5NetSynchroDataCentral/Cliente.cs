/*
 * LINQ to SQL entity keyed on cli_CodigoLoja and cli_Codigo, so a client code is unique only
 * within a shop; holds name, e-mail and optional country.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Cliente")]
    public partial class Cliente
    {
        [Column(IsPrimaryKey = true)] public int cli_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int cli_Codigo { get; set; }
        [Column] public string cli_Nome { get; set; }
        [Column] public string cli_EMail { get; set; }
        [Column] public int? cli_Pais { get; set; }
        /// <summary>
        /// Nullable, so a row may have no central change time.
        /// </summary>
        [Column] public DateTime? cli_DataUltimaAlteracaoCentral { get; set; }
    }
}
