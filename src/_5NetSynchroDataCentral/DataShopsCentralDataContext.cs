using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// LINQ to SQL context of the shops-central database (units, VAT rates), whose connection is the
    /// "DataShopsCentral" connection string
    /// </summary>
    public partial class DataShopsCentralDataContext : DataContext
    {
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        public DataShopsCentralDataContext() : this(ConfigurationManager.ConnectionStrings["DataShopsCentral"].ConnectionString) { }

        public DataShopsCentralDataContext(string connection) : base(DataConnection.Create(connection), mappingSource) { }

        public Table<Unidade> Unidade => GetTable<Unidade>();
        public Table<VAT> VAT => GetTable<VAT>();
        public Table<VATType> VATType => GetTable<VATType>();
    }
}
