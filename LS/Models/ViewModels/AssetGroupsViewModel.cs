using System.Data;

namespace LS.Models.ViewModels
{
    /// <summary>The asset groups overview: each group with the number of assets in it.</summary>
    public class AssetGroupsViewModel
    {
        /// <summary>AssetGroupID, AssetGroup, Assets.</summary>
        public DataTable Groups;
    }
}
