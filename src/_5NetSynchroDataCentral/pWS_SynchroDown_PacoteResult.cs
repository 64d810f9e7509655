/*
 * Holds one row read through LINQ to SQL, and each [Column] property takes the column of its own
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class pWS_SynchroDown_PacoteResult
    {
        [Column] public long sil_Codigo { get; set; }
        [Column] public int tpp_Codigo { get; set; }
        [Column] public string tpp_Descricao { get; set; }
    }
}
