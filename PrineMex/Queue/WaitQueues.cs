/*
 * Pairs the computer and IP wait queue interfaces with PriorityQueue subclasses, each built with
 * the base argument 2.
 */
using PrineMex.Domain.Scanning;
using PrineMex.Utilities.Collections;

namespace PrineMex.Queue
{
    /// <summary>Computers waiting to be scanned.</summary>
    public interface IComputerWaitQueue : IPriorityQueue<ScanningAsset>
    {
    }

    /// <summary>IP addresses waiting to be scanned.</summary>
    public interface IIpWaitQueue : IPriorityQueue<IpAddressToScan>
    {
    }

    public class ComputerWaitQueue : PriorityQueue<ScanningAsset>, IComputerWaitQueue
    {
        public ComputerWaitQueue() : base(2) { }
    }

    public class IpWaitQueue : PriorityQueue<IpAddressToScan>, IIpWaitQueue
    {
        public IpWaitQueue() : base(2) { }
    }
}
