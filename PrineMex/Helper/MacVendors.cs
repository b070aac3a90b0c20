using System;
using System.Collections.Generic;
using PrineMex.Logging;

namespace PrineMex.Helper
{
    /// <summary>
    /// Mac address vendor lookup
    /// </summary>
    public static class MacVendors
    {
        /// <summary>
        /// Loaded once, on first use of the class. If loading fails the map stays empty and every
        /// lookup misses.
        /// </summary>
        private static readonly Dictionary<string, string> _vendors = LoadVendors();

        private static Dictionary<string, string> LoadVendors()
        {
            var result = new Dictionary<string, string>();
            try
            {
                // A missing resource is not an error and leaves the map empty.
                var vendors = Resources.ResourceValues.ResourceManager.GetObject("MacVendors");
                if (vendors != null)
                {
                    var csvTable = vendors.ToString();
                    //Remove header info
                    csvTable = csvTable.Substring(323, csvTable.Length - 323);
                    var rows = csvTable.Split('\n');
                    //Add the vendor of each row
                    UpdateMacVendors(rows, result);
                }
                Logger.Info($"{result.Count} vendor mac's loaded");
            }
            catch (Exception ex)
            {
                Logger.Info(ex, "Error during load mac vendors");
            }
            return result;
        }

        /// <summary>
        /// Keys are the first six characters of each row. When a prefix appears more than once, the
        /// shorter non-empty name wins. An existing blank name is never replaced.
        /// </summary>
        private static void UpdateMacVendors(string[] rows, IDictionary<string, string> vendors)
        {
            foreach (var row in rows)
            {
                // Skips blank rows, continuation rows that start with tabs, and rows whose third
                // character is a dash.
                if (string.IsNullOrWhiteSpace(row) ||
                    row.StartsWith("\t\t\t\t") ||
                    row.Substring(2, 1) == "-")
                    continue;

                // The vendor name is the last tab-separated field, trimmed.
                var newName = row.Split('\t')[row.Split('\t').Length - 1].Trim();
                if (vendors.ContainsKey(row.Substring(0, 6)))
                {
                    // Keeps the stored name when it is blank or shorter than the new one, or when the
                    // new one is blank. Otherwise the new name, which is no longer, replaces it.
                    if (!vendors.TryGetValue(row.Substring(0, 6), out var vendorName) || 
                        (string.IsNullOrWhiteSpace(vendorName) || vendorName.Length < newName.Length || newName.Length == 0))
                        continue;

                    vendors.Remove(row.Substring(0, 6));
                }

                vendors.Add(row.Substring(0, 6), newName);
            }
        }

        /// <summary>
        /// Exact key match on the prefix. The dictionary uses the default comparer, so the lookup
        /// is case-sensitive.
        /// </summary>
        public static bool TryGetValue(string mac, out string vendor) =>
            _vendors.TryGetValue(mac, out vendor);
    }
}
