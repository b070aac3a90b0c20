/*
 * Checks the current user's website access, then hands page loading to the helpdesk actions
 * handler.
 */
using System;
using System.Web;
using System.Web.SessionState;

public partial class helpdesk_HelpdeskActions2 : LS.NoViewStatePage, IRequiresSessionState
{

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();
        LS.WS.HelpdeskActions2.Load(sender, e);
    }
}
