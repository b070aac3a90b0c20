using System.Data;

namespace LS.CF
{
    public static class LicenseTracking
    {
        /// <summary>
        /// The software licences with their seats, the assets found with the software installed,
        /// and whether those fit the seats (Compliant).
        /// </summary>
        public static void LoadSoftwareLicences(ref DataTable tblLicenses)
        {
            tblLicenses = DB.ExecuteDataset("SELECT l.LicenseID, l.LicenseName, s.softwareName, l.Seats, " +
                "(SELECT COUNT(DISTINCT AssetID) FROM tblSoftware WHERE SoftID = l.SoftID) AS Installations " +
                "FROM tblLicenses l LEFT JOIN tblSoftwareUni s ON s.SoftID = l.SoftID ORDER BY l.LicenseName");
            tblLicenses.Columns.Add("Compliant", typeof(bool));
            foreach (DataRow row in tblLicenses.Rows)
                row["Compliant"] = (int)row["Installations"] <= (int)row["Seats"];
        }
    }
}
