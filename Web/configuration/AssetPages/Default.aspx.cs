using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;

// The session keeps the ConfigTableSecret that the page writes into its tables.
public partial class Configuration_AssetPages_Default : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState
{
    public DataTable Tsysconfig;
    public DataTable DsStates;
    public DataTable Tsysactions;
    public DataTable TsysCustomNames;
    public DataTable CustomFieldTypes;
    public DataTable Tsysassetlinks;
    /// <summary>The icons that an asset action can show: the files of the site's actions folder.</summary>
    public IEnumerable<FileInfo> Iconlist;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.EditConfiguration);

        Tsysconfig = LS.DB.ExecuteDataset("SELECT Actionpath, wolport, Qrcodehostname FROM tsysConfig");
        DsStates = LS.DB.ExecuteDataset("SELECT State, Statename, CloudId FROM tsysStates ORDER BY State");
        Tsysactions = LS.DB.ExecuteDataset("SELECT ActionID, Description, Action, Icon, Sortorder, enabled, confirmation, advanced, ishyperlink FROM tsysactions ORDER BY Sortorder");
        TsysCustomNames = LS.DB.ExecuteDataset("SELECT Customname, Displayname, Info, Type, [Values] FROM tsysCustomNames ORDER BY CustomID");
        CustomFieldTypes = LS.DB.ExecuteDataset("SELECT typeid, typename FROM tsysCustomFieldTypes ORDER BY typeid");
        Tsysassetlinks = LS.DB.ExecuteDataset("SELECT Vendor, Assetlink FROM tsysassetlinks ORDER BY Vendor");
        Iconlist = Icons();
    }

    public static IEnumerable<FileInfo> Icons() => new DirectoryInfo(HttpContext.Current.Server.MapPath("~/actions")).GetFiles();

    /// <summary>The checkbox attribute for a stored flag: checked for true, nothing otherwise.</summary>
    public string ConvertChecked(string value) => value == "True" || value == "1" ? "checked=\"checked\"" : "";
}
