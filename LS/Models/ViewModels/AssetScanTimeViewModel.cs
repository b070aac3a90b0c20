using System.Data;

namespace LS.Models.ViewModels
{
    /// <summary>One asset and the time each scanning section last scanned it.</summary>
    public class AssetScanTimeViewModel
    {
        /// <summary>Null when there is no such asset.</summary>
        public string AssetName { get; set; }
        /// <summary>Section, ScanTime.</summary>
        public DataTable ScanTimes { get; set; }
        public string DateTimeFormat { get; set; }
    }
}
