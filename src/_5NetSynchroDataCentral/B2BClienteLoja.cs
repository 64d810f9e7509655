/*
 * LINQ to SQL entity keyed on bcl_Codigo and bcl_CodigoLoja, so each bcl_Codigo has at most one
 * row per shop, holding a local code and synchronisation time.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "B2BClienteLoja")]
    public partial class B2BClienteLoja
    {
        [Column(IsPrimaryKey = true)] public int bcl_Codigo { get; set; }
        [Column(IsPrimaryKey = true)] public int bcl_CodigoLoja { get; set; }
        [Column] public int bcl_CodigoLocal { get; set; }
        [Column] public DateTime bcl_DataSincronizacao { get; set; }
    }
}
