/*
 * Declares the firewall rule scan of one asset section over a given connection.
 */
using System.Data;
using PrineMex.Domain.Scanning;

namespace PrineMex.Interfaces
{
    public interface IFirewallScanning
    {
        void LsFirewallRules(ScanningAsset myScanningAsset, string section, IDbConnection sqlcon);
    }
}
