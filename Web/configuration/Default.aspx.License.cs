using LS;
using LS.Controllers;
using LS.Enums;

public partial class Configuration_Default
{
    public License license = (License)CacheController.GetFromCache(CacheItem.License);

    /// <summary>Set by the session's start from the stored licence.</summary>
    public LicenseStatus LicenseStatus => (LicenseStatus)Session["hdlicensestatus"];
}
