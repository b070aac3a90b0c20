/*
 * Page code that fills ViewModel from AssetScanTime.Load in Page_Load and exposes the master page
 * as its typed class.
 */
using System;
using System.Web;
using System.Web.UI;
using LS;
using LS.Models.ViewModels;
using LS.WS;

public partial class Asset_AssetScanTime : NoViewStatePage
{
    /// <summary>
    /// The cast throws InvalidCastException if the page's master is not an asset_master.
    /// </summary>
    public new ASP.asset_master Master => (ASP.asset_master) base.Master;

    public AssetScanTimeViewModel ViewModel { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        ViewModel = AssetScanTime.Load();
    }
}
