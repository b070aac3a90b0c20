/*
 * Gathers every scanning credential with the targets it is mapped to. It also counts those
 * mappings in total and reads the network discovery migration flag, handing all of it back through
 * the ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models;

namespace LS.CF
{
    /// <summary>Loads the scanning credentials and where each is used.</summary>
    public static class CredentialsMappings
    {
        /// <summary>Fills the number of mappings and the credentials by name, and the migration flag.</summary>
        public static void Load(object sender, EventArgs e, ref Tuple<int, Dictionary<string, CredentialMapping>> credentialMappings, ref bool migrateToNetworkDiscovery)
        {
            var mappings = new Dictionary<string, CredentialMapping>();
            int count = 0;
            // The LEFT JOIN yields one row per credential and target, plus one row with a NULL
            // Target for a credential that has no mapping. The ORDER BY keeps each name's rows
            // together.
            foreach (DataRow row in DB.ExecuteDataset("SELECT c.CredName, c.CredType, c.Username, m.Target FROM tsysCredentials c " +
                "LEFT JOIN tsysCredentialMappings m ON m.CredID = c.CredID ORDER BY c.CredName, m.Target").Rows)
            {
                var name = (string)row["CredName"];
                // Only the first row of a name creates the mapping, so its type and username come
                // from that row.
                if (!mappings.TryGetValue(name, out var mapping))
                    mappings[name] = mapping = new CredentialMapping { Name = name, Type = row["CredType"] as string, Username = row["Username"] as string };
                // A NULL Target arrives as DBNull, fails the string test and adds nothing. For
                // example, A with two targets and B with none gives a count of 2 and two entries.
                if (row["Target"] is string target)
                {
                    mapping.Targets.Add(target);
                    count++;
                }
            }
            credentialMappings = Tuple.Create(count, mappings);
            migrateToNetworkDiscovery = Product.MigrateToNetworkDiscovery();
        }
    }
}
