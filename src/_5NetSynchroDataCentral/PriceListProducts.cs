using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class PriceListProducts
    {
        public int tpp_Codigo { get; set; }
        public decimal tpp_Preco { get; set; }
    }
}
