using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PrineMex.Domain;
using PrineMex.Helper;
using Xunit;

namespace Tests.Service
{
    [Collection("Service")]
    public class ServiceTests
    {
        private readonly ServiceDatabase db;
        public ServiceTests(ServiceDatabase db) { this.db = db; }

        private static void Rules(PrineMex.Service service, string asset, params string[] rules)
        {
            Directory.CreateDirectory(service.FirewallRulesFolder);
            File.WriteAllLines(Path.Combine(service.FirewallRulesFolder, asset + ".txt"), rules);
        }

        private string Rule(string asset, string key) =>
            db.Sql("SELECT r.FirewallRuleID || ':' || r.LocalPorts FROM tblFirewallRule r JOIN tblAssets a ON a.AssetID = r.AssetID WHERE a.AssetName = @p0 AND r.KeyName = @p1", asset, key) as string;

        private DateTime ScanTime(string asset) =>
            Convert.ToDateTime(db.Sql("SELECT t.ScanTime FROM tsysAssetScanTimes t JOIN tblAssets a ON a.AssetID = t.AssetID WHERE a.AssetName = @p0 AND t.Section = 'Firewall'", asset));

        [Fact]
        public void FirewallSecondScanWritesOnlyTheChangedRulesAndAFailedScanStillSetsTheScanTime()
        {
            db.Sql("INSERT INTO tblAssets (AssetName, IPAddress, Mac) VALUES ('FW1', '10.0.0.1', '00:0C:29:00:00:01')");
            var service = new PrineMex.Service();
            Rules(service, "FW1", "{R1}\tRDP\tIn\tAllow\tTrue\tTCP\t3389", "{R2}\tSMB\tIn\tAllow\tTrue\tTCP\t445", "{R3}\tWeb\tIn\tAllow\tTrue\tTCP\t80");
            service.Run(new[] { "FW1", "FW1" });
            Assert.Equal(3, db.Sql("SELECT COUNT(*) FROM tblFirewallRule r JOIN tblAssets a ON a.AssetID = r.AssetID WHERE a.AssetName = 'FW1'"));
            string r1 = Rule("FW1", "{R1}"), r2 = Rule("FW1", "{R2}");

            Rules(service, "FW1", "{R1}\tRDP\tIn\tAllow\tTrue\tTCP\t3389", "{R2}\tSMB\tIn\tAllow\tTrue\tTCP\t446", "{R4}\tDNS\tOut\tAllow\tTrue\tUDP\t53");
            var output = ServiceDatabase.Output(() => service.Run(new[] { "FW1", "NOSUCH" }));
            var id = db.Sql("SELECT AssetID FROM tblAssets WHERE AssetName = 'FW1'");
            Assert.Contains($"tblFirewallRule of FW1: added [{id}/{{R4}}], updated [{id}/{{R2}}], deleted [{id}/{{R3}}]", output);
            Assert.Contains("NOSUCH: not in tblAssets, skipped", output);
            Assert.Equal(r1, Rule("FW1", "{R1}"));
            Assert.Equal(r2.Split(':')[0] + ":446", Rule("FW1", "{R2}"));
            Assert.Null(Rule("FW1", "{R3}"));
            Assert.EndsWith(":53", Rule("FW1", "{R4}"));

            var before = ScanTime("FW1");
            File.Delete(Path.Combine(service.FirewallRulesFolder, "FW1.txt"));
            Thread.Sleep(20);
            output = ServiceDatabase.Output(() => service.Run(new[] { "FW1" }));
            Assert.Contains("FW1: Firewall scan failed", output);
            Assert.True(ScanTime("FW1") > before);
            Assert.Equal(r1, Rule("FW1", "{R1}"));
        }

        [Fact]
        public void ScanProgressInsertsAtOnceAndWritesQueuedUpdatesAndDeletes()
        {
            var progress = new PrineMex.Service().ScanProgress;
            var id = progress.NewScan("SP1", true, ScanProgressType.ScanIp, "10.0.1.1");
            Assert.Equal("SP1|SCANSERVER1|1|10.0.1.1", db.Sql("SELECT Target || '|' || ScanServer || '|' || ScanType || '|' || IPAddress FROM tsysCurrentScans WHERE ScanID = @p0", int.Parse(id)));

            progress.UpdateScan("SP1", id, ScanProgressType.WMIPriority);
            Assert.Equal("", progress.NewScan("sp1", true, ScanProgressType.ScanIp, "10.0.1.1"));
            Assert.Equal(1, db.Sql("SELECT ScanType FROM tsysCurrentScans WHERE ScanID = @p0", int.Parse(id)));
            progress.ProcessScanQueue(out var interrupted);
            Assert.False(interrupted);
            Assert.Equal(2, db.Sql("SELECT ScanType FROM tsysCurrentScans WHERE ScanID = @p0", int.Parse(id)));
            Assert.Equal(1, db.Sql("SELECT COUNT(*) FROM tsysCurrentScans WHERE Target = 'SP1'"));

            progress.DeleteScan(id, "SP1");
            Assert.Equal(1, db.Sql("SELECT COUNT(*) FROM tsysCurrentScans WHERE Target = 'SP1'"));
            progress.ProcessScanQueue(out _);
            Assert.Equal(0, db.Sql("SELECT COUNT(*) FROM tsysCurrentScans WHERE Target = 'SP1'"));
        }

