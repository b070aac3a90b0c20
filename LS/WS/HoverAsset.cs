using System;
using System.Web;
using LS.Models.ViewModels;

namespace LS.WS
{
    public static class HoverAsset
    {
        /// <summary>The asset of the query's AssetID for its popup.</summary>
        public static HoverAssetViewModel Load()
        {
            int.TryParse(HttpContext.Current.Request["AssetID"], out var assetId);
            var model = new HoverAssetViewModel();
            var rows = DB.ExecuteDataset("SELECT a.AssetName, a.Assettype, t.AssetTypename, a.IPAddress, a.Mac, a.Domain, a.Lastseen " +
                "FROM tblAssets a LEFT JOIN tsysAssetTypes t ON t.AssetType = a.Assettype WHERE a.AssetID = @assetId", new { assetId }).Rows;
            if (rows.Count == 0) return model;
            var row = rows[0];
            model.AssetName = (string)row["AssetName"];
            model.AssetType = row["AssetTypename"] as string ?? row["Assettype"].ToString();
            model.IPAddress = row["IPAddress"] as string;
            model.Mac = row["Mac"] as string;
            model.Domain = row["Domain"] as string;
            model.LastSeen = row["Lastseen"] is DateTime lastSeen ? lastSeen.ToString(User.Current().DateTimeFormat) : "";
            return model;
        }
    }
}
