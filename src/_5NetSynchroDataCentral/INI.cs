/*
 * Maps the INI table for LINQ to SQL: each ini_Valor string is identified by the three-part key of
 * shop code, ini_Equipamento and ini_Chave.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "INI")]
    public partial class INI
    {
        [Column(IsPrimaryKey = true)] public int ini_CodigoLoja { get; set; }
        /// <summary>
        /// String key parts: a null here leaves the entity without a complete key.
        /// </summary>
        [Column(IsPrimaryKey = true)] public string ini_Equipamento { get; set; }
        [Column(IsPrimaryKey = true)] public string ini_Chave { get; set; }
        [Column] public string ini_Valor { get; set; }
    }
}
