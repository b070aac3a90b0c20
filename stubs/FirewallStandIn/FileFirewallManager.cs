// Stand-in for reading the firewall rules of a Windows computer (a device this program can't
// reach here): the rules of an asset are read from the file <AssetName>.txt in a folder, one rule
// a line, its tblFirewallRule columns separated by tabs in the order of Columns.
using System.Data;
using System.IO;
using PrineMex.Domain.Scanning;
using Ralvorix.IScanning.Windows.FirewallScanning;

namespace FirewallStandIn
{
    public class FileFirewallManager : IFirewallManager
    {
        public static readonly string[] Columns = { "KeyName", "Name", "Direction", "Action", "Enabled", "Protocol", "LocalPorts" };

        private readonly string _folder;

        public FileFirewallManager(string folder) => _folder = folder;

        /// <summary>A missing file fails as an unreachable computer does.</summary>
        public void GetFirewallRules(ScanningAsset asset, DataTable rules)
        {
            foreach (var line in File.ReadAllLines(Path.Combine(_folder, asset.AssetName + ".txt")))
            {
                if (line.Trim().Length == 0)
                    continue;
                var fields = line.Split('\t');
                var row = rules.NewRow();
                row["AssetID"] = asset.AssetID;
                for (int i = 0; i < Columns.Length && i < fields.Length; i++)
                    row[Columns[i]] = fields[i];
                rules.Rows.Add(row);
            }
        }
    }
}
