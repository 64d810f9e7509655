/*
 * LINQ to SQL entity keyed on cce_CodigoLoja and cce_Codigo, so the same code can recur across
 * shops; each row holds card number, amount and date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "CartaoClienteExtrato")]
    public partial class CartaoClienteExtrato
    {
        [Column(IsPrimaryKey = true)] public int cce_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int cce_Codigo { get; set; }
        [Column] public string cce_NumeroCartao { get; set; }
        [Column] public decimal cce_Valor { get; set; }
        [Column] public DateTime cce_Data { get; set; }
    }
}
