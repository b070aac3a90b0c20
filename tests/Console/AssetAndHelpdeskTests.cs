using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Console
{
    [Collection("Console")]
    public class AssetAndHelpdeskTests
    {
        private readonly ConsoleServer console;
        public AssetAndHelpdeskTests(ConsoleServer console) { this.console = console; }

        /// <summary>Inserts a row and returns its identity.</summary>
        private int Insert(string sql, params object[] values) => Convert.ToInt32(console.Sql(sql + "; SELECT SCOPE_IDENTITY()", values));

        private int Ticket(string subject, string state = "Open") => Insert("INSERT INTO htbltickets (subject, state) VALUES (@p0, @p1)", subject, state);

        private void Note(int ticket, string text, bool isinternal, DateTime added) =>
            console.Sql("INSERT INTO htblnotes (ticketid, username, note, isinternal, added) VALUES (@p0, 'enduser', @p1, @p2, @p3)", ticket, text, isinternal, added);

        [Fact]
        public void AssetScanTimeShowsTheLastScanOfEachSectionInTheAssetMaster()
        {
            int asset = Insert("INSERT INTO tblAssets (AssetName) VALUES ('scantime-pc')");
            console.Sql("INSERT INTO tsysAssetScanTimes (AssetID, Section, ScanTime) VALUES (@p0, 'Firewall', @p1)", asset, new DateTime(2026, 3, 4, 5, 6, 7));
            var page = console.Page("Asset/AssetScanTime.aspx?AssetID=" + asset);
            Assert.Contains("<div id=\"assetcontent\">", page);
            Assert.Contains("Scan times of scantime-pc", page);
            Assert.Contains("<tr><td>Firewall</td><td>2026-03-04 05:06:07</td></tr>", page);
        }

        [Fact]
        public void HoverAssetShowsNameTypeAddressesDomainAndLastSeen()
        {
            console.Sql("INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (77, 'Printer')");
            int asset = Insert("INSERT INTO tblAssets (AssetName, Assettype, IPAddress, Mac, Domain, Lastseen) VALUES ('hover-pc', 77, '10.1.2.3', '00AA11BB22CC', 'corp', @p0)",
                new DateTime(2026, 1, 2, 3, 4, 5));
            var page = console.Page("hoverasset.aspx?AssetID=" + asset);
            Assert.Contains("<b>hover-pc</b>", page);
            foreach (var cell in new[] { "Printer", "10.1.2.3", "00AA11BB22CC", "corp", "2026-01-02 03:04:05" })
                Assert.Contains("<td>" + cell + "</td>", page);
        }

        [Fact]
        public void TicketNotesShowAnAgentWhoAsksTheInternalNotesNewestFirst()
        {
            int ticket = Ticket("notes ticket");
            Note(ticket, "first public", false, new DateTime(2026, 1, 1));
            Note(ticket, "later internal", true, new DateTime(2026, 1, 2));
            console.Sql("INSERT INTO htblagents (username, active) VALUES ('Unauthenticated', 1)");
            try
            {
                var page = console.Page("helpdesk/TicketNotes.aspx?showinternal=1&ticketid=" + ticket);
                Assert.Contains("notes ticket", page);
                Assert.True(page.IndexOf("later internal") >= 0 && page.IndexOf("later internal") < page.IndexOf("first public"), page);
            }
            finally { console.Sql("DELETE FROM htblagents WHERE username = 'Unauthenticated'"); }
        }

        [Fact]
        public void InternalNotesAreHiddenFromNonAgents()
        {
            int ticket = Ticket("hidden notes ticket");
            Note(ticket, "visible note", false, new DateTime(2026, 1, 1));
            Note(ticket, "agents only", true, new DateTime(2026, 1, 2));
            var page = console.Page("helpdesk/TicketNotes.aspx?showinternal=1&ticketid=" + ticket);
            Assert.Contains("visible note", page);
            Assert.DoesNotContain("agents only", page);
            Assert.DoesNotContain("showinternal", page);
        }

        [Fact]
        public void NotesPastMaxNotesPerPageGoToTheNextPage()
        {
            int ticket = Ticket("long ticket");
            for (int i = 0; i <= 50; i++) Note(ticket, "note number " + i + ".", false, new DateTime(2026, 1, 1).AddMinutes(i));
            var first = console.Page("helpdesk/TicketNotes.aspx?ticketid=" + ticket);
            Assert.Equal(50, Regex.Matches(first, "class=\"note\"").Count);
            Assert.Contains("note number 50.", first);
            Assert.DoesNotContain("note number 0.", first);
            Assert.Contains("Page 1 of 2", first);
            var second = console.Page("helpdesk/TicketNotes.aspx?page=2&ticketid=" + ticket);
            Assert.Equal(1, Regex.Matches(second, "class=\"note\"").Count);
            Assert.Contains("note number 0.", second);
        }

        [Fact]
        public void CustomTicketsFilterListsTheTicketsOfAStateAndSubject()
        {
            Ticket("filter printer jam", "Open");
            Ticket("filter printer toner", "Closed");
            Ticket("filter mail", "Open");
            var page = console.Page("helpdesk/HelpdeskActions2.aspx?action=customticketsfilter&state=Open&subject=filter%20printer");
            Assert.Contains("id=\"customticketsfilterfrm\"", page);
            Assert.Contains("<td>filter printer jam</td><td>Open</td>", page);
            Assert.DoesNotContain("filter printer toner", page);
            Assert.DoesNotContain("filter mail", page);
            Assert.DoesNotContain("frmmergetickets", page);
        }

        [Fact]
        public void MergingATicketMovesItsNotesAndClosesIt()
        {
            int from = Ticket("merge from"), into = Ticket("merge into"), closed = Ticket("merge closed", "Closed");
            Note(from, "note to move", false, new DateTime(2026, 1, 1));
            var chooser = console.Page("helpdesk/HelpdeskActions2.aspx?action=mergetickets&ticketid=" + from);
            Assert.Contains("<option value=\"" + into + "\">#" + into + " merge into</option>", chooser);
            Assert.DoesNotContain("merge closed", chooser);
            Assert.DoesNotContain("#" + from + " merge from</option>", chooser);

            foreach (var notOpen in new[] { "&ticketid=" + closed, "" })
            {
                var refused = console.Post("helpdesk/HelpdeskActions2.aspx?action=mergefrm" + notOpen, new Dictionary<string, string> { ["mergeinto"] = into.ToString() });
                Assert.Contains("is not an open ticket", refused.Content.ReadAsStringAsync().Result);
            }
            Assert.Equal(0, Convert.ToInt32(console.Sql("SELECT COUNT(*) FROM htblnotes WHERE note = @p0", "Merged into ticket #" + into)));

            var response = console.Post("helpdesk/HelpdeskActions2.aspx?action=mergefrm&ticketid=" + from, new Dictionary<string, string> { ["mergeinto"] = into.ToString() });
            Assert.Contains("has been merged into ticket #" + into, response.Content.ReadAsStringAsync().Result);
            Assert.Equal(into, Convert.ToInt32(console.Sql("SELECT ticketid FROM htblnotes WHERE note = 'note to move'")));
            Assert.Equal("Closed", console.Sql("SELECT state FROM htbltickets WHERE ticketid = @p0", from));
            Assert.Contains("Merged into ticket #" + into, console.Page("helpdesk/TicketNotes.aspx?ticketid=" + from));
        }

        [Fact]
        public void SoftwareLicencesCountInstallationsAgainstTheSeats()
        {
            int soft = Insert("INSERT INTO tblSoftwareUni (softwareName) VALUES ('LicensedEditor')");
            for (int i = 0; i < 3; i++)
                console.Sql("INSERT INTO tblSoftware (AssetID, SoftID) VALUES (@p0, @p1)", Insert("INSERT INTO tblAssets (AssetName) VALUES ('lic-pc')"), soft);
            console.Sql("INSERT INTO tblLicenses (LicenseName, SoftID, Seats) VALUES ('Editor 2 seats', @p0, 2), ('Editor 5 seats', @p0, 5)", soft);
            var page = console.Page("Software/licenses/SoftwareLicenses.aspx");
            Assert.Contains("<tr class=\"noncompliant\"><td>Editor 2 seats</td><td>LicensedEditor</td><td>2</td><td>3</td><td>No</td></tr>", page);
            Assert.Contains("<tr class=\"compliant\"><td>Editor 5 seats</td><td>LicensedEditor</td><td>5</td><td>3</td><td>Yes</td></tr>", page);
        }

        [Fact]
        public void InvalidCertificateAbandonsTheSession()
        {
            using (var client = new HttpClient(new HttpClientHandler { UseCookies = false }) { BaseAddress = new Uri(console.BaseUrl) })
            {
                HttpResponseMessage Get(string path, string cookie)
                {
                    var request = new HttpRequestMessage(HttpMethod.Get, path);
                    if (cookie != null) request.Headers.Add("Cookie", cookie);
                    return client.SendAsync(request).Result;
                }
                string NewSession(HttpResponseMessage response) =>
                    response.Headers.TryGetValues("Set-Cookie", out var values) ? values.First().Split(';')[0] : null;

                var session = NewSession(Get("AccessDenied.aspx", null));
                Assert.StartsWith("ASP.NET_SessionId=", session);
                Assert.Null(NewSession(Get("AccessDenied.aspx", session)));
                Assert.Contains("not valid", Get("InvalidCertificate.aspx", session).Content.ReadAsStringAsync().Result);
                var next = NewSession(Get("AccessDenied.aspx", session));
                Assert.StartsWith("ASP.NET_SessionId=", next);
                Assert.NotEqual(session, next);
            }
        }
    }
}
