/*
 * LINQ to SQL entity keyed on chp_CodigoLoja and chp_Codigo, so codes repeat across shops; each
 * row ties a client code to a decimal value.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ClienteHistoricoPago")]
    public partial class ClienteHistoricoPago
    {
        [Column(IsPrimaryKey = true)] public int chp_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int chp_Codigo { get; set; }
        [Column] public int chp_CodigoCliente { get; set; }
        [Column] public decimal chp_Valor { get; set; }
    }
}
