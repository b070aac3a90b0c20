/*
 * On each load, AssetRadarServerConfig.LoadServers receives the public Servers list and Licence
 * field by reference so it can set them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using LS;
using LS.CF;
using LS.Models.AssetRadar;


public partial class Scanning_AssetRadar_Servers : LS.NoViewStatePage
{
	new public License Licence;
	/// <summary>
	/// Starts as an empty list, so it is not null before Page_Load runs.
	/// </summary>
	public List<AssetRadarServer> Servers = new List<AssetRadarServer>();
	
	protected void Page_Load(object sender, EventArgs e)
    {
		AssetRadarServerConfig.LoadServers(ref Servers, ref Licence);
    }
}
