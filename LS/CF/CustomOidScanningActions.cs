/*
 * Checks a posted name, OID and target and stores them as a custom OID with one target. It returns
 * a view model whose JSON carries either the error or the added row.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using LS.Models.ViewModels;

namespace LS.CF
{
    /// <summary>Adds a custom OID to scan, with the target it is scanned on, from the posted form.</summary>
    public class CustomOidScanningActions
    {
        public CustomOidScanningActionsViewModel Load(bool isPostBack)
        {
            var model = new CustomOidScanningActionsViewModel { IsPostBack = isPostBack };
            // On a first load nothing is read or written.
            if (!isPostBack) return model;
            var form = HttpContext.Current.Request.Form;
            string name = (form["name"] ?? "").Trim(), oid = (form["oid"] ?? "").Trim(), target = (form["target"] ?? "").Trim();
            // The OID must be dot-separated digits with at least two parts and an optional leading
            // dot. "1.3.6" and ".1.3" pass, while "1" and "1..3" fail.
            if (name == "" || target == "" || !Regex.IsMatch(oid, @"^\.?\d+(\.\d+)+$"))
            {
                model.Error = true;
                model.Emsg = "Fill in a name, a target and a numeric OID such as 1.3.6.1.2.1.1.5.0.";
                return model;
            }
            // SCOPE_IDENTITY returns the new row's id, which the target insert needs, so the two
            // inserts must stay in this order.
            var id = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO tsysCustomOids (Name, Oid, Enabled) VALUES (@name, @oid, 1); SELECT SCOPE_IDENTITY()", new { name, oid }));
            DB.ExecuteNonQuery("INSERT INTO tsysCustomOidTargets (CustomOidID, Target) VALUES (@id, @target)", new { id, target });
            model.AddedRows.Add(new { CustomOidID = id, Name = name, Oid = oid, Enabled = true, Target = target });
            return model;
        }
    }
}
