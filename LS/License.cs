using System;
using System.Data;
using LS.Enums;

namespace Model
{
    public class LicenseModel
    {
        /// <summary>The help desk agents that are active.</summary>
        public int AmountOfActiveAgents() => (int)LS.DB.ExecuteScalar("SELECT COUNT(*) FROM htblagents WHERE active = 1");
    }
}

namespace LS
{
    /// <summary>
    /// The licence stored in the database (tsysLicenses). This program makes no licence: with
    /// none stored, the console is unlicensed.
    /// </summary>
    public class License : Model.LicenseModel
    {
        public DateTime Validto { get; private set; } = DateTime.MinValue;
        public string GraceDaysLeft { get; set; } = "0";
        public bool AgentTrial { get; private set; }
        public DateTime AgentTrialValidTo { get; private set; } = DateTime.MinValue;

        public LicenseStatus Status =>
            Validto == DateTime.MinValue ? LicenseStatus.Unlicensed : Validto < DateTime.Now ? LicenseStatus.Expired : LicenseStatus.Valid;

        public static License Load()
        {
            var license = new License();
            var validto = DB.ExecuteScalar("SELECT MAX(Validto) FROM tsysLicenses");
            if (validto != null && validto != DBNull.Value) license.Validto = Convert.ToDateTime(validto);
            return license;
        }

        /// <summary>The services of the licence, with their amounts and end dates.</summary>
        public DataTable ListServices() => DB.ExecuteDataset("SELECT ServiceName, Amount, Validto FROM tsysLicenses ORDER BY ServiceName");

        public static DataTable GetLicenseTable(int licenseType) =>
            DB.ExecuteDataset("SELECT ServiceName, Amount, Validto FROM tsysLicenses WHERE LicenseType = @licenseType", new { licenseType });
    }
}
