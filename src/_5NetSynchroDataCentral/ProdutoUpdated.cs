/*
 * An unmapped class with the same pro_Codigo and pro_Descricao members as Produto, and no Table or
 * Column attributes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    public partial class ProdutoUpdated
    {
        public int pro_Codigo { get; set; }
        public string pro_Descricao { get; set; }
    }
}
