/*
 * LINQ to SQL entity keyed on clh_CodigoLoja and clh_Codigo, so codes repeat across shops; each
 * row ties a client code to a description.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ClienteHistorico")]
    public partial class ClienteHistorico
    {
        [Column(IsPrimaryKey = true)] public int clh_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int clh_Codigo { get; set; }
        [Column] public int clh_CodigoCliente { get; set; }
        [Column] public string clh_Descricao { get; set; }
    }
}
