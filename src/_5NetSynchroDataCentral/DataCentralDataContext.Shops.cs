/*
 * Exposes fifteen tables of the central database as properties of the partial
 * DataCentralDataContext. Each property is an expression body over GetTable, so queries built from
 * it run on this context's connection and inserts or changes go out with its SubmitChanges.
 */
using System.Data.Linq;

namespace _5NetSynchroDataCentral
{
    public partial class DataCentralDataContext
    {
        /// <summary>
        /// The first five entity types here are keyed on a shop code plus a second key column, so
        /// finding one row by key needs both values.
        /// </summary>
        public Table<Cliente> Cliente => GetTable<Cliente>();
        public Table<ClienteHistorico> ClienteHistorico => GetTable<ClienteHistorico>();
        public Table<ClienteHistoricoPago> ClienteHistoricoPago => GetTable<ClienteHistoricoPago>();
        public Table<ClientMKT> ClientMKT => GetTable<ClientMKT>();
        public Table<Customizacao> Customizacao => GetTable<Customizacao>();
        public Table<INI> INI => GetTable<INI>();
        public Table<IndicadorHeterogeneoIndividual> IndicadorHeterogeneoIndividual => GetTable<IndicadorHeterogeneoIndividual>();
        public Table<LocalSyncStatus> LocalSyncStatus => GetTable<LocalSyncStatus>();
        public Table<LogActionOptIn> LogActionOptIn => GetTable<LogActionOptIn>();
        public Table<LogComunicacaoCliente> LogComunicacaoCliente => GetTable<LogComunicacaoCliente>();
        public Table<LoginLocal> LoginLocal => GetTable<LoginLocal>();
        public Table<LogSynchroDownCliente> LogSynchroDownCliente => GetTable<LogSynchroDownCliente>();
        public Table<LojaSincronizacaoData> LojaSincronizacaoData => GetTable<LojaSincronizacaoData>();
        public Table<OperadorEntradaSaidaFechamento> OperadorEntradaSaidaFechamento => GetTable<OperadorEntradaSaidaFechamento>();
        public Table<OperadorLoja_Local> OperadorLoja_Local => GetTable<OperadorLoja_Local>();
    }
}
