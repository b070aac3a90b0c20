using System.Data;

namespace LS.Models.ViewModels.Oid
{
    public class OidTargetsViewModel
    {
        /// <summary>The custom OIDs, one row for each of their targets (Target null when an OID has none).</summary>
        public DataTable Targets { get; set; }
    }
}
