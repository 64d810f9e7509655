/*
 * Maps the table named Loja, not one named after the class, with a code key and a name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Loja")]
    public partial class TB_CentralShop
    {
        [Column(IsPrimaryKey = true)] public int loj_Codigo { get; set; }
        [Column] public string loj_Nome { get; set; }
        /// <summary>
        /// This has no Column attribute, so LINQ to SQL neither loads nor saves it.
        /// </summary>
        public string loj_Token { get; set; }
    }
}
