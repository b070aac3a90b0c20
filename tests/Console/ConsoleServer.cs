/*
 * Starts the console once per test collection as a child process, waits until it answers, and
 * gives the tests Get, Post, Page and Sql helpers. xUnit creates it through ConsoleCollection and
 * disposes it after the collection's last test. The data folder path goes both into the child's
 * environment and into this process's own environment. Get and Post return the raw response, with
 * redirects not followed and cookies kept across calls, while Page fails the test on any status
 * but 200.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using SqlServerStandIn;
using Xunit;

namespace Tests.Console
{
    /// <summary>
    /// The console as the README starts it (start.sh: nginx and fastcgi-mono-server4), on free
    /// 127.0.0.1 ports and a fresh database, shared by the page tests.
    /// </summary>
    public sealed class ConsoleServer : IDisposable
    {
        /// <summary>
        /// The path is four directories up from the test output directory; start.sh and
        /// Web/web.config are read relative to it.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        private readonly Process start;
        /// <summary>
        /// A new GUID-named temp folder per fixture gives each run a fresh data folder, which
        /// Dispose deletes.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "console-test-" + Guid.NewGuid().ToString("N"));
        private readonly HttpClient client;
        public readonly string BaseUrl;

        public ConsoleServer()
        {
            int port = FreePort(), fastcgiPort = FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            var info = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["PORT"] = port.ToString();
            info.EnvironmentVariables["FASTCGI_PORT"] = fastcgiPort.ToString();
            info.EnvironmentVariables["NO_BUILD"] = "1";
            info.EnvironmentVariables["SQLSERVER_STANDIN_DATA"] = data;
            Environment.SetEnvironmentVariable("SQLSERVER_STANDIN_DATA", data);
            start = Process.Start(info);
            // Reads the script's output until a line starting with "Console:". At end of stream
            // ReadLine gives null, which is replaced by "Console:" so the loop ends instead of
            // spinning when the script exits.
            while (!(start.StandardOutput.ReadLine() ?? "Console:").StartsWith("Console:")) { }
            // Redirects are off so tests can assert on 302 and Location. The cookie container
            // keeps one session across all of the fixture's requests.
            client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromMinutes(3) };
            // Tries up to 100 times, 200 ms apart, about 20 seconds in all. Connection failures
            // surface from .Result as AggregateException and are retried. After the last try the
            // constructor returns regardless.
            for (int i = 0; i < 100; i++)
            {
                // nginx answers at once; fastcgi-mono-server4 only once it has started (502 before).
                try
                {
                    using (var response = client.GetAsync("AccessDenied.aspx").Result)
                        if (response.StatusCode != HttpStatusCode.BadGateway) return;
                }
                catch (AggregateException) { }
                Thread.Sleep(200);
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped again so the
            // console can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public HttpResponseMessage Get(string path) => client.GetAsync(path).Result;

        public HttpResponseMessage Post(string path, Dictionary<string, string> form) => client.PostAsync(path, new FormUrlEncodedContent(form)).Result;

        /// <summary>The page's text; fails on anything but 200.</summary>
        public string Page(string path)
        {
            var response = Get(path);
            // The body is read before the status check so a failing test's message includes it.
            var body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, path + ": " + response.StatusCode + "\n" + body);
            return body;
        }

        /// <summary>Runs SQL on the console's database; values are given as @p0, @p1, ...</summary>
        public object Sql(string sql, params object[] values) => Query(sql, values);

        /// <summary>Runs SQL on the database of the data folder in use; values are given as @p0, @p1, ...</summary>
        public static object Query(string sql, params object[] values)
        {
            // Each call opens its own connection. The values are bound in order as @p0, @p1 and so
            // on, and ExecuteScalar returns the first column of the first row, such as the
            // SCOPE_IDENTITY selected after an insert.
            using (var con = new StandInConnection { ConnectionString = "Initial Catalog=RalvorixDB" })
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    var p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i];
                    cmd.Parameters.Add(p);
                }
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            client.Dispose();
            // Sends kill to the script's process, then waits up to 10 seconds for it to exit. An
            // IOException while deleting the data folder is ignored so teardown does not fail.
            Process.Start("kill", start.Id.ToString()).WaitForExit();
            start.WaitForExit(10000);
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Ties the collection name used by every test class to one shared ConsoleServer fixture.
    /// </summary>
    [CollectionDefinition("Console")]
    public class ConsoleCollection : ICollectionFixture<ConsoleServer> { }
}
