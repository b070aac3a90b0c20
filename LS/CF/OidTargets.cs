using LS.Models.ViewModels.Oid;

namespace LS.CF
{
    /// <summary>Loads the custom OIDs and the targets they are scanned on.</summary>
    public static class OidTargets
    {
        public static OidTargetsViewModel Load() => new OidTargetsViewModel
        {
            Targets = DB.ExecuteDataset("SELECT o.CustomOidID, o.Name, o.Oid, o.Enabled, t.TargetID, t.Target FROM tsysCustomOids o " +
                "LEFT JOIN tsysCustomOidTargets t ON t.CustomOidID = o.CustomOidID ORDER BY o.Name, t.Target")
        };
    }
}
