using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OrcamentoPeca")]
    public partial class OrcamentoPeca
    {
    }
}
