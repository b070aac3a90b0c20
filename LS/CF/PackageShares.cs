using System.Data;
using System.Web;

namespace LS.CF
{
    /// <summary>The data of the package shares page.</summary>
    public static class PackageShares
    {
        /// <summary>
        /// The IP range locations with their shares, the default package share, the deployment
        /// settings, whether a location's password was stored under another key than the site's,
        /// and whether the scanning is migrating to network discovery.
        /// </summary>
        public static void Load(ref DataTable iprangeLocations, ref DataRow packageShare, ref DataRow settings, ref bool hasherror, ref bool migrateToNetworkDiscovery)
        {
            var keyHash = ((CredentialEncryption)HttpContext.Current.Application["CredentialEncryption"]).credentialEncryptionHash;
            iprangeLocations = DB.ExecuteDataset("SELECT LocationID, IPLocation, StartIP AS Realstart, EndIP AS Realend, PackageShare, ShareUsername, SharePassword FROM tsysIPLocations ORDER BY IPLocation");
            packageShare = DB.ExecuteDataset("SELECT DefaultPackageShare, DefaultShareUsername, DefaultSharePassword, DefaultShareKeyHash FROM tsysPackageShares").Rows[0];
            settings = DB.ExecuteDataset("SELECT DeploymentRunMode FROM tsysConfig").Rows[0];
            hasherror = (int)DB.ExecuteScalar("SELECT COUNT(*) FROM tsysIPLocations WHERE ISNULL(SharePassword, '') <> '' AND ISNULL(ShareKeyHash, '') <> @keyHash", new { keyHash }) > 0;
            migrateToNetworkDiscovery = Product.MigrateToNetworkDiscovery();
        }
    }
}
