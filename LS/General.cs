using System.Web;

namespace LS
{
    public static class General
    {
        /// <summary>The site's virtual path with a trailing slash, e.g. "/".</summary>
        public static string PathPrefix() => VirtualPathUtility.AppendTrailingSlash(HttpRuntime.AppDomainAppVirtualPath ?? "/");

        /// <summary>The width in pixels of the left navigation of the masters.</summary>
        public static int GetNavigationLeftWidth() => 200;

        /// <summary>The console's version; with build, all four parts, else major.minor.build.</summary>
        public static string GetWebversion(bool withBuild)
        {
            var version = typeof(General).Assembly.GetName().Version;
            return version.ToString(withBuild ? 4 : 3);
        }

        /// <summary>The answer of the console's action pages: an error message ("" for none) and the rows added or saved.</summary>
        public static string ActionAnswer(string error, object addedRows) =>
            Newtonsoft.Json.JsonConvert.SerializeObject(new { Error = error != "", Emsg = error, AddedRows = addedRows });

        /// <summary>
        /// The amounts beside the scanning section's links, each counted from the tables behind
        /// the link: AssetRadar servers, scanning credentials, custom file and registry scans.
        /// </summary>
        public static int[] GetReportAmounts()
        {
            var row = DB.ExecuteDataset("SELECT (SELECT COUNT(*) FROM tsysASServers), (SELECT COUNT(*) FROM tsysCredentials), " +
                "(SELECT COUNT(*) FROM Tsys_custom_filescanning) + (SELECT COUNT(*) FROM Tsys_registry)").Rows[0];
            return new[] { System.Convert.ToInt32(row[0]), System.Convert.ToInt32(row[1]), System.Convert.ToInt32(row[2]) };
        }
    }

    /// <summary>Translation of the console's texts; no translations are loaded, so a text stays as it is.</summary>
    public static class Tr
    {
        public static string Do(string text) => text;
    }

    public static class Strings
    {
        /// <summary>The position of a text inside another, -1 when absent.</summary>
        public static int InStr(string text, string search) => text.IndexOf(search, System.StringComparison.Ordinal);
    }

    public static class Utils
    {
        public static string GetEncodedQueryString() => HttpUtility.UrlEncode(HttpContext.Current.Request.QueryString.ToString());
    }

    public static class Product
    {
        /// <summary>True while the product is migrating its scanning to network discovery.</summary>
        public static bool MigrateToNetworkDiscovery() => (bool)DB.ExecuteScalar("SELECT MigrateToNetworkDiscovery FROM tsysConfig");
    }
}
