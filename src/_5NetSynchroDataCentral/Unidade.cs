/*
 * Maps table Unidade for LINQ to SQL; because it has no primary key column, the data context can
 * read these rows but refuses to insert, update or delete them.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Unidade")]
    public partial class Unidade
    {
        [Column] public int uni_Codigo { get; set; }
        [Column] public int uni_CodigoFranquia { get; set; }
    }
}
