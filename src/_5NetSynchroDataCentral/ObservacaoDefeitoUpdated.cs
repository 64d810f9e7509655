/*
 * Carries only ode_Codigo and has no mapping attributes, so it is not a table entity.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class ObservacaoDefeitoUpdated
    {
        public int ode_Codigo { get; set; }
    }
}
