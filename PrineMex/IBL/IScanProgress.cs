/*
 * Tracks scans in progress: a new scan gets a string reference, which later updates and deletes
 * take with the target.
 */
using System.Collections.Generic;
using PrineMex.Domain;

namespace PrineMex.IBL
{
    public interface IScanProgress
    {
        List<string> IpProcessList { get; }
        string NewScan(string target, bool priority, ScanProgressType scanType, string ipAddress);
        void UpdateScan(string target, string scanReference, ScanProgressType scanType);
        void DeleteScan(string scanReference, string target);
        void ProcessScanQueue(out bool interrupted);
    }
}
