/*
 * Maps TB_ScriptSQL rows, each holding a script string tagged with a store code and a country
 * code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TB_ScriptSQL")]
    public partial class TB_ScriptSQL
    {
        /// <summary>
        /// The database generates this identity key on insert and LINQ to SQL copies it back into
        /// the object after SubmitChanges.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int scr_Codigo { get; set; }
        [Column] public int scr_CodigoLoja { get; set; }
        [Column] public int scr_CodigoPais { get; set; }
        [Column] public string scr_Script { get; set; }
    }
}
