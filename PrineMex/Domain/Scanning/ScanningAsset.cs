/*
 * Loads an asset row by name and records per-section scan times for it, all through IDB on a
 * connection the caller supplies. Whether a section may be scanned depends only on the shared Sync
 * lock, which is held while the scan queue is cleared.
 */
using System;
using System.Data;
using PrineMex.BL;
using PrineMex.Interfaces;

namespace PrineMex.Domain.Scanning
{
    /// <summary>An asset of tblAssets being scanned.</summary>
    public class ScanningAsset
    {
        public int AssetID { get; set; }
        public string AssetName { get; set; }
        public string IPAddress { get; set; }
        public string Mac { get; set; }

        /// <summary>The asset of that name, or null when tblAssets has none.</summary>
        public static ScanningAsset Load(IDB db, IDbConnection con, string assetName)
        {
            // When names repeat, only the first row read is used, and the query sets no order.
            using (var command = db.NewDbCommand("SELECT AssetID, AssetName, IPAddress, Mac FROM tblAssets WHERE AssetName = @name", con))
            {
                db.AddParameterWithValue(command, "@name", assetName);
                using (var reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return null;
                    // Null columns become empty strings, since DBNull converts to an empty string.
                    return new ScanningAsset
                    {
                        AssetID = Convert.ToInt32(reader["AssetID"]),
                        AssetName = reader["AssetName"].ToString(),
                        IPAddress = reader["IPAddress"].ToString(),
                        Mac = reader["Mac"].ToString()
                    };
                }
            }
        }

        /// <summary>A section may be scanned unless the scan queue is being cleared.</summary>
        public bool OkToScan(string section) => !Sync.IsLocked;

        /// <summary>Stores when the section was last scanned (tsysAssetScanTimes).</summary>
        public void UpdateLastScan(string section, DateTime scanTime, IDbConnection con, IDB db)
        {
            // Updates first and inserts only when no row changed, keeping one row per asset and
            // section. The first scan of a section updates 0 rows and inserts; later scans update
            // that row.
            if (db.ExecuteNonQuery(con, "UPDATE tsysAssetScanTimes SET ScanTime = @time WHERE AssetID = @id AND Section = @section",
                    db.NewDBParameter("@time", scanTime), db.NewDBParameter("@id", AssetID), db.NewDBParameter("@section", section)) == 0)
                db.ExecuteNonQuery(con, "INSERT INTO tsysAssetScanTimes (AssetID, Section, ScanTime) VALUES (@id, @section, @time)",
                    db.NewDBParameter("@id", AssetID), db.NewDBParameter("@section", section), db.NewDBParameter("@time", scanTime));
        }
    }
}
