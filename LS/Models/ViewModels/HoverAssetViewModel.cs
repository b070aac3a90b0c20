namespace LS.Models.ViewModels
{
    /// <summary>The few facts of one asset that its popup shows.</summary>
    public class HoverAssetViewModel
    {
        /// <summary>Null when there is no such asset.</summary>
        public string AssetName { get; set; }
        public string AssetType { get; set; }
        public string IPAddress { get; set; }
        public string Mac { get; set; }
        public string Domain { get; set; }
        public string LastSeen { get; set; }
    }
}
