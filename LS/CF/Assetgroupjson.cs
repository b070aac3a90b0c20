using System.Data;
using System.Web;
using Newtonsoft.Json;

namespace LS.CF
{
    /// <summary>The actions of configuration/Assetgroups/AssetgroupsJson.aspx.</summary>
    public static class Assetgroupjson
    {
        /// <summary>The asset types to choose from when adding assets to a group.</summary>
        public static DataTable Addassets() => DB.ExecuteDataset("SELECT AssetType, AssetTypename FROM tsysAssetTypes ORDER BY AssetTypename");

        /// <summary>
        /// With the add-assets form posted (addingassets, with groupid and assettype), links the
        /// assets of that type to the group and answers the number linked; on a request without
        /// an action it answers the groups as JSON. The add-assets form itself is the page's.
        /// </summary>
        public static void Load()
        {
            var request = HttpContext.Current.Request;
            var response = HttpContext.Current.Response;
            if (request.Form["addingassets"] != null)
            {
                int.TryParse(request["groupid"], out int group);
                int.TryParse(request.Form["assettype"], out int type);
                if (DB.ExecuteScalar("SELECT AssetGroupID FROM tblAssetGroups WHERE AssetGroupID = @group", new { group }) == null)
                {
                    response.Write(General.ActionAnswer("Asset group not found.", new object[0]));
                    return;
                }
                int added = DB.ExecuteNonQuery(
                    "INSERT INTO tblAssetGroupLink (AssetID, AssetGroupID) SELECT AssetID, @group FROM tblAssets " +
                    "WHERE Assettype = @type AND AssetID NOT IN (SELECT AssetID FROM tblAssetGroupLink WHERE AssetGroupID = @group)",
                    new { group, type });
                response.Write(General.ActionAnswer("", new[] { new[] { group, added } }));
            }
            else if (request["action"] != "addassets")
                response.Write(JsonConvert.SerializeObject(DB.ExecuteDataset("SELECT AssetGroupID, AssetGroup FROM tblAssetGroups ORDER BY AssetGroup")));
        }
    }
}
