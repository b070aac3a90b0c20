using PrineMex.Database;

namespace PrineMex.BL
{
    /// <summary>The settings the start loaded, for code that has no IScanConfig at hand.</summary>
    public static class ConfigSettings
    {
        public static TsysAsServersCache TsysAsServersCache { get; set; }
    }
}
