/*
 * Supplies data and helpers for a custom scanning page. Two static properties query the
 * file-scanning and registry tables, shortening long columns for display. Instance properties read
 * the request's "type" parameter and ask Product about migration. Every get runs a fresh query.
 */
using System;
using System.Data;
using System.Management;
using System.Xml.XPath;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using LS;
using Enums = LS.Enums;
using System.Web.Hosting;

public partial class Scanning_CustomScanning_Default : Page
{
    public static DataTable TsysCustomFileScanning
    {
        get
        {
            // T-SQL SUBSTRING starting at 0 returns only 59 characters, so long paths show as 59
            // characters plus '...'.
            DataTable dt = LS.MSSQL.GetDataTable("Select (case when len(FilePath)>60 then substring(FilePath,0,60) + '...' else FilePath END) as Searchfile, " +
                "Enabled, FilePath, Id from Tsys_custom_filescanning");

            dt.Columns.Add("decodedname");
            foreach (DataRow row in dt.Rows)
            {
                // FilePath must not be DBNull, as the string casts below would throw.
                row["decodedname"] = row["FilePath"];
                // Each placeholder becomes a lone '%', e.g. "%windir%\notepad.exe" turns into
                // "%\notepad.exe".
                row["decodedname"] = ((string)row["decodedname"]).Replace("%windir%", "%");
                row["decodedname"] = ((string)row["decodedname"]).Replace("%programfiles%", "%");
                row["decodedname"] = ((string)row["decodedname"]).Replace("%programfiles(x86)%", "%");
            }
            return dt;
        }
    }

    public static DataTable TsysRegistry
    {
        get
        {
            return LS.MSSQL.GetDataTable("Select (case when len(Rootkey)>25 then substring(Rootkey,0,25) + '...' else Rootkey END) as Rootkey2, " +
                "(case when len(RegPath)>30 then substring(RegPath,0,30) + '...' else RegPath END) as RegPath2, " +
                "(case when len(Regvalue)>15 then substring(Regvalue,0,15) + '...' else Regvalue END) as Regvalue2, * from Tsys_registry");
        }
    }

    public static string ConvertChecked(string check)
    {
        // Only the exact string "0" gives an empty attribute; null, "1" or "false" all render
        // checked.
        return "0".Equals(check) ? "" : "checked='checked'";
    }

    public Enums.CustomScanningType Type
    {
        get
        {
            if (string.IsNullOrEmpty(Request["type"]))
            {
                return Enums.CustomScanningType.Windows;
            }
            var requestType = Request["type"];
            // The match is case-sensitive, so "linux" or any unknown value falls back to Windows.
            if (requestType == Enums.CustomScanningType.Linux.ToString())
            {
                return Enums.CustomScanningType.Linux;
            }
            return Enums.CustomScanningType.Windows;
        }
    }

    public bool MigrateToNetworkDiscovery
    {
        get
        {
            return Product.MigrateToNetworkDiscovery();
        }
    }
}
