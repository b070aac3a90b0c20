/*
 * Lets one switch object stand for active, ADSI schedule or performance counter scanning. It keeps
 * a flag, and each change logs the name given when the switch was made.
 */
using PrineMex.IBL;
using PrineMex.Logging;

namespace PrineMex.BL
{
    /// <summary>A kind of scanning that can be interrupted and continued.</summary>
    public class ScanningSwitch : IActiveScanning, IAdsiScheduleScanning, IPerformanceCounterScanning
    {
        private readonly string _name;

        public ScanningSwitch(string name) => _name = name;

        public bool Interrupted { get; private set; }

        public void Interrupt()
        {
            Interrupted = true;
            Logger.Info(_name + " interrupted");
        }

        public void Continue()
        {
            Interrupted = false;
            Logger.Info(_name + " continued");
        }
    }
}
