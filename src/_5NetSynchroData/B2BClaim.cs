/*
 * Plain partial record of a long identifier, two int codes and a string, with no logic.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class B2BClaim
    {
        public long Cla_Id { get; set; }
        public int Cla_ShopCode { get; set; }
        public int Cla_CustomerCode { get; set; }
        public string Cla_Description { get; set; }
    }
}
