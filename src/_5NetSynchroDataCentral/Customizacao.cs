/*
 * LINQ to SQL entity keyed on the shop code and the string cst_Campo, so each shop holds one
 * cst_Conteudo value per field name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Customizacao")]
    public partial class Customizacao
    {
        [Column(IsPrimaryKey = true)] public int cst_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public string cst_Campo { get; set; }
        [Column] public string cst_Conteudo { get; set; }
    }
}
