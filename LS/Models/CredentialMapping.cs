using System.Collections.Generic;

namespace LS.Models
{
    /// <summary>A scanning credential and the targets (IP ranges, domains) it is mapped to.</summary>
    public class CredentialMapping
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Username { get; set; }
        public List<string> Targets { get; } = new List<string>();
    }
}
