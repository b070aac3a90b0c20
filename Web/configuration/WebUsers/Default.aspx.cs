using System;
using System.Collections.Generic;
using System.Data;
using LS;
using LS.Enums;
using LS.Models;

/// <summary>
/// The code-behind of configuration/WebUsers/Default.aspx (website access). It needs the session,
/// which the generated page class does not ask for, to be among the logged-on users it lists.
/// </summary>
public class configuration_WebUsers_Default : NoViewStatePage, System.Web.SessionState.IRequiresSessionState
{
    public DataTable config;
    public DataRow customlayout;
    public string Protocol;
    public Dictionary<string, WebUser> sessions;
    public bool HasCloudConfiguration;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.Administrator);
        config = DB.ExecuteDataset("SELECT adminlogin, ForceHttps, showbanner, banner FROM tsysConfig");
        customlayout = DB.ExecuteDataset("SELECT * FROM tsysLoginLayout").Rows[0];
        Protocol = Request.IsSecureConnection ? "HTTPS" : "HTTP";
        HasCloudConfiguration = (int)DB.ExecuteScalar("SELECT COUNT(*) FROM tsysCloudConfiguration") > 0;
        var all = (Dictionary<string, WebUser>)Application["sessions"];
        lock (all) sessions = new Dictionary<string, WebUser>(all);
    }
}
