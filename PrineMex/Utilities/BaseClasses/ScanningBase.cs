using System;
using System.Data;
using PrineMex.Domain.Scanning;
using PrineMex.Interfaces;
using PrineMex.Logging;

namespace PrineMex.Utilities.BaseClasses
{
    public class ScanningBase : IScanningBase
    {
        /// <summary>Logs the error; the scan of the other sections goes on.</summary>
        public void HandleConnectionError(Exception ex, ScanningAsset asset, string section, IDbConnection sqlcon) =>
            Logger.Info(ex, asset.AssetName + ": " + section + " scan failed");
    }
}
