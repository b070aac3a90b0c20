namespace LS.Models
{
    /// <summary>A scanning server of the installation (a row of tsysASServers).</summary>
    public class ScanServer
    {
        public string ServerName { get; set; }
    }
}
