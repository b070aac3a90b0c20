namespace PrineMex.IBL
{
    /// <summary>Active scanning, which can be stopped for a while and resumed.</summary>
    public interface IActiveScanning
    {
        void Interrupt();
        void Continue();
    }

    /// <summary>Scheduled ADSI scanning, which can be stopped for a while and resumed.</summary>
    public interface IAdsiScheduleScanning
    {
        void Interrupt();
        void Continue();
    }

    /// <summary>Performance counter scanning, which can be stopped for a while and resumed.</summary>
    public interface IPerformanceCounterScanning
    {
        void Interrupt();
        void Continue();
    }
}
