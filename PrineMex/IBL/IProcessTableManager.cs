using System.Collections.Concurrent;

namespace PrineMex.IBL
{
    public interface IProcessTableManager
    {
        /// <summary>The scans in progress: scan reference -> (target, IP address).</summary>
        ConcurrentDictionary<string, (string, string)> ProcessTable { get; }
    }
}
