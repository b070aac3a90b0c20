/*
 * Page code-behind with an empty load handler that only exposes the cached license.
 */
using System;
using Newtonsoft.Json;
using LS.Enums;
using System.Web.UI;
using LS;
using LS.Controllers;

public partial class Scanning_OidExplorer_Default : LS.NoViewStatePage
{
    /// <summary>
    /// Set when the page instance is constructed; a cached value of another type would throw here.
    /// </summary>
    public License License = (License)CacheController.GetFromCache(CacheItem.License);

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
