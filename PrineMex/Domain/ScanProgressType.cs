namespace PrineMex.Domain
{
    /// <summary>The kind of scan, as stored in tsysCurrentScans.ScanType.</summary>
    public enum ScanProgressType
    {
        ScanIp = 1,
        WMIPriority = 2
    }
}
