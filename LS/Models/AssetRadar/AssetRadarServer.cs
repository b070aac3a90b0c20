namespace LS.Models.AssetRadar
{
    /// <summary>A scanning server and its AssetRadar settings (tsysASServers).</summary>
    public class AssetRadarServer
    {
        public string ServerName { get; set; }
        public bool AssetRadarEnabled { get; set; }
        /// <summary>The IP ranges in which AssetRadar detects new devices.</summary>
        public string AssetRadarRange { get; set; }
    }
}
