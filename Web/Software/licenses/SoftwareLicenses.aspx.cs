/*
 * Checks the current user against the software-licenses permission on each load, then fills the
 * public license table.
 */
using System;
using System.Data;
using LS;
using LS.Enums;
using LS.CF;

public partial class Software_licenses_SoftwareLicenses : LS.NoViewStatePage
{
    public DataTable TblLicenses;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.WebSoftwareLicenses);
        // Passed by ref so the loader can assign the field itself.
        LicenseTracking.LoadSoftwareLicences(ref TblLicenses);
    }
}
