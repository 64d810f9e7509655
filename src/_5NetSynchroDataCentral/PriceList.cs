/*
 * An unmapped class with the same three members and types as TabelaPrecoServico, but no Table or
 * Column attributes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class PriceList
    {
        public int tps_Codigo { get; set; }
        public int tps_CodigoTabela { get; set; }
        public decimal tps_Preco { get; set; }
    }
}
