/*
 * Checks the asset-groups permission, disables caching, then loads the view model that the page
 * renders.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS.Models.ViewModels;

public partial class configuration_Asset_Groups_Default : LS.NoViewStatePage
{
    protected void Page_Load(object sender, System.EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Configuration_AssetGroups);
        // Together these headers keep browsers from showing a stale cached copy of the list.
        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "no-cache");
        Response.Expires = -1;

        ViewModel = LS.CF.AssetGroups.Load();
    }

    public AssetGroupsViewModel ViewModel;
}
