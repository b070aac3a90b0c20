/*
 * Holds the scans in progress in one concurrent dictionary that is created with the manager and
 * never replaced.
 */
using System.Collections.Concurrent;
using PrineMex.IBL;

namespace PrineMex.BL
{
    public class ProcessTableManager : IProcessTableManager
    {
        public ConcurrentDictionary<string, (string, string)> ProcessTable { get; } = new ConcurrentDictionary<string, (string, string)>();
    }
}
