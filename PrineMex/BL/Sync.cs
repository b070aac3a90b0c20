using PrineMex.Interfaces;

namespace PrineMex.BL
{
    /// <summary>Keeps scanning from starting while the scan queue is being cleared.</summary>
    public static class Sync
    {
        public static bool IsLocked { get; private set; }

        public static void LockSync(IScanConfig scanConfig, IDB db) => IsLocked = true;

        public static void UnLockSync() => IsLocked = false;
    }
}
