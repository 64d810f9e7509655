/*
 * Adds the SincronizacaoLoja and TabelaPrecoServico tables to the shared context, each read
 * through GetTable.
 */
using System.Data.Linq;

namespace _5NetSynchroDataCentral
{
    public partial class DataCentralDataContext
    {
        public Table<SincronizacaoLoja> SincronizacaoLoja => GetTable<SincronizacaoLoja>();
        public Table<TabelaPrecoServico> TabelaPrecoServico => GetTable<TabelaPrecoServico>();
    }
}
