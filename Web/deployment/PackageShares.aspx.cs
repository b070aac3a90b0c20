/*
 * Code-behind that checks the Packages permission, then has CF.PackageShares.Load fill the public
 * fields with IP range locations, the package share row, settings and two flags.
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
using CF = LS.CF;

public partial class deployment_PackageShares : LS.NoViewStatePage
{
    public DataTable IprangeLocations;
    public DataRow PackageShare;
    public DataRow Settings;
    public bool hasherror;
    public bool MigrateToNetworkDiscovery;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(LS.Enums.Permission.Packages);
        // The fields are passed by ref so Load can assign them, and any it leaves unset keep their
        // defaults of null or false.
        CF.PackageShares.Load(ref IprangeLocations, ref PackageShare, ref Settings, ref hasherror, ref MigrateToNetworkDiscovery);
    }
}
