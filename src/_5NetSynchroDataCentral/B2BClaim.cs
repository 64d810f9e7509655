/*
 * LINQ to SQL entity for the B2BClaim table with a single long key, Cla_Id, plus shop and customer
 * codes and a description.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "B2BClaim")]
    public partial class B2BClaim
    {
        [Column(IsPrimaryKey = true)] public long Cla_Id { get; set; }
        [Column] public int Cla_ShopCode { get; set; }
        [Column] public int Cla_CustomerCode { get; set; }
        [Column] public string Cla_Description { get; set; }
    }
}
