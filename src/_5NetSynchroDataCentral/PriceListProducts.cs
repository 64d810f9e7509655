/*
 * An unmapped class with the same members as TabelaPrecoProduto, but without mapping attributes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class PriceListProducts
    {
        public int tpo_Codigo { get; set; }
        public decimal tpo_Preco { get; set; }
    }
}
