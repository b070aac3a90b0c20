/*
 * Builds the asset groups view model: every group with its count of linked assets, sorted by group
 * name.
 */
using LS.Models.ViewModels;

namespace LS.CF
{
    public static class AssetGroups
    {
        public static AssetGroupsViewModel Load() => new AssetGroupsViewModel
        {
            Groups = DB.ExecuteDataset(
                "SELECT g.AssetGroupID, g.AssetGroup, COUNT(l.AssetID) AS Assets FROM tblAssetGroups g " +
                "LEFT JOIN tblAssetGroupLink l ON l.AssetGroupID = g.AssetGroupID " +
                "GROUP BY g.AssetGroupID, g.AssetGroup ORDER BY g.AssetGroup")
        };
    }
}
