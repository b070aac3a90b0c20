namespace PrineMex.Domain.Scanning
{
    /// <summary>An IP address waiting in the IP wait queue.</summary>
    public class IpAddressToScan
    {
    }
}
