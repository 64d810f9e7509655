/*
 * Maps TagsArticles rows, each linking a store code and a piece code to a tag string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TagsArticles")]
    public partial class TagsArticles
    {
        /// <summary>
        /// The database generates this key on insert, and LINQ to SQL writes it back into this
        /// property after SubmitChanges.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int tga_Codigo { get; set; }
        [Column] public int tga_CodigoLoja { get; set; }
        [Column] public int tga_CodigoPeca { get; set; }
        [Column] public string tga_Tag { get; set; }
    }
}
