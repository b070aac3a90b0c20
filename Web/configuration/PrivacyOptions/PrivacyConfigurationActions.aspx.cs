/*
 * Code-behind for the privacy configuration actions page: it checks for the Administrator
 * permission, then fills ScanServers.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using CF = LS.CF;
using LS.Enums;
using LS.Models;

public partial class configuration_PrivacyOptions_PrivacyConfigurationActions : NoViewStatePage
{
    public List<ScanServer> ScanServers;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.Administrator);

        // The list is filled by ref, only once the Administrator check above has returned.
        CF.PrivacyOptions.LoadActions(ref ScanServers);
    }
}
