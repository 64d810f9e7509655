using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Running grand total of a shop's fiscal documents
    /// </summary>
    [Table(Name = "GrandTotal")]
    public partial class GrandTotal
    {
        [Column(IsPrimaryKey = true)] public int grt_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int grt_ID { get; set; }
        [Column] public decimal grt_Valor { get; set; }
    }
}
