/*
 * Runs the current user's website access check on each load, flags AssetRadar log requests from
 * the "det" value, and loads report amounts.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Scanning_Scanning : System.Web.UI.MasterPage
{
    public bool IsAssetRadar;
    public int[] ReportAmounts;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();

        // AssetRadar verification
        if (!String.IsNullOrEmpty(Request["det"]))
        {
            // Any other "det" value leaves IsAssetRadar false.
            if (Request["det"] == "web50AssetRadarLogForServer" || Request["det"] == "web50AssetRadarLogForAllServers")
            {
                IsAssetRadar = true;
            }
        }

        ReportAmounts = LS.General.GetReportAmounts();
    }
    /// <summary>
    /// Set by a field initializer, so it is computed before Page_Load runs.
    /// </summary>
    public string url = LS.Utils.GetEncodedQueryString();
}
