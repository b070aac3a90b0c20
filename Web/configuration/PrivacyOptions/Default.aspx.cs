/*
 * Code-behind for the privacy options page: on load it runs a user access check, then has
 * CF.PrivacyOptions fill the five public fields.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using LS;
using CF = LS.CF;
using LS.Models;

public partial class configuration_PrivacyOptions_Default : NoViewStatePage
{
    public List<ScanServer> ScanServers;
    public string ActiveScanServer;
    public bool AllowsAdvancedMetrics;
    public int AdvancedMetricsCount;
    public DateTime? LastSentDate;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();
        
        // Each field is passed by ref so the loader assigns it in place; the call comes after the
        // access check.
        CF.PrivacyOptions.Load(sender, e, ref ScanServers, ref ActiveScanServer, ref AllowsAdvancedMetrics, ref AdvancedMetricsCount, ref LastSentDate);
    }
}
