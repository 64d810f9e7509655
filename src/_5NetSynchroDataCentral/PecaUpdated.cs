/*
 * An unmapped class with the same pec_Codigo and pec_Descricao members as Peca, but no Table or
 * Column attributes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class PecaUpdated
    {
        public int pec_Codigo { get; set; }
        public string pec_Descricao { get; set; }
    }
}
