using System;
using System.Data;
using LS;
using LS.Enums;

/// <summary>The code-behind of configuration/HelpdeskEmail/Default.aspx: the mailboxes the help desk takes e-mail from.</summary>
public class configuration_HelpdeskEmail_Default : NoViewStatePage
{
    public DataTable mailboxes;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.EditConfiguration);
        mailboxes = DB.ExecuteDataset("SELECT mailboxid, email, server, port, username FROM htblmailboxes ORDER BY email");
    }
}
