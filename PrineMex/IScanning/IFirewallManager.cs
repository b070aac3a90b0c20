using System.Data;
using PrineMex.Domain.Scanning;

namespace Ralvorix.IScanning.Windows.FirewallScanning
{
    /// <summary>
    /// Reads the firewall rules of a Windows computer. The start loads the implementation that
    /// App.config names.
    /// </summary>
    public interface IFirewallManager
    {
        /// <summary>Adds one row to <paramref name="rules"/> (tblFirewallRule's columns) for each rule of the asset.</summary>
        void GetFirewallRules(ScanningAsset asset, DataTable rules);
    }
}
