/*
 * On each load, AssetRadarServerConfig.LoadServer receives the server, licence and migration flag
 * fields by reference so it can set them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using LS;
using LS.CF;
using LS.Models.AssetRadar;


public partial class Scanning_AssetRadar_SingleServer : LS.NoViewStatePage
{
	new public License Licence;
	/// <summary>
	/// Starts as null, so it holds no server before Page_Load runs.
	/// </summary>
	new public AssetRadarServer SingleServer = null;
	new public bool IsMigratingToNetworkDiscovery;
	
	protected void Page_Load(object sender, EventArgs e)
    {

		AssetRadarServerConfig.LoadServer(ref SingleServer, ref Licence, ref IsMigratingToNetworkDiscovery);
    }
}
