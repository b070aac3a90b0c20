/*
 * Reads and changes the metrics settings in tsysConfig and the metrics stored in tsysMetrics. Load
 * fills the page's ref values. LoadActions runs the one action named in the request and writes a
 * JSON answer through General.ActionAnswer. Both call LoadScanServers, so the servers shown and
 * the servers a change is checked against come from the same query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using LS.Models;
using Newtonsoft.Json;

namespace LS.CF
{
    /// <summary>
    /// The privacy options: whether the service may gather metrics, which scanning server sends
    /// them, and the metrics last collected (tsysMetrics, written by the service).
    /// </summary>
    public static class PrivacyOptions
    {
        private static List<ScanServer> LoadScanServers() =>
            DB.ExecuteDataset("SELECT Servername FROM tsysASServers ORDER BY Servername").Rows.Cast<DataRow>()
                .Select(row => new ScanServer { ServerName = row["Servername"].ToString() }).ToList();

        public static void Load(object sender, EventArgs e, ref List<ScanServer> scanServers, ref string activeScanServer, ref bool allowsAdvancedMetrics, ref int advancedMetricsCount, ref DateTime? lastSentDate)
        {
            scanServers = LoadScanServers();
            // tsysConfig is read as a single row, and with no row Rows[0] throws.
            var config = DB.ExecuteDataset("SELECT AllowsAdvancedMetrics, MetricsScanServer FROM tsysConfig").Rows[0];
            allowsAdvancedMetrics = (bool)config["AllowsAdvancedMetrics"];
            // A NULL server comes out as null.
            activeScanServer = config["MetricsScanServer"] as string;
            advancedMetricsCount = (int)DB.ExecuteScalar("SELECT COUNT(*) FROM tsysMetrics");
            var sent = DB.ExecuteScalar("SELECT TOP 1 SentDate FROM tsysMetrics ORDER BY SentDate DESC");
            // ExecuteScalar gives null when tsysMetrics is empty and DBNull when the top SentDate
            // is NULL; both leave no date.
            lastSentDate = sent == null || sent == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(sent);
        }

        /// <summary>Does the action that the request asks for and writes the console's action-page JSON.</summary>
        public static void LoadActions(ref List<ScanServer> scanServers)
        {
            var request = HttpContext.Current.Request;
            scanServers = LoadScanServers();
            string error = "";
            var addedRows = new List<object>();
            // A missing or unknown action falls to default and is answered as an error.
            switch (request["action"])
            {
                case "changeallowAMFlag":
                    // A value that does not parse as true or false leaves the setting unchanged.
                    if (bool.TryParse(request.Form["allowsAdvancedMetrics"], out var allows))
                        DB.ExecuteNonQuery("UPDATE tsysConfig SET AllowsAdvancedMetrics = @allows", new { allows });
                    else error = "Invalid value for allowsAdvancedMetrics.";
                    break;
                case "changescanserver":
                    var serverName = request.Form["serverName"];
                    // The posted name must match a known server, ignoring case. It is stored as
                    // posted, not in the server's own casing.
                    if (scanServers.Any(server => string.Equals(server.ServerName, serverName, StringComparison.InvariantCultureIgnoreCase)))
                        DB.ExecuteNonQuery("UPDATE tsysConfig SET MetricsScanServer = @serverName", new { serverName });
                    else error = "Unknown scanning server.";
                    break;
                case "getlastsentmetrics":
                    var metrics = DB.ExecuteDataset("SELECT Title, Description, Data FROM tsysMetrics ORDER BY MetricID").Rows.Cast<DataRow>()
                        .Select(row => new { Title = row["Title"], Description = row["Description"], Data = row["Data"] });
                    // The metrics are serialized to one JSON string, which becomes the single
                    // added row, so the answer holds JSON inside JSON.
                    addedRows.Add(JsonConvert.SerializeObject(metrics));
                    break;
                default:
                    error = "Unknown action.";
                    break;
            }
            // The answer is written even on error, and the two change actions leave addedRows
            // empty.
            HttpContext.Current.Response.Write(General.ActionAnswer(error, addedRows));
        }
    }
}
