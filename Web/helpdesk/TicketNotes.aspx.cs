/*
 * Checks the current user's website access, then lets the ticket notes handler fill this page's
 * public fields through ref arguments.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;


public partial class helpdesk_TicketNotes : LS.NoViewStatePage, IRequiresSessionState
{
    public DataTable Notes;
    public DataTable Ticketdata;
    public int Subtype;
    public bool IsAgent;
    public bool ShowInternal;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();
        LS.WS.TicketNotes.Load(sender, e, ref Notes, ref Ticketdata, ref Subtype, ref MaxNotesPerPage, ref IsAgent, ref ShowInternal);
    }

    /// <summary>
    /// The field initializer sets 50 before Page_Load runs, so the handler receives it and may
    /// replace it through its ref argument.
    /// </summary>
    public int MaxNotesPerPage = 50;
}
