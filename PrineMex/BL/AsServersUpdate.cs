namespace PrineMex.BL
{
    /// <summary>Whether this server is busy applying a change asked for in tsysASServers.</summary>
    public static class AsServersUpdate
    {
        public static bool Updating { get; private set; }

        public static void AsServersUpdateLogicEnabled() => Updating = true;

        public static void AsServersUpdateLogicDisabled() => Updating = false;
    }
}
