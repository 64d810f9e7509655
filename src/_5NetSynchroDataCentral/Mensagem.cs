/*
 * Maps the Mensagem table for LINQ to SQL, keyed by men_Codigo alone; the shop code is a plain
 * column, so the key is unique across shops.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Mensagem")]
    public partial class Mensagem
    {
        [Column(IsPrimaryKey = true)] public int men_Codigo { get; set; }
        [Column] public int men_CodigoLoja { get; set; }
        [Column] public string men_Texto { get; set; }
        [Column] public bool men_Lida { get; set; }
    }
}
