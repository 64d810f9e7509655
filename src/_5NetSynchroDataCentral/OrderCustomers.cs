/*
 * Maps the OrderCustomers table with an int ID key and a Name string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OrderCustomers")]
    public partial class OrderCustomers
    {
        /// <summary>
        /// This key is not database-generated, so the caller must supply it.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Name { get; set; }
    }
}
