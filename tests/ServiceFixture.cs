/*
 * Gives the test classes in the "service" collection one shared setup and a small set of helpers.
 * The constructor builds the databases and registers the shops before opening the service host.
 * Tests then write and read the databases directly with Exec and Rows, get a shop token with
 * SignIn and invoke operations with Call. Every helper opens its own database connection or
 * channel and closes it before returning. Dispose shuts down the host and the helper process once
 * the collection finishes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Npgsql;
using WcfDataLayer;
using WcfSynchro;
using Xunit;

namespace WcfSynchro.Tests
{
    /// <summary>
    /// Creates the test databases from src/Database, registers shops 101 and 102 (same central
    /// database), hosts the real ServiceSynchro through the .svc's factory on 127.0.0.1 and starts
    /// the URL-shortener stand-in
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>
        /// Points at the maintenance database; CreateDatabase derives each test database's
        /// connection by replacing "Database=postgres", so the other connection strings must
        /// otherwise match this one.
        /// </summary>
        public const string Admin = "Host=127.0.0.1;Port=5432;Database=postgres;Username=synchro;Password=synchro";
        public const string Central = "Host=127.0.0.1;Port=5432;Database=synchro_test_central;Username=synchro;Password=synchro";
        public const string ShopsCentral = "Host=127.0.0.1;Port=5432;Database=synchro_test_shopscentral;Username=synchro;Password=synchro";
        public const string Maestro = "Host=127.0.0.1;Port=5432;Database=synchro_test_maestro;Username=synchro;Password=synchro";
        /// <summary>
        /// Shop code to key: SignIn sends the key, and the constructor registers each pair; a shop
        /// missing here makes SignIn throw KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<int, string> Keys = new Dictionary<int, string> { { 101, "key-101" }, { 102, "key-102" } };

        private readonly ServiceHost host;
        private readonly Process shortener;
        private readonly EndpointAddress address;

        public ServiceFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until one contains src/Database; trimming the
            // trailing slash makes GetDirectoryName climb one level per step.
            while (!Directory.Exists(Path.Combine(root, "src", "Database")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            string database = Path.Combine(root, "src", "Database");
            // Each database runs the scripts whose names start with its prefix.
            CreateDatabase("synchro_test_maestro", Directory.GetFiles(database, "maestro*.sql"));
            CreateDatabase("synchro_test_central", Directory.GetFiles(database, "central*.sql"));
            CreateDatabase("synchro_test_shopscentral", Directory.GetFiles(database, "shopscentral*.sql"));
            foreach (var shop in Keys)
            {
                // Both shops are registered with the same central connection string, so all tests
                // read and write one central database.
                Exec(Maestro, "INSERT INTO \"TB_Shop\" VALUES (@p0, @p1, @p2)", shop.Key, shop.Value, Central);
                Exec(Central, "INSERT INTO \"Loja\" (\"loj_Codigo\", \"loj_Nome\") VALUES (@p0, @p1)", shop.Key, "Shop " + shop.Key);
            }

            // Runs the script from the stubs folder on port 18089 without the shell, so the
            // Process handle is the script itself and Dispose can kill it.
            shortener = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "url_shortener.py") + " 18089") { UseShellExecute = false });

            // Asks for a free port so the host does not collide with other listeners.
            Uri uri = new Uri("http://127.0.0.1:" + FreePort() + "/ServiceSynchro.svc");
            // The factory attaches its behaviors to the host; Find below returns null if
            // ServiceDebugBehavior is not among them, and setting the property would then throw.
            host = new BehaviorServiceHostFactory().Create(typeof(ServiceSynchro), uri);
            host.AddServiceEndpoint(typeof(ISynchro), Binding(), "");
            // Sends server exception details in faults, so a failing operation shows its real
            // error in the test output.
            host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.Open();
            address = new EndpointAddress(uri);
        }

        private static BasicHttpBinding Binding()
        {
            // Client and host share this binding, so both accept messages up to 100 MiB and wait
            // up to two minutes for a send.
            return new BasicHttpBinding { MaxReceivedMessageSize = 104857600, SendTimeout = TimeSpan.FromMinutes(2) };
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port; the listener stops before the host opens
            // it, so another process could take the port in between.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void CreateDatabase(string name, IEnumerable<string> schemaFiles)
        {
            // FORCE ends open sessions so a database left by an earlier run can be dropped; the
            // name goes straight into the SQL.
            Exec(Admin, "DROP DATABASE IF EXISTS " + name + " WITH (FORCE)");
            Exec(Admin, "CREATE DATABASE " + name);
            string connection = Admin.Replace("Database=postgres", "Database=" + name);
            // Scripts run in name order, so their names set the order of creation.
            foreach (string file in schemaFiles.OrderBy(f => f))
                Exec(connection, File.ReadAllText(file));
        }

        public static void Exec(string connection, string sql, params object[] values)
        {
            using (var db = new NpgsqlConnection(connection))
            using (var command = new NpgsqlCommand(sql, db))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                db.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The rows that a query on a test database returns
        /// </summary>
        public static List<object[]> Rows(string connection, string sql, params object[] values)
        {
            // Each row comes back as an array of all its columns; NULL columns arrive as
            // DBNull.Value.
            var rows = new List<object[]>();
            using (var db = new NpgsqlConnection(connection))
            using (var command = new NpgsqlCommand(sql, db))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                db.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        public string SignIn(int shop)
        {
            // Signs in without a token and returns the token the service assigns to the shop.
            return Call(null, s => s.init_GetShop(shop, Keys[shop])).loj_Token;
        }

        /// <summary>
        /// Calls an operation as a shop does, with the token (when one is given) in the SOAP header
        /// </summary>
        public T Call<T>(string token, Func<ISynchro, T> operation)
        {
            // A new channel per call keeps each operation independent; the factory is aborted in
            // finally.
            var factory = new ChannelFactory<ISynchro>(Binding(), address);
            ISynchro channel = factory.CreateChannel();
            try
            {
                // The scope binds OperationContext.Current to this channel, so the header below
                // goes with the operation's message.
                using (new OperationContextScope((IContextChannel)channel))
                {
                    if (token != null)
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader(AuthenticationInspectorBehaviorAttribute.HeaderName, AuthenticationInspectorBehaviorAttribute.HeaderNamespace, token));
                    // The operation runs inside the scope, and its result is returned before the
                    // factory is aborted.
                    return operation(channel);
                }
            }
            finally
            {
                // Abort ends the channel at once, also when the call threw.
                factory.Abort();
            }
        }

        public void Dispose()
        {
            // Aborts the host and kills the script only if it is still running, since Kill throws
            // on an exited process.
            host.Abort();
            if (!shortener.HasExited)
                shortener.Kill();
        }
    }

    /// <summary>
    /// Names the collection that the test classes join; xUnit creates ServiceFixture once for it
    /// and disposes it after the last test.
    /// </summary>
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
