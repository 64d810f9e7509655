using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "DCI_AR_DiarioDeIva")]
    public partial class DCI_AR_DiarioDeIva
    {
    }
}
