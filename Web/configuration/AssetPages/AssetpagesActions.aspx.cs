using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;

/// <summary>
/// The actions of the asset pages configuration: saves a setting, shows and handles the add forms
/// of the states, actions and support links tables and deletes their rows. Answers the console's
/// action-page JSON.
/// </summary>
public partial class Configuration_AssetPages_AssetpagesActions : LS.NoViewStatePage
{
    /// <summary>The add action whose form is shown (a GET of an add action); null when the page answers JSON.</summary>
    public string FormAction;
    public IEnumerable<FileInfo> Iconlist;

    /// <summary>The tsysConfig column that each saved input (by its id on the Default page) stores.</summary>
    private static readonly Dictionary<string, string> SavedColumns = new Dictionary<string, string>
    {
        { "txtactionpath", "Actionpath" }, { "txtwolport", "wolport" }, { "Qrcodehostname", "Qrcodehostname" }
    };

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.EditConfiguration);

        var action = Request["action"] ?? "";
        if (action.StartsWith("add") && Request.HttpMethod == "GET")
        {
            FormAction = action;
            Iconlist = Configuration_AssetPages_Default.Icons();
            return;
        }
        var addedRows = new List<object>();
        string error = "";
        try
        {
            addedRows.Add(Do(action));
        }
        catch (Exception ex) when (ex is ArgumentException || ex is DbException)
        {
            error = ex.Message;
            addedRows.Clear();
        }
        Response.Write(LS.General.ActionAnswer(error, addedRows));
    }

    private static string Required(string value, string name) =>
        string.IsNullOrWhiteSpace(value) ? throw new ArgumentException(name + " is required.") : value.Trim();

    private static int Number(string value, string name) =>
        int.TryParse(value, out var number) ? number : throw new ArgumentException(name + " must be a number.");

    /// <summary>Does the action; returns the values of the row it saved or added.</summary>
    private object[] Do(string action)
    {
        var id = Request["id"];
        switch (action)
        {
            case "save":
                if (id == null || !SavedColumns.TryGetValue(id, out var column)) throw new ArgumentException("Unknown setting.");
                object val = Request["val"] ?? "";
                if (column == "wolport") val = Number((string)val, "The WOL port");
                LS.DB.ExecuteNonQuery("UPDATE tsysConfig SET " + column + " = @val", new { val });
                return new[] { val };
            case "addassetstate":
                var statename = Required(Request.Form["Statename"], "State name");
                // Custom states are numbered above the built-in states 1 to 9.
                var state = Math.Max(10, (int)LS.DB.ExecuteScalar("SELECT ISNULL(MAX(State), 0) + 1 FROM tsysStates"));
                LS.DB.ExecuteNonQuery("INSERT INTO tsysStates (State, Statename) VALUES (@state, @statename)", new { state, statename });
                return new object[] { statename, state };
            case "addassetaction":
                var row = new
                {
                    description = Required(Request.Form["Description"], "Description"),
                    action = Request.Form["Action"] ?? "",
                    icon = Request.Form["Icon"] ?? "",
                    sortorder = Number(Request.Form["Sortorder"], "Sortorder"),
                    enabled = Request.Form["enabled"] != null,
                    confirmation = Request.Form["confirmation"] != null,
                    advanced = Request.Form["advanced"] != null,
                    ishyperlink = Request.Form["ishyperlink"] != null
                };
                var actionId = LS.DB.ExecuteScalar("INSERT INTO tsysactions (Description, Action, Icon, Sortorder, enabled, confirmation, advanced, ishyperlink) " +
                    "VALUES (@description, @action, @icon, @sortorder, @enabled, @confirmation, @advanced, @ishyperlink); SELECT SCOPE_IDENTITY()", row);
                return new object[] { actionId, row.description, row.action, row.icon, row.sortorder, row.enabled, row.confirmation, row.advanced, row.ishyperlink };
            case "addtsysassetlinks":
                var link = new { vendor = Required(Request.Form["Vendor"], "Vendor"), assetlink = Request.Form["Assetlink"] ?? "" };
                LS.DB.ExecuteNonQuery("INSERT INTO tsysassetlinks (Vendor, Assetlink) VALUES (@vendor, @assetlink)", link);
                return new object[] { link.vendor, link.assetlink };
            case "delstates":
                // Only custom states that no cloud state maps can be deleted, as the Default page offers.
                if (LS.DB.ExecuteNonQuery("DELETE FROM tsysStates WHERE State = @id AND State > 9 AND CloudId IS NULL", new { id = Number(id, "id") }) == 0)
                    throw new ArgumentException("This state cannot be deleted.");
                return new object[] { id };
            case "deltsysactions":
                LS.DB.ExecuteNonQuery("DELETE FROM tsysactions WHERE ActionID = @id", new { id = Number(id, "id") });
                return new object[] { id };
            case "deltsysassetlinks":
                LS.DB.ExecuteNonQuery("DELETE FROM tsysassetlinks WHERE Vendor = @id", new { id });
                return new object[] { id };
            default:
                throw new ArgumentException("Unknown action.");
        }
    }
}
