/*
 * Checks the current user's website access, then loads the page's view model.
 */
using LS.WS;
using System;
using Newtonsoft.Json;
using System.Data.SqlClient;
using LS.Models.ViewModels;
using LS;

public partial class hoverasset : NoViewStatePage
{
    public HoverAssetViewModel ViewModel = new HoverAssetViewModel();
    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckUserWebsiteAccess();
        // Replaces the default instance created by the field initializer.
        ViewModel = HoverAsset.Load();
    }
}
