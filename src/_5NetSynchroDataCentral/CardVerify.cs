/*
 * LINQ to SQL entity with a barcode; its key cvy_Codigo is database-generated and read back after
 * SubmitChanges inserts a row.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "CardVerify")]
    public partial class CardVerify
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int cvy_Codigo { get; set; }
        [Column] public string cvy_CodigoBarras { get; set; }
    }
}
