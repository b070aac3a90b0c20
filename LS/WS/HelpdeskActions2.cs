using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace LS.WS
{
    /// <summary>
    /// The help desk's ticket actions. Each shows one of the page's three server forms:
    /// action=customticketsfilter (customticketsfilterfrm) filters the tickets by state and
    /// subject; action=mergetickets&amp;ticketid=N (frmmergetickets) offers the tickets N can be
    /// merged into; posting mergefrm (action=mergefrm&amp;ticketid=N, field mergeinto) merges N.
    /// </summary>
    public static class HelpdeskActions2
    {
        public static void Load(object sender, EventArgs e)
        {
            var page = (Page)sender;
            var request = page.Request;
            foreach (var id in new[] { "customticketsfilterfrm", "frmmergetickets", "mergefrm" })
                page.FindControl(id).Visible = false;
            int.TryParse(request["ticketid"], out var ticketid);
            switch (request.QueryString["action"])
            {
                case "customticketsfilter":
                    Show(page, "customticketsfilterfrm", CustomTicketsFilter(request["state"] ?? "", request["subject"] ?? ""));
                    break;
                case "mergetickets":
                    Show(page, "frmmergetickets", MergeTickets(ticketid)).Action = "HelpdeskActions2.aspx?action=mergefrm&ticketid=" + ticketid;
                    break;
                case "mergefrm":
                    int.TryParse(request.Form["mergeinto"], out var mergeinto);
                    Show(page, "mergefrm", Merge(ticketid, mergeinto));
                    break;
            }
        }

        private static HtmlForm Show(Page page, string id, string html)
        {
            var form = (HtmlForm)page.FindControl(id);
            form.Visible = true;
            form.Controls.Add(new LiteralControl(html));
            return form;
        }

        private static string Encode(object value) => HttpUtility.HtmlEncode(Convert.ToString(value));

        private static string TicketRows(DataTable tickets)
        {
            var html = new StringBuilder();
            foreach (DataRow row in tickets.Rows)
                html.Append("<tr><td>" + row["ticketid"] + "</td><td>" + Encode(row["subject"]) + "</td><td>" + Encode(row["state"]) + "</td></tr>");
            return html.ToString();
        }

        private static string CustomTicketsFilter(string state, string subject)
        {
            var html = new StringBuilder("<select name=\"state\"><option value=\"\">All states</option>");
            foreach (DataRow row in DB.ExecuteDataset("SELECT DISTINCT state FROM htbltickets ORDER BY state").Rows)
            {
                var name = (string)row["state"];
                html.Append("<option" + (name == state ? " selected=\"selected\"" : "") + ">" + Encode(name) + "</option>");
            }
            html.Append("</select> <input type=\"text\" name=\"subject\" value=\"" + HttpUtility.HtmlAttributeEncode(subject) + "\"/> <input type=\"submit\" value=\"Filter\"/>");
            var tickets = DB.ExecuteDataset("SELECT ticketid, subject, state FROM htbltickets WHERE (@state = '' OR state = @state) AND subject LIKE @subject ORDER BY ticketid DESC",
                new { state, subject = "%" + subject + "%" });
            return html.Append("<table id=\"customtickets\"><tr><th>Ticket</th><th>Subject</th><th>State</th></tr>" + TicketRows(tickets) + "</table>").ToString();
        }

        private static DataTable Candidates(int ticketid) =>
            DB.ExecuteDataset("SELECT ticketid, subject, state FROM htbltickets WHERE ticketid <> @ticketid AND state <> 'Closed' ORDER BY ticketid DESC", new { ticketid });

        private static string MergeTickets(int ticketid)
        {
            var html = new StringBuilder("<p>Merge ticket #" + ticketid + " into:</p><select name=\"mergeinto\">");
            foreach (DataRow row in Candidates(ticketid).Rows)
                html.Append("<option value=\"" + row["ticketid"] + "\">#" + row["ticketid"] + " " + Encode(row["subject"]) + "</option>");
            return html.Append("</select> <input type=\"submit\" value=\"Merge\"/>").ToString();
        }

        /// <summary>Moves the notes of the ticket to the one it is merged into and closes it with a note naming that one.</summary>
        private static string Merge(int ticketid, int mergeinto)
        {
            if (ticketid == mergeinto || Candidates(ticketid).Select("ticketid = " + mergeinto).Length == 0)
                return "<p class=\"error\">Choose an open ticket to merge ticket #" + ticketid + " into.</p>";
            if (Candidates(mergeinto).Select("ticketid = " + ticketid).Length == 0)
                return "<p class=\"error\">Ticket #" + ticketid + " is not an open ticket.</p>";
            DB.ExecuteNonQuery("UPDATE htblnotes SET ticketid = @mergeinto WHERE ticketid = @ticketid", new { mergeinto, ticketid });
            DB.ExecuteNonQuery("UPDATE htbltickets SET state = 'Closed' WHERE ticketid = @ticketid", new { ticketid });
            DB.ExecuteNonQuery("INSERT INTO htblnotes (ticketid, username, note, isinternal, added) VALUES (@ticketid, @username, @note, 0, GETDATE())",
                new { ticketid, username = User.Current().Name, note = "Merged into ticket #" + mergeinto });
            return "<p id=\"merged\">Ticket #" + ticketid + " has been merged into ticket #" + mergeinto + ".</p>";
        }
    }
}
