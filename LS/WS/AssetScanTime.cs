using System;
using System.Web;
using LS.Models.ViewModels;

namespace LS.WS
{
    public static class AssetScanTime
    {
        /// <summary>
        /// The asset of the query's AssetID and its scan time per section, as the scanning service
        /// writes them into tsysAssetScanTimes.
        /// </summary>
        public static AssetScanTimeViewModel Load()
        {
            int.TryParse(HttpContext.Current.Request["AssetID"], out var assetId);
            return new AssetScanTimeViewModel
            {
                AssetName = DB.ExecuteScalar("SELECT AssetName FROM tblAssets WHERE AssetID = @assetId", new { assetId }) as string,
                ScanTimes = DB.ExecuteDataset("SELECT Section, ScanTime FROM tsysAssetScanTimes WHERE AssetID = @assetId ORDER BY Section", new { assetId }),
                DateTimeFormat = User.Current().DateTimeFormat
            };
        }
    }
}
