/*
 * Adds the PromocaoLoja and Mensagem tables as queryable properties of the shared context.
 */
using System.Data.Linq;

namespace _5NetSynchroDataCentral
{
    public partial class DataCentralDataContext
    {
        public Table<PromocaoLoja> PromocaoLoja => GetTable<PromocaoLoja>();
        public Table<Mensagem> Mensagem => GetTable<Mensagem>();
    }
}
