/*
 * Code-behind for a page that checks the Packages permission, then queries the alphabetically
 * first row of tsysPackages and exposes it with the cached license as public fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using Enums = LS.Enums;
using CF = LS.CF;
using Controllers = LS.Controllers;
using CustomControls = LS.CustomControls;

public partial class Deployment_Default : LS.NoViewStatePage
    {
        public DataRow firstPackage;
        public License license = (License)Controllers.CacheController.GetFromCache(Enums.CacheItem.License);
    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Enums.Permission.Packages);
        DataTable packages = DB.ExecuteDataset("SELECT TOP 1 * FROM tsysPackages ORDER BY PackageName");
        // firstPackage stays null when tsysPackages has no rows, so anything reading it must
        // handle that case.
        if (packages.Rows.Count > 0)
            firstPackage = packages.Rows[0];
    }
}
