/*
 * Maps the LoginLocal table for LINQ to SQL, keyed by shop and lgl_Codigo, recording an operator
 * code and a nullable login date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "LoginLocal")]
    public partial class LoginLocal
    {
        [Column(IsPrimaryKey = true)] public int lgl_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int lgl_Codigo { get; set; }
        [Column] public int lgl_CodigoOperador { get; set; }
        [Column] public DateTime? lgl_DataLogin { get; set; }
    }
}