        [Fact]
        public void ClearQueueReplacesThisServersScansWithTheScansInProgress()
        {
            db.Sql("INSERT INTO tsysCurrentScans (Target, ScanServer, Priority, ScanType, IPAddress) VALUES ('OLD', 'SCANSERVER1', 0, 1, ''), ('OTHER', 'SCANSERVER2', 0, 1, '')");
            db.Sql("DELETE FROM tsysASServers");
            db.Sql("INSERT INTO tsysASServers (Servername, ClearQueue) VALUES ('SCANSERVER1', 1)");
            var service = new PrineMex.Service();
            service.ProcessTableManager.ProcessTable["900"] = ("RUNNING", "10.0.2.2");
            service.ScanProgress.UpdateScan("PENDING", null, ScanProgressType.WMIPriority);
            var interrupted = false;
            var output = ServiceDatabase.Output(() => service.ScanProgress.ProcessScanQueue(out interrupted));

            Assert.True(interrupted);
            Assert.Equal("RUNNING|1|2|10.0.2.2", db.Sql("SELECT group_concat(Target || '|' || Priority || '|' || ScanType || '|' || IPAddress) FROM tsysCurrentScans WHERE ScanServer = 'SCANSERVER1'"));
            Assert.Equal(1, db.Sql("SELECT COUNT(*) FROM tsysCurrentScans WHERE Target = 'OTHER'"));
            Assert.Equal(false, db.Sql("SELECT ClearQueue FROM tsysASServers WHERE Servername = 'SCANSERVER1'"));
            Assert.Contains("Active scanning interrupted", output);
            Assert.Contains("Performance counter scanning continued", output);
            service.ScanProgress.DeleteScan("900", "RUNNING");
            service.ScanProgress.ProcessScanQueue(out _);
            Assert.Equal(0, db.Sql("SELECT COUNT(*) FROM tsysCurrentScans WHERE Target = 'RUNNING'"));
            db.Sql("DELETE FROM tsysCurrentScans");
        }

        [Fact]
        public void TaskHandlerRunsAtMostMaxDeploymentThreadsAndStartsTheRestInArrivalOrder()
        {
            db.Sql("DELETE FROM tsysASServers");
            db.Sql("INSERT INTO tsysASServers (Servername, MaxDeploymentThreads) VALUES ('SCANSERVER1', 2)");
            var service = new PrineMex.Service();
            var started = new ConcurrentQueue<int>();
            var gates = Enumerable.Range(0, 4).Select(_ => new ManualResetEventSlim()).ToArray();
            var tasks = Enumerable.Range(0, 4).Select(i => new Task(() => { started.Enqueue(i); gates[i].Wait(); })).ToArray();
            foreach (var task in tasks)
                service.TaskHandler.AddTask(task);

            Assert.True(SpinWait.SpinUntil(() => started.Count == 2, 5000));
            Thread.Sleep(100);
            Assert.Equal(new[] { 0, 1 }, started.OrderBy(i => i));
            Assert.Equal(TaskStatus.Created, tasks[2].Status);
            gates[1].Set();
            Assert.True(SpinWait.SpinUntil(() => started.Count == 3, 5000));
            Thread.Sleep(100);
            Assert.Equal(2, started.Last());
            Assert.Equal(TaskStatus.Created, tasks[3].Status);
            gates[0].Set();
            Assert.True(SpinWait.SpinUntil(() => started.Count == 4, 5000));
            gates[2].Set();
            gates[3].Set();
            Assert.True(SpinWait.SpinUntil(() => tasks.All(t => t.IsCompleted), 5000));
            Assert.True(SpinWait.SpinUntil(() => service.ScanConfig.DeploymentThreads == 0, 5000));
        }

        [Fact]
        public void TheStartPrintsTheVendorOfEachAssetsMacAddress()
        {
            db.Sql("INSERT INTO tblAssets (AssetName, IPAddress, Mac) VALUES ('MAC1', '', 'b8-27-eb-01-02-03'), ('MAC2', '', '00:22:72:00:00:01'), ('MAC3', '', '12:34:56:00:00:01'), ('MAC4', '', '00:01:c8:00:00:01')");
            var output = ServiceDatabase.Output(() => new PrineMex.Service().Run(new[] { "MAC1", "MAC2", "MAC3", "MAC4" }));
            Assert.Contains("MAC1: MAC b8-27-eb-01-02-03, vendor Raspberry Pi Foundation", output);
            Assert.Contains("MAC2: MAC 00:22:72:00:00:01, vendor American Micro-Fuel Device Corp.", output);
            Assert.Contains("MAC3: MAC 12:34:56:00:00:01, vendor unknown", output);
            Assert.Contains("MAC4: MAC 00:01:c8:00:00:01, vendor CONRAD CORP.", output);
            Assert.False(MacVendors.TryGetValue("b827eb", out _));
        }

        [Fact]
        public void TheStartLoadsTheDomainsAdsiPathsAndNetbiosNames()
        {
            db.Sql("INSERT INTO tsysADDomains (ADSIPath, NetbiosName) VALUES ('DC=corp,DC=example,DC=com', 'CORP'), ('DC=old,DC=example,DC=com', 'OLD')");
            new PrineMex.Service();
            Assert.Equal("CORP", DomainAdsiToNetbios.GetDomainNetBios("dc=CORP,dc=Example,dc=com"));
            Assert.Equal("OLD", DomainAdsiToNetbios.GetDomainNetBios("DC=old,DC=example,DC=com"));
            Assert.Null(DomainAdsiToNetbios.GetDomainNetBios(" "));
            Assert.Null(DomainAdsiToNetbios.GetDomainNetBios("DC=nowhere,DC=com"));

            db.Sql("DELETE FROM tsysADDomains WHERE NetbiosName = 'OLD'");
            new PrineMex.Service();
            Assert.Null(DomainAdsiToNetbios.GetDomainNetBios("DC=old,DC=example,DC=com"));
            Assert.Equal("CORP", DomainAdsiToNetbios.GetDomainNetBios("DC=corp,DC=example,DC=com"));
        }
    }
}
