/*
 * Maps the Peca table with an int key, a country code and a description.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Peca")]
    public partial class Peca
    {
        [Column(IsPrimaryKey = true)] public int pec_Codigo { get; set; }
        /// <summary>
        /// This is a non-nullable int, so it is never NULL, and an unset value is 0.
        /// </summary>
        [Column] public int pec_CodigoPais { get; set; }
        [Column] public string pec_Descricao { get; set; }
    }
}
