/*
 * Creates one ResourceManager for the embedded ResourceValues resources on first use and reuses it
 * afterwards.
 */
using System.Resources;

namespace PrineMex.Resources
{
    /// <summary>The service's resources (ResourceValues.resx).</summary>
    internal static class ResourceValues
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("PrineMex.Resources.ResourceValues", typeof(ResourceValues).Assembly));
    }
}
