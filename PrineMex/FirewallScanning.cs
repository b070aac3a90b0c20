using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Ralvorix.Scanning.Extensions;
using PrineMex.Domain;
using PrineMex.Domain.Scanning;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.Data;
using Ralvorix.IScanning.Windows.FirewallScanning;
using PrineMex.Database;
using PrineMex.Helper;
using PrineMex.Interfaces;

namespace PrineMex
{
    /// <summary>
    /// Methods to scan a computer's firewall settings.
    /// </summary>
    public sealed class FirewallScanning : IFirewallScanning
    {
        #region Fields

        private readonly IDB _db;
        private readonly IScanningBase _scanningCore;
        private readonly IDateTimeService _dateTimeService;
        private readonly IFirewallManager _firewallManager;

        #endregion

        #region Constructors

        public FirewallScanning(IDB db, IScanningBase scanningCore, IDateTimeService dateTimeService, IFirewallManager firewallManager)
        {
            _db = db;
            _scanningCore = scanningCore;
            _dateTimeService = dateTimeService;
            _firewallManager = firewallManager;
        }

        #endregion

        #region IFirewallScanning members

        /// <summary>
        /// Scans a computer's firewall settings (Windows only).
        /// </summary>
        /// <param name="myScanningAsset">Asset to scan.</param>
        /// <param name="section">Current section.</param>
        /// <param name="sqlcon">Database connection.</param>
        public void LsFirewallRules(ScanningAsset myScanningAsset, string section, IDbConnection sqlcon)
        {
            if (!myScanningAsset.OkToScan(section))
            {
                return;
            }
            // Taken before the scan starts so the last-scan time marks the start, and the logged
            // duration, on this machine's clock, covers both reading the rules and saving them.
            DateTime scanTime = _dateTimeService.GetDatabaseDateTime();
            DateTime started = DateTime.Now;

            // Any failure while reading or saving goes to the connection error handler, and the
            // last-scan time is still written afterwards.
            try
            {
                // rstOriginal holds the stored rows for this asset. The adapter's select command
                // is kept so the same adapter can write the changes back.
                using (DataTable rstOriginal = new DataTable())
                using(DbDataAdapter adapter = _db.NewDbDataAdapter())
                {
                    adapter.SelectCommand = _db.NewDbCommand("SELECT * FROM tblFirewallRule WHERE AssetID = @AssetId", sqlcon);
                    _db.AddParameterWithValue(adapter.SelectCommand, "@AssetId", myScanningAsset.AssetID);
                    adapter.Fill(rstOriginal);
                    // Clone copies only the schema, so the manager fills a table with the same
                    // columns and no rows.
                    using(DataTable rstNewScan = rstOriginal.Clone())
                    {
                        //Let us get our info from the device
                        _firewallManager.GetFirewallRules(myScanningAsset, rstNewScan);
                        
                        // Must run while the adapter and both tables are still in scope, because
                        // the save goes through this adapter and rstOriginal.
                        HandleFirewallRules(adapter, myScanningAsset, section, rstOriginal, rstNewScan, sqlcon);
                    }
                }

            }
            catch (Exception ex)
            {
                _scanningCore.HandleConnectionError(ex, myScanningAsset, section, sqlcon);
            }
            // Runs whether or not the scan failed, so an asset that keeps failing is not picked up
            // again straight away.
            myScanningAsset.UpdateLastScan(section, scanTime, sqlcon, _db);
            Logger.LogSection(LogSection.LEC_SERV_SECTION_SCANNING_OS_INDIVIDUAL_FIREWALL, LogLevel.LEC_SERV_LEVEL_DEBUG, myScanningAsset, "Firewall scanning has completed in " + DateTime.Now.Subtract(started).TotalSeconds + " seconds");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Handles/sends any queries to the database based on the scanning results.
        /// </summary>
        /// <param name="adapter">Database adapter.</param>
        /// <param name="myScanningAsset">Scanned asset.</param>
        /// <param name="section">Section.</param>
        /// <param name="rstOriginal">Original database values.</param>
        /// <param name="rstNewScan">New scanning results.</param>
        /// <param name="sqlcon">Database connection.</param>
        private void HandleFirewallRules(DbDataAdapter adapter, ScanningAsset myScanningAsset, string section, DataTable rstOriginal, DataTable rstNewScan, IDbConnection sqlcon)
        {
            Logger.LogSection(LogSection.LEC_SERV_SECTION_SCANNING_OS_INDIVIDUAL_FIREWALL, LogLevel.LEC_SERV_LEVEL_DEBUG, myScanningAsset, "Comparing firewall rules to data in db");
            // Rows are matched on AssetId plus KeyName. Applying the differences to rstOriginal is
            // left to CompareDataSets, and the later save writes that table.
            var compareResult = new CompareDataSetsModel
                    {
                        Section = section,
                        RstOriginal = rstOriginal,
                        RstNewScan = rstNewScan,
                        Table = "tblFirewallRule",
                        MyScanningAsset = myScanningAsset,
                        SqlCon = sqlcon,
                        KeyColumns = new List<string>(2) { "AssetId", "KeyName" }
                    }.CompareDataSets();

            Logger.LogSection(LogSection.LEC_SERV_SECTION_SCANNING_OS_INDIVIDUAL_FIREWALL, LogLevel.LEC_SERV_LEVEL_DEBUG, compareResult.ToDebugString("tblFirewallRule"));
            Logger.LogSection(LogSection.LEC_SERV_SECTION_SCANNING_OS_INDIVIDUAL_FIREWALL, LogLevel.LEC_SERV_LEVEL_DEBUG, "Saving firewall rules changes");
            // Saves the changes held in rstOriginal through the adapter that loaded it. rstNewScan
            // itself is never written.
            _db.UpdateDataTable(adapter, section, rstOriginal, sqlcon);
        }

        #endregion
    }
}
