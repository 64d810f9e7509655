/*
 * Plain partial record of two ints and a nullable int.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Orders
    {
        public int ID { get; set; }
        public int ShopCode { get; set; }
        public int? OrderCustomerID { get; set; }
    }
}
