/*
 * Plain data class: shop and ZDia codes, a CedulaMoeda code and an int quantity.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class ZdiaDetalheFormatoContagem
    {
        public int zfc_CodigoLoja { get; set; }
        public int zfc_CodigoZDia { get; set; }
        public int zfc_CodigoCedulaMoeda { get; set; }
        public int zfc_Quantidade { get; set; }
    }
}
