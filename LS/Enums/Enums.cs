/*
 * Enumerations shared by the console: permissions, cache keys, licence types and states, and kinds
 * of custom scans and info blocks.
 */
namespace LS.Enums
{
    public enum Permission
    {
        Administrator,
        EditConfiguration,
        AccessAdvancedConfiguration,
        WebSoftwareLicenses,
        Configuration_AssetGroups,
        Packages,
        CONFIGURE_DEPLOYMENT,
        MANAGE_CF_PACKAGE_SHARES
    }

    /// <summary>
    /// Its name forms the cache key "LS.License".
    /// </summary>
    public enum CacheItem { License }

    public enum LicenseType { ServiceDesk = 1 }

    /// <summary>Unlicensed: no licence is stored.</summary>
    public enum LicenseStatus { Valid, Expired, Unlicensed }

    public enum CustomScanningType { Windows, Linux }

    public enum InfoBlockType { Static = 0 }
}
