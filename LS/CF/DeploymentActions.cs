namespace LS.CF
{
    /// <summary>The deployment facts that the deployment pages ask for.</summary>
    public static class DeploymentActions
    {
        /// <summary>True when the default package share is set.</summary>
        public static bool IsShareFilledIn() => DB.ExecuteScalar("SELECT DefaultPackageShare FROM tsysPackageShares") is string share && share != "";
    }
}
