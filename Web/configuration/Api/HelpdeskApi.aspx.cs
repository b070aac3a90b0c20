using System;
using System.Data;
using LS;
using LS.Enums;

/// <summary>The code-behind of configuration/Api/HelpdeskApi.aspx: the help desk API keys.</summary>
public class configuration_Api_HelpdeskApi : NoViewStatePage
{
    public DataTable apikeys;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.EditConfiguration);
        apikeys = DB.ExecuteDataset("SELECT keyid, description, [key] FROM htblapikeys ORDER BY description");
    }
}
