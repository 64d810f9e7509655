using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Cliente")]
    public partial class Cliente
    {
        [Column] public string cli_Pais { get; set; }
    }
}
