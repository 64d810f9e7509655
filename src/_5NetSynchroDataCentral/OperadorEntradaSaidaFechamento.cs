/*
 * Maps the OperadorEntradaSaidaFechamento table for LINQ to SQL, keyed by shop and oes_Codigo,
 * with an operator code and a nullable entry date.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OperadorEntradaSaidaFechamento")]
    public partial class OperadorEntradaSaidaFechamento
    {
        [Column(IsPrimaryKey = true)] public int oes_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public int oes_Codigo { get; set; }
        [Column] public int oes_CodigoOperador { get; set; }
        [Column] public DateTime? oes_DataEntrada { get; set; }
    }
}
