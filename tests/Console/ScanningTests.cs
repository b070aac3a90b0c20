using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Tests.Console
{
    [Collection("Console")]
    public class ScanningTests
    {
        private readonly ConsoleServer console;
        public ScanningTests(ConsoleServer console) { this.console = console; }

        private void Migrating(bool on) => console.Sql("UPDATE tsysConfig SET MigrateToNetworkDiscovery = @p0", on);

        [Fact]
        public void MasterCountsTheTablesBehindItsLinksAndMarksTheAssetRadarLogReports()
        {
            console.Sql("INSERT INTO tsysASServers (Servername, AssetRadarEnabled) VALUES ('MASTER01', 1)");
            console.Sql("INSERT INTO tsysCredentials (CredName) VALUES ('master credential')");
            console.Sql("INSERT INTO Tsys_registry (Rootkey, RegPath, Regvalue) VALUES ('HKEY_USERS', 'Master', 'v')");
            var page = console.Page("Scanning/OidExplorer/Default.aspx?det=web50AssetRadarLogForAllServers&x=a%20b");
            Assert.Contains("data-querystring=\"det%3dweb50AssetRadarLogForAllServers%26x%3da+b\"", page);
            Assert.Contains("Servers.aspx\" class=\"active\">AssetRadar <span class=\"amount\">" + console.Sql("SELECT COUNT(*) FROM tsysASServers") + "</span>", page);
            Assert.Contains("Credentials <span class=\"amount\">" + console.Sql("SELECT COUNT(*) FROM tsysCredentials") + "</span>", page);
            Assert.Contains("Custom scanning <span class=\"amount\">" + console.Sql("SELECT (SELECT COUNT(*) FROM Tsys_custom_filescanning) + (SELECT COUNT(*) FROM Tsys_registry)") + "</span>", page);
            Assert.Contains("Servers.aspx\" class=\"active\"", console.Page("Scanning/OidExplorer/Default.aspx?det=web50AssetRadarLogForServer"));
            Assert.Contains("Servers.aspx\">AssetRadar", console.Page("Scanning/OidExplorer/Default.aspx?det=web50AssetRadarLog"));
        }

        [Fact]
        public void CustomScanningWindowsTabListsFileAndRegistryScans()
        {
            var id = console.Sql("INSERT INTO Tsys_custom_filescanning (FilePath, Enabled) VALUES (@p0, 0); SELECT SCOPE_IDENTITY()", "%windir%\\" + new string('w', 70) + ".exe");
            console.Sql("INSERT INTO Tsys_registry (Rootkey, RegPath, Regvalue, Enabled) VALUES ('HKEY_CURRENT_USER', 'Software\\WinTab', 'Version', 1)");
            var page = console.Page("Scanning/CustomScanning/default.aspx");
            Assert.Contains("class=\"lstab selected\" href=\"/Scanning/CustomScanning/default.aspx?type=Windows\"><img src=\"/images/Windows16.png\"", page);
            Assert.Matches("<input title=\"Enabled\" type=\"checkbox\" /></td>\\s*<td class=\"required\"  axis=\"Searchfile\">%windir%\\\\w{50}\\.\\.\\.</td>", page);
            Assert.Contains("@name=%25%5c" + new string('w', 70) + ".exe", page);
            Assert.Contains("<td class=\"dummy\" axis=\"VersionID\">" + id + "</td>", page);
            Assert.Contains("axis=\"RegPath\">Software\\WinTab</td>", page);
            Assert.DoesNotContain("File and directory scanning", page);
        }

        [Fact]
        public void CustomScanningLinuxTabListsFileAndDirectoryScans()
        {
            var id = console.Sql("INSERT INTO Tsys_custom_filescanning (FilePath) VALUES ('/etc/linuxtab.conf'); SELECT SCOPE_IDENTITY()");
            var page = console.Page("Scanning/CustomScanning/default.aspx?type=Linux");
            Assert.Contains("File and directory scanning", page);
            Assert.Contains("axis=\"FilePath\">/etc/linuxtab.conf</td>", page);
            Assert.Contains("<td class=\"dummy\" axis=\"FileId\">" + id + "</td>", page);
            Assert.DoesNotContain("editTsysregistry\"", page);
        }

        [Fact]
        public void MigratingToNetworkDiscoveryDisablesTheCustomScans()
        {
            console.Sql("INSERT INTO Tsys_custom_filescanning (FilePath) VALUES ('C:\\migrating.txt')");
            Migrating(true);
            try
            {
                var page = console.Page("Scanning/CustomScanning/default.aspx");
                Assert.Contains("class=\"btn AddForm disabled\" rel=\"\" style=\"pointer-events: none;\" data-cy=\"scanning-addfilescan\"", page);
                Assert.Contains("<td class=\"lock\"  axis=\"Searchfile\">C:\\migrating.txt</td>", page);
                Assert.Contains("filter: opacity(0.3);", page);
            }
            finally { Migrating(false); }
            Assert.Contains("<td class=\"required\"  axis=\"Searchfile\">C:\\migrating.txt</td>", console.Page("Scanning/CustomScanning/default.aspx"));
        }

        [Fact]
        public void AssetRadarServersListsTheServersAndTheLicence()
        {
            console.Sql("INSERT INTO tsysASServers (Servername, AssetRadarEnabled, AssetRadarRange) VALUES ('LIST 01', 1, '10.1.0.0/24')");
            var page = console.Page("Scanning/AssetRadar/Servers.aspx");
            Assert.Contains("<tr><td><a href=\"SingleServer.aspx?server=LIST+01\">LIST 01</a></td><td>Enabled</td><td>10.1.0.0/24</td></tr>", page);
            Assert.Contains("Licence: Unlicensed", page);
        }

        [Fact]
        public void SingleServerIsReadOnlyWhileMigrating()
        {
            console.Sql("INSERT INTO tsysASServers (Servername, AssetRadarEnabled, AssetRadarRange) VALUES ('SINGLE01', 0, '10.2.0.0/24')");
            var page = console.Page("Scanning/AssetRadar/SingleServer.aspx?server=SINGLE01");
            Assert.Contains("<input type=\"text\" name=\"AssetRadarRange\" value=\"10.2.0.0/24\" />", page);
            Assert.Contains("<input type=\"checkbox\" name=\"AssetRadarEnabled\" />", page);
            Migrating(true);
            try
            {
                page = console.Page("Scanning/AssetRadar/SingleServer.aspx?server=SINGLE01");
                Assert.Contains("id=\"migrating\"", page);
                Assert.Contains("value=\"10.2.0.0/24\" disabled=\"disabled\" />", page);
            }
            finally { Migrating(false); }
            Assert.Contains("id=\"noserver\"", console.Page("Scanning/AssetRadar/SingleServer.aspx?server=NONE"));
        }

        [Fact]
        public void CredentialsMappingsShowEachCredentialWithItsTargets()
        {
            var id = console.Sql("INSERT INTO tsysCredentials (CredName, CredType, Username) VALUES ('mapped', 'Windows', 'CORP\\scan'); SELECT SCOPE_IDENTITY()");
            console.Sql("INSERT INTO tsysCredentialMappings (CredID, Target) VALUES (@p0, '10.3.0.0/24'), (@p0, 'CORP')", id);
            console.Sql("INSERT INTO tsysCredentials (CredName, CredType) VALUES ('unmapped', 'SNMP')");
            var page = console.Page("Scanning/Credentials/CredentialsMappings.aspx");
            Assert.Contains("<p id=\"mappingcount\">" + console.Sql("SELECT COUNT(*) FROM tsysCredentialMappings m INNER JOIN tsysCredentials c ON c.CredID = m.CredID") + " mappings</p>", page);
            Assert.Contains("<tr><td>mapped</td><td>Windows</td><td>CORP\\scan</td><td>10.3.0.0/24, CORP</td></tr>", page);
            Assert.Contains("<tr><td>unmapped</td><td>SNMP</td><td></td><td>Not mapped</td></tr>", page);
        }

        [Fact]
        public void OidExplorerShowsTheLicence()
        {
            Assert.Contains("<p id=\"licencestatus\">Licence: Unlicensed</p>", console.Page("Scanning/OidExplorer/Default.aspx"));
        }

        [Fact]
        public void CustomOidTargetsListEachOidWithItsTargets()
        {
            var id = console.Sql("INSERT INTO tsysCustomOids (Name, Oid, Enabled) VALUES ('targeted', '1.3.6.1.2.1.1.1.0', 1); SELECT SCOPE_IDENTITY()");
            console.Sql("INSERT INTO tsysCustomOidTargets (CustomOidID, Target) VALUES (@p0, '10.4.0.1')", id);
            console.Sql("INSERT INTO tsysCustomOids (Name, Oid, Enabled) VALUES ('untargeted', '1.3.6.1.2.1.1.3.0', 0)");
            var page = console.Page("configuration/CustomOidScanning/Targets.aspx");
            Assert.Contains("<tr><td>targeted</td><td>1.3.6.1.2.1.1.1.0</td><td>Yes</td><td>10.4.0.1</td></tr>", page);
            Assert.Contains("<tr><td>untargeted</td><td>1.3.6.1.2.1.1.3.0</td><td>No</td><td></td></tr>", page);
        }

        [Fact]
        public async Task CustomOidFormPostedBackSavesTheOidOrAnswersTheError()
        {
            const string url = "configuration/CustomOidScanning/CustomOidScanningActions.aspx";
            var form = console.Page(url);
            Assert.Contains("<input type=\"text\" name=\"oid\"", form);
            var fields = new Dictionary<string, string> { ["name"] = "posted", ["oid"] = "1.3.6.1.4.1.9.9.1", ["target"] = "10.5.0.0/24" };
            foreach (Match hidden in Regex.Matches(form, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                fields[hidden.Groups[1].Value] = hidden.Groups[2].Value;
            var result = await console.Post(url, fields).Content.ReadAsStringAsync();
            var id = console.Sql("SELECT CustomOidID FROM tsysCustomOids WHERE Name = 'posted' AND Oid = '1.3.6.1.4.1.9.9.1'");
            Assert.StartsWith("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[{\"CustomOidID\":" + id + ",", result);
            Assert.Equal("10.5.0.0/24", console.Sql("SELECT Target FROM tsysCustomOidTargets WHERE CustomOidID = @p0", id));

            fields["name"] = "bad oid";
            fields["oid"] = "iso.org";
            result = await console.Post(url, fields).Content.ReadAsStringAsync();
            Assert.StartsWith("{\"Error\":true,\"Emsg\":\"Fill in", result);
            Assert.EndsWith("\"AddedRows\":[]}", result.Trim());
            Assert.Equal(0, console.Sql("SELECT COUNT(*) FROM tsysCustomOids WHERE Name = 'bad oid'"));
        }
    }
}
