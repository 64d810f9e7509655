/*
 * An unmapped class with the same srv_Codigo and srv_Descricao members as Servico, and no Table or
 * Column attributes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class ServicoUpdated
    {
        public int srv_Codigo { get; set; }
        public string srv_Descricao { get; set; }
    }
}
