using System;
using System.Collections.Generic;
using System.Data;

public partial class Configuration_AssetMapping_Default : LS.NoViewStatePage
{
    public DataTable TsysAssetTypes;
    /// <summary>The types that the scanning sets by itself and that cannot be edited: Windows (-1).</summary>
    public List<int> Lockeditems = new List<int> { -1 };
    public bool HasCloudConfiguration;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.EditConfiguration);

        TsysAssetTypes = LS.DB.ExecuteDataset("SELECT AssetType, AssetTypename, AssetTypeIcon10, AssetTypeIcon16, AssetTypeIcon48, CloudId FROM tsysAssetTypes ORDER BY AssetTypename");
        HasCloudConfiguration = (int)LS.DB.ExecuteScalar("SELECT COUNT(*) FROM tsysCloudConfiguration") > 0;
    }
}
