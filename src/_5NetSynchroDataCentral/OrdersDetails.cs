/*
 * Maps OrdersDetails rows, each with its own ID key, an OrderID, a description and a quantity.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OrdersDetails")]
    public partial class OrdersDetails
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int OrderID { get; set; }
        [Column] public string Description { get; set; }
        /// <summary>
        /// An unset quantity is 0.
        /// </summary>
        [Column] public int Quantity { get; set; }
    }
}
