/*
 * Plain data class with a date and a decimal total that carries its ZDiaDetalhe and
 * ZdiaDetalheFormatoContagem rows in two lists.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class ZDia
    {
        public int zdi_CodigoLoja { get; set; }
        public int zdi_Codigo { get; set; }
        public DateTime zdi_Data { get; set; }
        public decimal zdi_ValorTotal { get; set; }
        /// <summary>
        /// Starts as an empty list so rows can be added without a null check; a setter can still
        /// replace it with null.
        /// </summary>
        public List<ZDiaDetalhe> ZDiaDetalhe { get; set; } = new List<ZDiaDetalhe>();
        public List<ZdiaDetalheFormatoContagem> ZdiaDetalheFormatoContagem { get; set; } = new List<ZdiaDetalheFormatoContagem>();
    }
}
