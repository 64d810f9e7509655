using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TabelaPrecoServicoPacoteItemCartao")]
    public partial class TabelaPrecoServicoPacoteItemCartao
    {
        [Column] public DateTime tci_DataInclusaoCentral { get; set; }
    }
}
