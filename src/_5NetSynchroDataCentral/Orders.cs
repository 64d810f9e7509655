/*
 * Maps the Orders table with an int key, a shop code, an optional customer id and two strings.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Orders")]
    public partial class Orders
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int ShopCode { get; set; }
        /// <summary>
        /// This is nullable, so a row can have no customer id, and null reads and writes as NULL.
        /// </summary>
        [Column] public int? OrderCustomerID { get; set; }
        [Column] public string TypeConveyor { get; set; }
        [Column] public string ExternalCode { get; set; }
    }
}
