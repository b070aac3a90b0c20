/*
 * Drives the asset pages, asset mapping and privacy configuration screens and their action
 * endpoints. Tests seed tsysConfig and lookup tables with SQL and render the Default.aspx pages,
 * asserting on exact HTML fragments including whitespace and line breaks. They then post to the
 * *Actions.aspx endpoints and check both the JSON reply, made of Error, Emsg and AddedRows, and
 * the values left in the database. Settings changed for a test are put back in finally blocks
 * because the database is shared by the whole collection.
 */
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace Tests.Console
{
    /// <summary>The asset pages, asset mapping and privacy options configuration pages.</summary>
    [Collection("Console")]
    public class ConfigurationTests
    {
        /// <summary>
        /// Both action pages take the action name in the query string and any further values as
        /// form fields.
        /// </summary>
        private const string AssetActions = "configuration/AssetPages/AssetpagesActions.aspx";
        private const string PrivacyActions = "configuration/PrivacyOptions/PrivacyConfigurationActions.aspx";
        private readonly ConsoleServer console;
        public ConfigurationTests(ConsoleServer console) { this.console = console; }

        /// <summary>
        /// The form arguments are read as alternating name and value pairs, so Post(path, "id",
        /// "30") sends id=30. An odd count would index past the end of the array.
        /// </summary>
        private string Post(string path, params string[] form)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < form.Length; i += 2) fields[form[i]] = form[i + 1];
            var response = console.Post(path, fields);
            // The endpoints report rejected input inside a 200 reply as "Error":true, so a non-200
            // status always fails the test here.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void AssetPagesShowsSettingsActionsCustomFieldsAndLinks()
        {
            // Qrcodehostname is left empty, and the page is then expected to show the console's
            // own base URL in that field.
            console.Sql("UPDATE tsysConfig SET Actionpath = @p0, Qrcodehostname = ''", @"\\fileserver\actions");
            console.Sql("INSERT INTO tsysactions (Description, Action, Icon, Sortorder, enabled, confirmation, advanced, ishyperlink) VALUES ('Remote desktop', 'mstsc /v:{ipaddress}', 'action.gif', 1, 1, 0, 0, 0)");
            // Custom3 is given type 4, which the page names "Drop-down list".
            console.Sql("UPDATE tsysCustomNames SET Displayname = 'Room', Type = 4, [Values] = 'A,B' WHERE Customname = 'Custom3'");
            console.Sql("INSERT INTO tsysassetlinks (Vendor, Assetlink) VALUES ('Pagevendor', 'https://support.example/{serialnumber}')");
            var page = console.Page("configuration/AssetPages/Default.aspx");
            // The C# escapes stand for the stored path \\fileserver\actions, which must appear
            // unchanged in the input's value.
            Assert.Contains("id=\"txtactionpath\" style=\"width: 400px\" value=\"\\\\fileserver\\actions\"", page);
            Assert.Contains("id=\"Qrcodehostname\" value=\"" + console.BaseUrl + "\"", page);
            Assert.Contains("<b>Escape characters</b>", page);
            Assert.Contains("<td axis=\"aAction\" class=\"action\">mstsc /v:{ipaddress}</td>", page);
            Assert.Contains("<option value=\"action.gif\"  selected='selected'>action.gif</option>", page);
            Assert.Contains("<td axis=\"Displayname\">Room</td>", page);
            Assert.Contains("<option value=\"4\"  selected='selected'>Drop-down list</option>", page);
            Assert.Contains("<td axis=\"Assetlink\">https://support.example/{serialnumber}</td>", page);
        }

        [Fact]
        public void AssetStatesLockAllButCustomStatesWithoutCloudId()
        {
            // State 20 is custom with no CloudId. State 21 has CloudId 4 and must be treated like
            // a built-in state.
            console.Sql("INSERT INTO tsysStates (State, Statename, CloudId) VALUES (20, 'On loan', NULL), (21, 'Cloud retired', 4)");
            var page = console.Page("configuration/AssetPages/Default.aspx");
            // The built-in Active state is locked. State 20 stays editable and has a delete link
            // (rel="delstates"). State 21 is locked with an empty delete cell.
            Assert.Contains("<td class=\"required lock\" axis=\"Statename\">Active</td>", page);
            Assert.Contains("<td class=\"required\" axis=\"Statename\">On loan</td>\n                            <td class=\"dummy\" axis=\"State\">20</td>\n                            <td style=\"text-align: center\" class=\"lock\"><a href=\"#\" rel=\"delstates\"", page);
            Assert.Contains("<td class=\"required lock\" axis=\"Statename\">Cloud retired</td>\n                            <td class=\"dummy\" axis=\"State\">21</td>\n                            <td style=\"text-align: center\" class=\"lock\"></td>", page);
        }

        [Fact]
        public void AssetpagesActionsSaveTheWolPortAndAddAState()
        {
            // A numeric port is stored and echoed in AddedRows. The non-numeric value "port" is
            // refused with Error true and leaves 4343 in place.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[4343]]}", Post(AssetActions + "?action=save&id=txtwolport&val=4343"));
            Assert.Equal(4343, console.Sql("SELECT wolport FROM tsysConfig"));
            Assert.Contains("\"Error\":true", Post(AssetActions + "?action=save&id=txtwolport&val=port"));
            Assert.Equal(4343, console.Sql("SELECT wolport FROM tsysConfig"));

            // A GET of addassetstate returns the entry form, and a POST with Statename adds the
            // row. The new state must be numbered above 9.
            Assert.Contains("<input type=\"text\" name=\"Statename\"", console.Page(AssetActions + "?action=addassetstate"));
            Assert.Contains("\"Error\":false", Post(AssetActions + "?action=addassetstate", "Statename", "Repair"));
            Assert.True((int)console.Sql("SELECT State FROM tsysStates WHERE Statename = 'Repair'") > 9);
        }

        [Fact]
        public void AssetpagesActionsDeleteOnlyCustomStatesWithoutCloudId()
        {
            console.Sql("INSERT INTO tsysStates (State, Statename, CloudId) VALUES (30, 'Custom', NULL), (31, 'Mapped', 2)");
            // Only state 30 may be deleted: 31 has a CloudId and 1 is built in. The count of 2
            // means states 1 and 31 are still present.
            Assert.Contains("\"Error\":false", Post(AssetActions + "?action=delstates", "id", "30"));
            Assert.Contains("\"Error\":true", Post(AssetActions + "?action=delstates", "id", "31"));
            Assert.Contains("\"Error\":true", Post(AssetActions + "?action=delstates", "id", "1"));
            Assert.Equal(2, console.Sql("SELECT COUNT(*) FROM tsysStates WHERE State IN (1, 30, 31)"));
        }

        [Fact]
        public void AssetMappingLocksTypesAndDeletesOnlyCustomTypesNotInTheCloud()
        {
            // The same type ids are deleted first so the insert below cannot collide with rows
            // already in the shared database.
            console.Sql("DELETE FROM tsysAssetTypes WHERE AssetType IN (-1, 7, 950, 951)");
            console.Sql("INSERT INTO tsysAssetTypes (AssetType, AssetTypename, AssetTypeIcon10, AssetTypeIcon16, AssetTypeIcon48, CloudId) VALUES (-1, 'Windows', 'w10.png', 'w16.png', 'w48.png', NULL), (7, 'Printer', 'p10.png', 'p16.png', 'p48.png', NULL), " +
                        "(950, 'Robot', 'r10.png', 'r16.png', 'r48.png', NULL), (951, 'Controller', 'c10.png', 'c16.png', 'c48.png', 3)");
            var page = console.Page("configuration/AssetMapping/Default.aspx");
            Assert.Contains("<b>OT assets</b>", page);
            // Types -1 and 951 are rendered as disabled rows and type 7 is not. The cloud-mapped
            // type 951 gets the network icon in a locked cell.
            Assert.Contains("<tr  class=\"disabled\" id=\"-1\">", page);
            Assert.Contains("<tr  id=\"7\">", page);
            Assert.Contains("<tr  class=\"disabled\" id=\"951\">\r\n        <td class=\"lock\"><img src=\"../../images/network16.png\"/>", page);
            // Splitting on a marker yields one more piece than there are occurrences, so 3 pieces
            // means exactly 2 remove links.
            Assert.Equal(2 + 1, page.Split(new[] { "rel=\"removeassettype\"" }, System.StringSplitOptions.None).Length); // 950 and the template row
            Assert.Contains("<td axis=\"AssetTypeIcon16\" class=\"changeingimg\">r16.png</td>\r\n        <td axis=\"AssetTypeIcon48\" >r48.png</td>\r\n        <td style=\"text-align: center;\" class=\"lock\">\r\n            \r\n            <a href=", page);

            // Once a cloud site row exists, the OT assets block is no longer shown.
            console.Sql("INSERT INTO tsysCloudConfiguration (SiteName) VALUES ('site')");
            try { Assert.DoesNotContain("<b>OT assets</b>", console.Page("configuration/AssetMapping/Default.aspx")); }
            finally { console.Sql("DELETE FROM tsysCloudConfiguration"); }
        }

        [Fact]
        public void PrivacyOptionsShowTheMetricsSettingAndTheServerSelectorOnlyForSeveralServers()
        {
            // The metrics server is stored as SCANB. With only SCANA registered there is one
            // server, so no selector is shown.
            console.Sql("UPDATE tsysConfig SET AllowsAdvancedMetrics = 1, MetricsScanServer = 'SCANB'");
            console.Sql("INSERT INTO tsysASServers (Servername) VALUES ('SCANA')");
            try
            {
                var page = console.Page("configuration/PrivacyOptions/Default.aspx");
                Assert.Contains("id=\"enableAdvancedMetrics\" checked=\"checked\"", page);
                Assert.DoesNotContain("id=\"scanServer\"", page);
                Assert.Contains("Last sent on: never", page);

                // A second server makes the selector appear. ScanB is marked selected although
                // SCANB is stored, so the match ignores case.
                console.Sql("INSERT INTO tsysASServers (Servername) VALUES ('ScanB')");
                page = console.Page("configuration/PrivacyOptions/Default.aspx");
                Assert.Contains("<option value=\"SCANA\" >SCANA</option>", page);
                Assert.Contains("<option value=\"ScanB\" selected=\"selected\"", page);
            }
            finally { console.Sql("DELETE FROM tsysASServers"); }
        }

        [Fact]
        public void PrivacyActionsStoreTheSettingAndAnswerTheLastMetrics()
        {
            console.Sql("UPDATE tsysConfig SET AllowsAdvancedMetrics = 0");
            // changeallowAMFlag answers with an empty AddedRows, and the column then reads back as
            // true.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[]}", Post(PrivacyActions + "?action=changeallowAMFlag", "allowsAdvancedMetrics", "true"));
            Assert.Equal(true, console.Sql("SELECT AllowsAdvancedMetrics FROM tsysConfig"));

            console.Sql("INSERT INTO tsysMetrics (Title, Description, Data, SentDate) VALUES ('Asset counts', NULL, '[{\"Type\":\"Windows\"}]', '2026-01-02 03:04:05')");
            try
            {
                // The reply's AddedRows holds a single string of JSON, an array of Title,
                // Description and Data. Data is itself JSON text, hence the doubled escaping.
                // SentDate is not in the reply; it only appears as "Last sent on" on the page.
                Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[\"[{\\\"Title\\\":\\\"Asset counts\\\",\\\"Description\\\":null,\\\"Data\\\":\\\"[{\\\\\\\"Type\\\\\\\":\\\\\\\"Windows\\\\\\\"}]\\\"}]\"]}",
                    Post(PrivacyActions + "?action=getlastsentmetrics"));
                Assert.Contains("Last sent on: 2026-01-02 03:04:05", console.Page("configuration/PrivacyOptions/Default.aspx"));
            }
            finally { console.Sql("DELETE FROM tsysMetrics"); }
        }

        [Fact]
        public void PrivacyActionsAreForAdministratorsOnly()
        {
            // With admin login off, the post must be redirected to AccessDenied.aspx. The flag is
            // read after the finally block so the check runs with adminlogin already restored.
            console.Sql("UPDATE tsysConfig SET AllowsAdvancedMetrics = 0, adminlogin = 0");
            try
            {
                var response = console.Post(PrivacyActions + "?action=changeallowAMFlag", new Dictionary<string, string> { { "allowsAdvancedMetrics", "true" } });
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("/AccessDenied.aspx", response.Headers.Location.ToString());
            }
            finally { console.Sql("UPDATE tsysConfig SET adminlogin = 1"); }
            Assert.Equal(false, console.Sql("SELECT AllowsAdvancedMetrics FROM tsysConfig"));
        }
    }
}
