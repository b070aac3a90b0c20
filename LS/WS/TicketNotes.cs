using System;
using System.Data;
using System.Web;

namespace LS.WS
{
    public static class TicketNotes
    {
        /// <summary>
        /// The ticket of the query's ticketid and its notes, newest first. Internal notes are in
        /// them only for an active agent who asks for them (showinternal=1). The page shows
        /// maxNotesPerPage of them a page.
        /// </summary>
        public static void Load(object sender, EventArgs e, ref DataTable notes, ref DataTable ticketdata, ref int subtype,
            ref int maxNotesPerPage, ref bool isAgent, ref bool showInternal)
        {
            var request = HttpContext.Current.Request;
            int.TryParse(request["ticketid"], out var ticketid);
            ticketdata = DB.ExecuteDataset("SELECT ticketid, subject, state, subtype FROM htbltickets WHERE ticketid = @ticketid", new { ticketid });
            subtype = ticketdata.Rows.Count > 0 ? (int)ticketdata.Rows[0]["subtype"] : 0;
            isAgent = (int)DB.ExecuteScalar("SELECT COUNT(*) FROM htblagents WHERE username = @username AND active = 1", new { username = User.Current().Name }) > 0;
            showInternal = isAgent && request["showinternal"] == "1";
            notes = DB.ExecuteDataset("SELECT noteid, username, note, isinternal, added FROM htblnotes " +
                "WHERE ticketid = @ticketid AND (isinternal = 0 OR @showInternal = 1) ORDER BY added DESC, noteid DESC",
                new { ticketid, showInternal = showInternal ? 1 : 0 });
        }
    }
}
