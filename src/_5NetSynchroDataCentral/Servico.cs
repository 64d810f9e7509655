/*
 * Maps the Servico table with an int key, a country code and a description.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Servico")]
    public partial class Servico
    {
        [Column(IsPrimaryKey = true)] public int srv_Codigo { get; set; }
        /// <summary>
        /// An unset value is 0, never NULL.
        /// </summary>
        [Column] public int srv_CodigoPais { get; set; }
        [Column] public string srv_Descricao { get; set; }
    }
}
