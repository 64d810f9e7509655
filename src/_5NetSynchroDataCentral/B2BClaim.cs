using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "B2BClaim")]
    public partial class B2BClaim
    {
        [Column] public long Cla_Id { get; set; }
    }
}
