using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PrineMex.BL;
using PrineMex.Deployment;
using PrineMex.DL;
using PrineMex.Domain;
using PrineMex.Domain.Scanning;
using PrineMex.Helper;
using PrineMex.Queue;
using PrineMex.Utilities;
using PrineMex.Utilities.BaseClasses;
using Ralvorix.IScanning.Windows.FirewallScanning;

namespace PrineMex
{
    /// <summary>
    /// The service's start: creates its classes from App.config and the database, then scans the
    /// firewall of each asset named on the command line.
    /// </summary>
    public class Service
    {
        public const string FirewallSection = "Firewall";

        public readonly ScanConfig ScanConfig;
        public readonly TaskHandler TaskHandler;
        public readonly ProcessTableManager ProcessTableManager = new ProcessTableManager();
        public readonly ScanProgress ScanProgress;
        public readonly FirewallScanning FirewallScanning;
        public readonly string FirewallRulesFolder;

        public Service()
        {
            var settings = ConfigurationManager.AppSettings;
            var connection = ConfigurationManager.ConnectionStrings["db"];
            DB.Instance = new DB(connection.ProviderName, connection.ConnectionString);
            ScanConfig = ScanConfig.Load(DB.Instance, settings["ScanServer"]);
            ConfigSettings.TsysAsServersCache = ScanConfig.TsysAsServersCache;
            TaskHandler = new TaskHandler(ScanConfig);
            ScanProgress = new ScanProgress(DB.Instance, ScanConfig, new ComputerWaitQueue(), new IpWaitQueue(),
                new ScanningSwitch("Active scanning"), new ScanningSwitch("ADSI schedule scanning"),
                new ScanningSwitch("Performance counter scanning"), ProcessTableManager);
            FirewallRulesFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["FirewallRulesFolder"]));
            var firewallManager = (IFirewallManager)Activator.CreateInstance(Type.GetType(settings["FirewallManager"], true), FirewallRulesFolder);
            FirewallScanning = new FirewallScanning(DB.Instance, new ScanningBase(), new DateTimeService(DB.Instance), firewallManager);
            DomainAdsiToNetbios.SetDomainAdsiToNetbios(LoadDomains());
        }

        public static int Main(string[] args)
        {
            new Service().Run(args);
            return 0;
        }

        /// <summary>Scans the firewall of each asset, then writes the scan progress.</summary>
        public void Run(IEnumerable<string> assetNames)
        {
            var scans = new List<(ScanningAsset Asset, Task Task)>();
            using (var con = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(con);
                foreach (var name in assetNames.Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    var asset = ScanningAsset.Load(DB.Instance, con, name);
                    if (asset == null)
                    {
                        Console.WriteLine(name + ": not in tblAssets, skipped");
                        continue;
                    }
                    var scanId = ScanProgress.NewScan(asset.AssetName, true, ScanProgressType.ScanIp, asset.IPAddress);
                    var task = new Task(() => Scan(asset, scanId));
                    scans.Add((asset, task));
                    TaskHandler.AddTask(task);
                }
            }
            Task.WaitAll(scans.Select(s => s.Task).ToArray());
            ScanProgress.ProcessScanQueue(out _);
            foreach (var (asset, _) in scans)
            {
                var prefix = new string(asset.Mac.Where(Uri.IsHexDigit).Take(6).ToArray()).ToUpperInvariant();
                Console.WriteLine(asset.AssetName + ": MAC " + asset.Mac + ", vendor " + (MacVendors.TryGetValue(prefix, out var vendor) ? vendor : "unknown"));
            }
        }

        private void Scan(ScanningAsset asset, string scanId)
        {
            ProcessTableManager.ProcessTable[scanId] = (asset.AssetName, asset.IPAddress);
            ScanProgress.UpdateScan(asset.AssetName, scanId, ScanProgressType.WMIPriority);
            using (var con = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(con);
                FirewallScanning.LsFirewallRules(asset, FirewallSection, con);
            }
            ScanProgress.DeleteScan(scanId, asset.AssetName);
            ProcessTableManager.ProcessTable.TryRemove(scanId, out _);
        }

        /// <summary>The domains' ADSI paths and NetBIOS names (tsysADDomains).</summary>
        private static Dictionary<string, string> LoadDomains()
        {
            var domains = new Dictionary<string, string>();
            using (var con = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(con);
                using (var command = DB.Instance.NewDbCommand("SELECT ADSIPath, NetbiosName FROM tsysADDomains", con))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        domains[reader.GetString(0)] = reader.GetString(1);
            }
            return domains;
        }
    }
}
