/*
 * Tests of the console's configuration pages run against a ConsoleServer shared by the "Console"
 * collection. Each test seeds rows with console.Sql, requests pages or posts forms with Page, Get
 * and Post, and checks the returned HTML, JSON, status or headers. Tests that change tsysConfig
 * put the setting back in finally, so later tests in the collection still see the default
 * configuration.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Console
{
    /// <summary>Website access, help desk API keys and e-mail, asset groups.</summary>
    [Collection("Console")]
    public class AccessAndGroupsTests
    {
        private readonly ConsoleServer console;
        public AccessAndGroupsTests(ConsoleServer console) { this.console = console; }

        [Fact]
        public void WebsiteAccessShowsGroupsCustomLayoutAndTheLoggedOnBuiltInAdmin()
        {
            // Group with WebsiteAccess 1, expected in the list.
            console.Sql("INSERT INTO tsysWebsiteAccessGroups (GroupName, WebsiteAccess) VALUES ('DOM\\Helpdesk', 1)");
            // Group with WebsiteAccess 0, expected to be left out of the page.
            console.Sql("INSERT INTO tsysWebsiteAccessGroups (GroupName, WebsiteAccess) VALUES ('DOM\\Guests', 0)");
            var page = console.Page("configuration/WebUsers/Default.aspx");
            Assert.Contains("<td>DOM\\Helpdesk</td>", page);
            Assert.DoesNotContain("DOM\\Guests", page);
            Assert.Contains("<b>Website access</b>", page);
            // Unauthenticated (always so behind nginx): built-in admin setting and custom login layout shown.
            Assert.Contains("id=\"adminlogin\" name=\"adminlogin\" checked=\"checked\"", page);
            Assert.Contains("Custom login page layout", page);
            Assert.Contains("id=\"loginheaderheight\" name=\"loginheaderheight\" value=\"35\"", page);
            // Searches only after the logged-on users table, so the built-in admin match can't
            // come from earlier markup. If the id is missing, IndexOf gives -1 and Substring
            // throws, failing the test.
            var users = page.Substring(page.IndexOf("id=\"loggedonusers\""));
            Assert.Contains("<span>Built-in Admin</span>", users);
            Assert.Contains("Administrator, Edit configuration", users);
        }

        [Fact]
        public void WebsiteAccessSelectsTheChosenBannerFromCustomdata()
        {
            // banner.html has to exist under customdata, which the last assert reads back.
            console.Sql("UPDATE tsysConfig SET showbanner = 1, banner = 'banner.html'");
            try
            {
                var page = console.Page("configuration/WebUsers/Default.aspx");
                Assert.Contains("id=\"showbanner\" name=\"showbanner\" checked=\"checked\"", page);
                // The \s* tolerates whitespace the page puts before the closing > of the selected
                // option.
                Assert.Matches("<option value=\"banner.html\" selected=\"selected\"\\s*>banner.html</option>", page);
                Assert.Contains("authorised users only", console.Page("customdata/banner.html"));
            }
            finally { console.Sql("UPDATE tsysConfig SET showbanner = 0, banner = ''"); }
        }

        [Fact]
        public void HelpdeskApiListsTheApiKeys()
        {
            // key is bracketed because KEY is a reserved word in T-SQL.
            console.Sql("INSERT INTO htblapikeys (description, [key]) VALUES ('Portal', 'k-5f3a')");
            var page = console.Page("configuration/Api/HelpdeskApi.aspx");
            Assert.Matches("<td class=\"lock\">Portal</td>\\s*<td class=\"lock\" axis=\"key\">k-5f3a</td>", page);
            Assert.Contains("Documentation", page);
        }

        [Fact]
        public void HelpdeskEmailActionsAddAndDeleteAMailbox()
        {
            var added = console.Post("configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=addmailbox", new Dictionary<string, string>
                { ["email"] = "desk@example.org", ["server"] = "imap.example.org", ["port"] = "993", ["username"] = "desk" }).Content.ReadAsStringAsync().Result;
            // Captures the new mailbox id from the first AddedRows entry. It stays empty when the
            // answer doesn't match, which the next assert catches.
            var id = Regex.Match(added, "^\\{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":\\[\\[(\\d+),\"desk@example.org\"").Groups[1].Value;
            Assert.NotEqual("", id);
            // The expected markup includes the row id, a newline and the exact indentation of the
            // page.
            Assert.Contains("<tr id=\"" + id + "\">\n                <td class=\"lock\">desk@example.org</td>", console.Page("configuration/HelpdeskEmail/Default.aspx"));

            var delete = new Dictionary<string, string> { ["id"] = id };
            // A successful delete answers no error and an empty AddedRows.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[]}", Answer("deletemailbox", delete));
            Assert.DoesNotContain("desk@example.org", console.Page("configuration/HelpdeskEmail/Default.aspx"));
            // Deleting the same id a second time reports that the mailbox is gone.
            Assert.Contains("\"Emsg\":\"Mailbox not found.\"", Answer("deletemailbox", delete));
        }

        [Fact]
        public void HelpdeskEmailActionsRefuseIncompleteMailboxesAndUnknownActions()
        {
            // The server is given but the e-mail is empty, and that alone is refused.
            Assert.Contains("\"Error\":true,\"Emsg\":\"Fill in the e-mail address and the server.\"",
                Answer("addmailbox", new Dictionary<string, string> { ["email"] = "", ["server"] = "imap.example.org", ["port"] = "993" }));
            // A port that is not a number fails the 1 to 65535 check.
            Assert.Contains("\"Emsg\":\"The port must be a number from 1 to 65535.\"",
                Answer("addmailbox", new Dictionary<string, string> { ["email"] = "x@example.org", ["server"] = "imap.example.org", ["port"] = "imap" }));
            // An action the page doesn't know is answered with an error even with an empty form.
            Assert.Contains("\"Emsg\":\"Unknown action.\"", Answer("renamemailbox", new Dictionary<string, string>()));
        }

        private string Answer(string action, Dictionary<string, string> form) =>
            console.Post("configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=" + action, form).Content.ReadAsStringAsync().Result;

        [Fact]
        public void AssetGroupsCountTheirAssetsUncached()
        {
            // Sql returns the batch's scalar, here the new group's id from SCOPE_IDENTITY.
            var group = console.Sql("INSERT INTO tblAssetGroups (AssetGroup) VALUES ('Counted'); SELECT SCOPE_IDENTITY()");
            foreach (var name in new[] { "cg-1", "cg-2" })
                console.Sql("INSERT INTO tblAssets (AssetName) VALUES (@p0); INSERT INTO tblAssetGroupLink (AssetID, AssetGroupID) VALUES (SCOPE_IDENTITY(), @p1)", name, group);
            var response = console.Get("configuration/Asset_Groups/Default.aspx");
            var page = response.Content.ReadAsStringAsync().Result;
            // Two just-linked assets counted on the first request show that the count isn't served
            // from a cache.
            Assert.Contains("<td>Counted</td><td>2</td>", page);
            // The response must also tell clients not to cache it.
            Assert.True(response.Headers.CacheControl.NoCache);
        }

        [Fact]
        public void AssetgroupsJsonAnswersGroupsAndAddsTheAssetsOfAType()
        {
            var group = console.Sql("INSERT INTO tblAssetGroups (AssetGroup) VALUES ('Linux boxes'); SELECT SCOPE_IDENTITY()");
            console.Sql("INSERT INTO tblAssets (AssetName, Assettype) VALUES ('lx-1', 1)");
            console.Sql("INSERT INTO tblAssets (AssetName, Assettype) VALUES ('lx-2', 1)");
            console.Sql("INSERT INTO tblAssets (AssetName, Assettype) VALUES ('win-1', -1)");
            Assert.Contains("{\"AssetGroupID\":" + group + ",\"AssetGroup\":\"Linux boxes\"}", console.Page("configuration/Assetgroups/AssetgroupsJson.aspx"));

            // The first addassets request shows the asset types; its postback links and shows none.
            var url = "configuration/Assetgroups/AssetgroupsJson.aspx?action=addassets&groupid=" + group;
            var form = console.Page(url);
            Assert.Contains("<option value=\"1\">Linux</option>", form);
            var posted = new Dictionary<string, string>
            {
                ["__VIEWSTATE"] = Regex.Match(form, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value,
                ["addingassets"] = "1",
                ["assettype"] = "1"
            };
            var answer = console.Post(url, posted).Content.ReadAsStringAsync().Result;
            // Only lx-1 and lx-2 have Assettype 1, so two links are added; win-1 with -1 is not.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[" + group + ",2]]}", answer.Trim());
            // No asset of another type may have been linked to the group.
            Assert.Equal("0", console.Sql("SELECT COUNT(*) FROM tblAssetGroupLink l JOIN tblAssets a ON a.AssetID = l.AssetID WHERE l.AssetGroupID = @p0 AND a.Assettype <> 1", group).ToString());
            // The second identical post adds none, because both assets are already linked.
            Assert.Contains("\"AddedRows\":[[" + group + ",0]]", console.Post(url, posted).Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void WithoutBuiltInAdminLoginThePagesAreDenied()
        {
            // With built-in admin login off, an unauthenticated request has no rights.
            console.Sql("UPDATE tsysConfig SET adminlogin = 0");
            try
            {
                foreach (var url in new[] { "configuration/WebUsers/Default.aspx", "configuration/Api/HelpdeskApi.aspx", "configuration/HelpdeskEmail/Default.aspx",
                    "configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=deletemailbox", "configuration/Asset_Groups/Default.aspx", "configuration/Assetgroups/AssetgroupsJson.aspx" })
                {
                    var response = console.Get(url);
                    // Each page answers 302 Found instead of rendering.
                    Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                    Assert.EndsWith("/AccessDenied.aspx", response.Headers.Location.ToString());
                }
            }
            finally { console.Sql("UPDATE tsysConfig SET adminlogin = 1"); }
        }
    }
}
