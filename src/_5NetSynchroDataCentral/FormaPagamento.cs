/*
 * Maps the FormaPagamento table for LINQ to SQL, exposing only its primary key fpg_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "FormaPagamento")]
    public partial class FormaPagamento
    {
        [Column(IsPrimaryKey = true)] public int fpg_Codigo { get; set; }
    }
}
