/*
 * Reads tsysASServers rows into AssetRadarServer objects through one shared query and Read, and
 * fills the callers' variables through ref parameters together with the cached licence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using LS.Controllers;
using LS.Enums;
using LS.Models.AssetRadar;

namespace LS.CF
{
    /// <summary>Loads the scanning servers and their AssetRadar settings for the AssetRadar pages.</summary>
    public static class AssetRadarServerConfig
    {
        private const string SelectServers = "SELECT Servername, AssetRadarEnabled, AssetRadarRange FROM tsysASServers";

        /// <summary>
        /// Appends to the caller's list without clearing it, so servers must not be null; the
        /// licence is taken from the cache first.
        /// </summary>
        public static void LoadServers(ref List<AssetRadarServer> servers, ref License licence)
        {
            licence = (License)CacheController.GetFromCache(CacheItem.License);
            foreach (DataRow row in DB.ExecuteDataset(SelectServers + " ORDER BY Servername").Rows)
                servers.Add(Read(row));
        }

        /// <summary>The server named by the query parameter "server"; null when there is none of that name.</summary>
        public static void LoadServer(ref AssetRadarServer server, ref License licence, ref bool isMigratingToNetworkDiscovery)
        {
            licence = (License)CacheController.GetFromCache(CacheItem.License);
            isMigratingToNetworkDiscovery = Product.MigrateToNetworkDiscovery();
            var rows = DB.ExecuteDataset(SelectServers + " WHERE Servername = @server", new { server = HttpContext.Current.Request["server"] }).Rows;
            // With no matching row, server keeps the value the caller passed in.
            if (rows.Count > 0) server = Read(rows[0]);
        }

        /// <summary>
        /// A null AssetRadarRange becomes an empty string; Servername and AssetRadarEnabled are
        /// cast directly, so a null in either throws an InvalidCastException.
        /// </summary>
        private static AssetRadarServer Read(DataRow row) => new AssetRadarServer
        {
            ServerName = (string)row["Servername"],
            AssetRadarEnabled = (bool)row["AssetRadarEnabled"],
            AssetRadarRange = row["AssetRadarRange"] as string ?? ""
        };
    }
}
