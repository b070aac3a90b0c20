/*
 * After the asset-groups permission check, this calls Assetgroupjson.Load. On a first request with
 * action=addassets, it also fills Assettypes from Addassets.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LS.CF;
using LS.Enums;

public partial class configuration_Assetgroups_AssetgroupsJson : LS.NoViewStatePage
{
    protected System.Web.UI.HtmlControls.HtmlInputHidden addingassets;
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.Configuration_AssetGroups);

        // The IsPostBack test skips form posts, so Assettypes is left unset on them.
        if (Request["action"] == "addassets" && !IsPostBack) {
            Assettypes = LS.CF.Assetgroupjson.Addassets();
        }

        LS.CF.Assetgroupjson.Load();
    }

    public DataTable Assettypes;
}
