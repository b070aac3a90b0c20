using System.Web.UI;

namespace ASP
{
    /// <summary>The master of the asset pages; Web/asset.master inherits it.</summary>
    public class asset_master : MasterPage
    {
    }
}
