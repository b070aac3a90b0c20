using System;
using LS;
using LS.Enums;

/// <summary>
/// The code-behind of configuration/HelpdeskEmail/HelpdeskEmailActions.aspx: action addmailbox
/// adds the posted mailbox, action deletemailbox deletes the mailbox of the posted id; it answers
/// the console's action JSON.
/// </summary>
public class configuration_HelpdeskEmail_HelpdeskEmailActions : NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.EditConfiguration);
        string error = "";
        object[] added = new object[0];
        switch (Request["action"])
        {
            case "addmailbox":
                string email = (Request.Form["email"] ?? "").Trim(), server = (Request.Form["server"] ?? "").Trim(), username = (Request.Form["username"] ?? "").Trim();
                if (email == "" || server == "") error = "Fill in the e-mail address and the server.";
                else if (!int.TryParse(Request.Form["port"], out int port) || port < 1 || port > 65535) error = "The port must be a number from 1 to 65535.";
                else
                {
                    var id = DB.ExecuteScalar("INSERT INTO htblmailboxes (email, server, port, username) VALUES (@email, @server, @port, @username); SELECT SCOPE_IDENTITY()", new { email, server, port, username });
                    added = new object[] { new object[] { id, email, server, port, username } };
                }
                break;
            case "deletemailbox":
                int.TryParse(Request.Form["id"], out int mailbox);
                if (DB.ExecuteNonQuery("DELETE FROM htblmailboxes WHERE mailboxid = @mailbox", new { mailbox }) == 0) error = "Mailbox not found.";
                break;
            default:
                error = "Unknown action.";
                break;
        }
        Response.Write(General.ActionAnswer(error, added));
    }
}
