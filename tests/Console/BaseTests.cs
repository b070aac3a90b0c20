/*
 * Checks several base console pages against the shared server: the database server page, the
 * access-denied redirect, the database documentation report, a configuration redirect, the general
 * configuration page and a static info block. Expected counts are read from the database at
 * assertion time rather than fixed, because other tests in the collection add rows to the same
 * tables.
 */
using System.Net;
using Xunit;

namespace Tests.Console
{
    [Collection("Console")]
    public class BaseTests
    {
        private readonly ConsoleServer console;
        public BaseTests(ConsoleServer console) { this.console = console; }

        [Fact]
        public void DatabaseServerShowsTheServerAndCountsAssets()
        {
            console.Sql("INSERT INTO tblAssets (AssetName) VALUES ('db-test-1')");
            var page = console.Page("configuration/DatabaseServer/Default.aspx");
            Assert.Contains("SQL Server stand-in on SQLite", page);
            // The count is read after the insert, so it includes db-test-1 and any assets that
            // earlier tests left behind.
            Assert.Contains("<td>Total assets</td><td>" + console.Sql("SELECT COUNT(*) FROM tblAssets") + "</td>", page);
            Assert.Contains("<td>Database</td><td>RalvorixDB</td>", page);
            Assert.DoesNotContain("defaultpasswordwarning", page);
        }

        [Fact]
        public void WithoutBuiltInAdminLoginPagesAreDenied()
        {
            // Setting adminlogin to 0 takes away the built-in admin access that the fixture's
            // requests otherwise have. The finally block restores 1 because every other test
            // expects that access.
            console.Sql("UPDATE tsysConfig SET adminlogin = 0");
            try
            {
                var response = console.Get("configuration/DatabaseServer/Default.aspx");
                // The fixture's client does not follow redirects, so the 302 status and its
                // Location header can be checked directly.
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("/AccessDenied.aspx", response.Headers.Location.ToString());
                Assert.Contains("Access denied", console.Page("AccessDenied.aspx"));
            }
            finally { console.Sql("UPDATE tsysConfig SET adminlogin = 1"); }
        }

        [Fact]
        public void DatabaseDocumentationListsTablesAndColumns()
        {
            var page = console.Page("Reports/DatabaseDocumentation.aspx");
            Assert.Contains("Database Documentation", page);
            Assert.Contains("<h3>tblAssets <a href=\"#toc\">top</a></h3>", page);
            Assert.Contains("<td>AssetName</td><td>nvarchar</td>", page);
        }

        [Fact]
        public void ItAssetDataPlatformRedirectsToCloudLinking()
        {
            var response = console.Get("configuration/ITAssetDataPlatform/Default.aspx");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.EndsWith("/configuration/LinkWithCloudSite/Default.aspx", response.Headers.Location.ToString());
        }

        [Fact]
        public void GeneralConfigurationShowsTheUnlicensedState()
        {
            console.Sql("INSERT INTO htblagents (username, active) VALUES ('agent1', 1)");
            var page = console.Page("Configuration/Default.aspx");
            Assert.Contains("<td id=\"licensestatus\">Unlicensed</td>", page);
            // The expected number counts all active agents, including agent1 and any agent rows
            // that other tests left.
            Assert.Contains("<td id=\"activeagents\">" + console.Sql("SELECT COUNT(*) FROM htblagents WHERE active = 1") + "</td>", page);
            Assert.Contains("Web version 1.0.0.0", page);
        }

        [Fact]
        public void StaticInfoBlockShowsItsTitleAndSentence()
        {
            Assert.Contains("<b>Escape characters</b>", console.Page("InfoBlock.aspx?display=1&type=0&static=1"));
        }
    }
}
