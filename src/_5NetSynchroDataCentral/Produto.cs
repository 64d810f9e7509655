/*
 * Maps the Produto table with an int key, a country code and a description.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Produto")]
    public partial class Produto
    {
        [Column(IsPrimaryKey = true)] public int pro_Codigo { get; set; }
        /// <summary>
        /// This is non-nullable, so an unset value is stored as 0.
        /// </summary>
        [Column] public int pro_CodigoPais { get; set; }
        [Column] public string pro_Descricao { get; set; }
    }
}
