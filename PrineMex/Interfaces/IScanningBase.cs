using System;
using System.Data;
using PrineMex.Domain.Scanning;

namespace PrineMex.Interfaces
{
    public interface IScanningBase
    {
        /// <summary>Handles an error met while scanning a section of an asset.</summary>
        void HandleConnectionError(Exception ex, ScanningAsset asset, string section, IDbConnection sqlcon);
    }
}
