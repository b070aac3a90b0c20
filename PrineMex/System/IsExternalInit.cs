namespace System.Runtime.CompilerServices
{
    /// <summary>Needed by records' init accessors on .NET Framework.</summary>
    internal static class IsExternalInit
    {
    }
}
