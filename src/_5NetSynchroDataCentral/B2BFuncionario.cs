using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "B2BFuncionario")]
    public partial class B2BFuncionario
    {
    }
}
