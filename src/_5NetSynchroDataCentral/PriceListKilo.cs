/*
 * An unmapped class with the same members as TabelaPrecoKilo, but without mapping attributes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class PriceListKilo
    {
        public int tpk_Codigo { get; set; }
        public decimal tpk_Preco { get; set; }
    }
}
