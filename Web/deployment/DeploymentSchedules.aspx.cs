/*
 * Code-behind that checks the Packages permission on load and exposes the cached license as a
 * public field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using Enums = LS.Enums;
using Controllers = LS.Controllers;



public partial class deployment_DeploymentSchedules : LS.NoViewStatePage
{
    /// <summary>
    /// A null cache entry stays null, and any other non-License object makes this cast throw.
    /// </summary>
    public License license = (License)Controllers.CacheController.GetFromCache(Enums.CacheItem.License);
    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Enums.Permission.Packages);
    }
}
