using System;
using System.IO;
using SqlServerStandIn;
using Tests.Console;
using Xunit;

namespace Tests.Service
{
    /// <summary>
    /// A fresh database from schema.sql for the service, which the tests start as its program does
    /// (new PrineMex.Service() reads the service's App.config, the tests' config file).
    /// </summary>
    public sealed class ServiceDatabase : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "service-test-" + Guid.NewGuid().ToString("N"));

        public ServiceDatabase()
        {
            Environment.SetEnvironmentVariable("SQLSERVER_STANDIN_DATA", data);
            StandInFactory.Main(new[] { "Initial Catalog=RalvorixDB", Path.Combine(ConsoleServer.Root, "schema.sql") });
        }

        /// <summary>Runs SQL on the database; values are given as @p0, @p1, ...</summary>
        public object Sql(string sql, params object[] values) => ConsoleServer.Query(sql, values);

        /// <summary>The service's standard output while <paramref name="run"/> runs.</summary>
        public static string Output(Action run)
        {
            var old = System.Console.Out;
            var text = new StringWriter();
            System.Console.SetOut(text);
            try { run(); }
            finally { System.Console.SetOut(old); }
            return text.ToString();
        }

        public void Dispose()
        {
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceDatabase> { }
}
