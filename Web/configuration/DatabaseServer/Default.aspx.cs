/*
 * Loads database server details into public fields once the user holds both configuration
 * permissions, sending no-cache headers so results are always fresh. On SQL Server it also reads
 * the version, server name, space usage and log-shrink setting. It then reads the schema version
 * and asset count on every engine, and finally flags whether the connection string uses a default
 * password.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;

public partial class Configuration_DatabaseServer_Default : LS.NoViewStatePage
{
    public DataTable Dsname;
    public DataTable Dsspace;
    public DataTable Dssql;
    public Dictionary<String, Int64> Size;
    public int Schemaversion;
    public int TotalAssets;
    public bool DefaultPassword;
    public bool ShrinkLog;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Each check redirects independently, so a user must hold both permissions.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.EditConfiguration);
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.AccessAdvancedConfiguration);

        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "no-cache");
        Response.Expires = -1;

        if ((bool)HttpContext.Current.Application["IsSqlServer"])
        {
            Dssql = LS.DB.ExecuteDataset("select @@version as theversion");
            Dsname = LS.DB.ExecuteDataset("select SERVERPROPERTY('ServerName') as name");
            Dsspace = LS.DB.ExecuteDataset("execute sp_spaceused");
            
            // The stored flag is inverted, so a false DoNotShrinkLogFiles sets ShrinkLog true.
            ShrinkLog = !(bool)LS.DB.ExecuteScalar("SELECT DoNotShrinkLogFiles FROM tsysConfig");
        }

        Schemaversion = (int)LS.DB.ExecuteScalar("SELECT Schemaversion FROM Tsysconfig");
        TotalAssets = (int) LS.DB.ExecuteScalar("SELECT Count(AssetID) FROM tblAssets");

		if ((bool)HttpContext.Current.Application["IsSqlServer"])
		{
		    // Any parsing failure is swallowed, leaving DefaultPassword false.
		    try
		    {
		        var connectionstring = new SqlConnectionStringBuilder(HttpContext.Current.Application["connectionstring"].ToString());
		        // String equality is case-sensitive, so both capitalisations are tested.
		        if (connectionstring.Password == "mysecretpassword0*" || connectionstring.Password == "Mysecretpassword0*")
		        {
		            DefaultPassword = true;
		        }
		    }
		    catch
		    {
		    }
		}
    }
}
