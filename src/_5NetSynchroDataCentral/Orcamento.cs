/*
 * Maps the Orcamento table for LINQ to SQL, with a date and a decimal amount on each row.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Orcamento")]
    public partial class Orcamento
    {
        /// <summary>
        /// This is the first part of a two-column key with orc_Numero, so store 3 number 10 and
        /// store 4 number 10 are separate rows.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int orc_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int orc_Numero { get; set; }
        [Column] public DateTime orc_Data { get; set; }
        [Column] public decimal orc_Valor { get; set; }
    }
}
