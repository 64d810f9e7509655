/*
 * An unmapped class with the same members as TabelaPrecoKit, but without mapping attributes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class PriceListKit
    {
        public int tpt_Codigo { get; set; }
        public decimal tpt_Preco { get; set; }
    }
}
