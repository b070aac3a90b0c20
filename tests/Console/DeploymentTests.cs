/*
 * Covers the deployment pages, namely the package list, the schedules page and the package shares
 * page, and the permission they need. AddPackage inserts a package with one step and looks up its
 * id by name, and the tests then match fragments of the rendered HTML. SiteKeyHash hashes the key
 * in the site's web.config so that stored share passwords can be given a matching or a different
 * key hash. The flag on the shares page is then checked in each case.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Console
{
    [Collection("Console")]
    public class DeploymentTests
    {
        private readonly ConsoleServer console;
        public DeploymentTests(ConsoleServer console) { this.console = console; }

        /// <summary>
        /// The id is looked up by name, so package names must be unique across the shared database
        /// for the step to land on the right package.
        /// </summary>
        private int AddPackage(string name, string step)
        {
            console.Sql("INSERT INTO tsysPackages (PackageName) VALUES (@p0)", name);
            var id = Convert.ToInt32(console.Sql("SELECT PackageID FROM tsysPackages WHERE PackageName = @p0", name));
            console.Sql("INSERT INTO tsysPackageSteps (PackageID, StepNr, StepName, Command) VALUES (@p0, 1, @p1, 'setup.exe /s')", id, step);
            return id;
        }

        /// <summary>The site's key hash: SHA-256 of web.config's CredentialEncryptionKey, as hex.</summary>
        private static string SiteKeyHash()
        {
            // Takes the value attribute of the CredentialEncryptionKey entry, captured as group 1.
            var key = Regex.Match(File.ReadAllText(Path.Combine(ConsoleServer.Root, "Web/web.config")), "key=\"CredentialEncryptionKey\" value=\"([^\"]*)\"").Groups[1].Value;
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(key))).Replace("-", "");
        }

        [Fact]
        public void PackagesPageListsPackagesWithTheFirstPackagesSteps()
        {
            // Aaa is added after Zzz, yet its steps are the ones shown, so the first package is
            // not the first inserted. Without a packageID no list entry is marked selected.
            AddPackage("Zzz tool", "Install zzz");
            int first = AddPackage("Aaa installer", "Install aaa");
            var page = console.Page("deployment/Default.aspx");
            Assert.Contains("<a href=\"/deployment/Default.aspx?packageID=" + first + "\">Aaa installer</a>", page);
            Assert.Contains("Zzz tool</a>", page);
            Assert.Contains("<h3 id=\"packageName\">Aaa installer</h3>", page);
            Assert.Contains("<td>Install aaa</td>", page);
            Assert.DoesNotContain("Install zzz", page);
            Assert.DoesNotContain("class=\"selected\"", page);
        }

        [Fact]
        public void PackageIdInTheQueryMarksThatPackageAndShowsItsSteps()
        {
            int id = AddPackage("Mmm reader", "Install mmm");
            var page = console.Page("deployment/Default.aspx?packageID=" + id);
            Assert.Contains("<li class=\"selected\"><a href=\"/deployment/Default.aspx?packageID=" + id + "\">Mmm reader</a></li>", page);
            Assert.Contains("<h3 id=\"packageName\">Mmm reader</h3>", page);
            Assert.Contains("<td>Install mmm</td>", page);
        }

        [Fact]
        public void ShareWarningShowsOnlyWhileNoDefaultShareIsFilledIn()
        {
            // NULL and an empty string both count as not filled in, and only a non-empty path
            // hides the warning.
            console.Sql("UPDATE tsysPackageShares SET DefaultPackageShare = NULL");
            Assert.Contains("to enter the details.", console.Page("deployment/Default.aspx"));
            console.Sql("UPDATE tsysPackageShares SET DefaultPackageShare = ''");
            Assert.Contains("to enter the details.", console.Page("deployment/Default.aspx"));
            console.Sql("UPDATE tsysPackageShares SET DefaultPackageShare = '\\\\srv\\packages'");
            Assert.DoesNotContain("to enter the details.", console.Page("deployment/Default.aspx"));
            Assert.Contains("For security reasons it is best", console.Page("deployment/PackageShares.aspx"));
        }

        [Fact]
        public void SchedulesPageListsSchedulesAndScanningServers()
        {
            int id = AddPackage("Sss patch", "Install sss");
            console.Sql("INSERT INTO tsysPackageSchedules (ScheduleName, PackageID, ScheduleTime) VALUES ('Nightly patch', @p0, '2026-12-14 02:30:00')", id);
            console.Sql("INSERT INTO tsysASServers (Servername, MaxDeploymentThreads) VALUES ('SCANSRV7', 7)");
            var page = console.Page("deployment/DeploymentSchedules.aspx");
            Assert.Contains("<tr><td>Nightly patch</td><td>Sss patch</td><td>2026-12-14 02:30:00</td></tr>", page);
            Assert.Contains("<tr><td>SCANSRV7</td><td>7</td></tr>", page);
        }

        [Fact]
        public void PackageSharesPageShowsRunModeShareAndLocations()
        {
            console.Sql("UPDATE tsysConfig SET DeploymentRunMode = 3");
            console.Sql("UPDATE tsysPackageShares SET DefaultPackageShare = '\\\\srv\\packages', DefaultShareUsername = 'deployer'");
            console.Sql("INSERT INTO tsysIPLocations (IPLocation, StartIP, EndIP, PackageShare, ShareUsername) VALUES ('Branch office', '10.1.0.1', '10.1.0.254', '\\\\branch\\pkg', 'branchuser')");
            var page = console.Page("deployment/PackageShares.aspx");
            // Run mode 3 must come out as the checked loggedOnRbtn radio button.
            Assert.Contains("id=\"loggedOnRbtn\" value=\"3\" style=\"margin-left: 10px\" checked/>", page);
            Assert.Contains("<label id=\"shareLbl\">\\\\srv\\packages</label>", page);
            Assert.Contains("<label id=\"usernameLbl\">deployer</label>", page);
            Assert.Contains("<td axis=\"IPLocation\" >Branch office</td>", page);
            Assert.Contains("<td axis=\"PackageShare\" class=\"lock\">\\\\branch\\pkg</td>", page);
            Assert.Contains("<b>IP address range locations</b>", page);
        }

        [Fact]
        public void KeyHashMismatchIsMarkedOnlyForPasswordsStoredUnderAnotherKey()
        {
            string hash = SiteKeyHash();
            console.Sql("DELETE FROM tsysIPLocations");
            // The IP location and the default share both store a password under the current site
            // hash. No mismatch label appears, and the CSS hiding the hash column stays.
            console.Sql("INSERT INTO tsysIPLocations (IPLocation, StartIP, EndIP, SharePassword, ShareKeyHash) VALUES ('Lab', '10.2.0.1', '10.2.0.9', 'secret', @p0)", hash);
            console.Sql("UPDATE tsysPackageShares SET DefaultSharePassword = 'secret', DefaultShareKeyHash = @p0", hash);
            var page = console.Page("deployment/PackageShares.aspx");
            Assert.DoesNotContain("id=\"passhashlbl\"", page);
            Assert.Contains("#iprangelocations .iprangelocationsPasswordHash {\n                display: none;", page);

            // 'OLDKEY' differs from the site hash, so the mismatch label with the bug icon appears
            // and the hiding rule is dropped.
            console.Sql("UPDATE tsysIPLocations SET ShareKeyHash = 'OLDKEY'");
            console.Sql("UPDATE tsysPackageShares SET DefaultShareKeyHash = 'OLDKEY'");
            page = console.Page("deployment/PackageShares.aspx");
            Assert.Contains("<label id=\"passhashlbl\">\n                            <img src=\"/images/bugsmall.gif\"", page);
            Assert.DoesNotContain("display: none;", page);

            // Once the default share's password is empty its label disappears, even though its
            // hash still differs.
            console.Sql("UPDATE tsysPackageShares SET DefaultSharePassword = ''");
            Assert.DoesNotContain("id=\"passhashlbl\"", console.Page("deployment/PackageShares.aspx"));
        }

        [Fact]
        public void DeploymentPagesNeedThePackagesPermission()
        {
            console.Sql("UPDATE tsysConfig SET adminlogin = 0");
            try
            {
                // Each of the three pages must redirect to AccessDenied.aspx while admin login is
                // off.
                foreach (var url in new[] { "deployment/Default.aspx", "deployment/DeploymentSchedules.aspx", "deployment/PackageShares.aspx" })
                {
                    var response = console.Get(url);
                    Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                    Assert.EndsWith("/AccessDenied.aspx", response.Headers.Location.ToString());
                }
            }
            finally { console.Sql("UPDATE tsysConfig SET adminlogin = 1"); }
        }
    }
}
