using System.Collections.Generic;
using PrineMex.Utilities.ELinq;

namespace PrineMex.Helper
{
    /// <summary>
    /// Save Domain ADSI path to Netbios
    /// </summary>
    public static class DomainAdsiToNetbios
    {
        /// <summary>
        /// Keys are compared without regard to case, so paths that differ only in letter case find
        /// the same short name.
        /// </summary>
        private static readonly Dictionary<string, string> _adsiToNetbios =
            new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        private static readonly object _lock = new object();

        /// <summary>
        /// Get Netbios from Domain ADSI path
        /// </summary>
        /// <param name="adsiPath">Domain ADSI path</param>
        /// <returns></returns>
        public static string GetDomainNetBios(string adsiPath)
        {
            // Null or blank paths return null without taking the lock.
            if (string.IsNullOrWhiteSpace(adsiPath))
                return null;

            // Locked because SetDomainAdsiToNetbios can replace the whole contents at the same
            // time.
            lock (_lock)
            {
                return !_adsiToNetbios.ContainsKey(adsiPath) ? null : _adsiToNetbios[adsiPath];
            }
        }

        /// <summary>
        /// Set Domain ADSI path to Netbios dictionary
        /// </summary>
        /// <param name="domainAdsiToNetbios"></param>
        public static void SetDomainAdsiToNetbios(Dictionary<string, string> domainAdsiToNetbios)
        {
            lock (_lock)
            {
                // Clear and refill happen inside one lock, so readers never see a half-loaded map.
                _adsiToNetbios.Clear();
                _adsiToNetbios.AddRange(domainAdsiToNetbios, true);
            }
        }
    }
}
