/*
 * Code-behind page whose load event passes both public fields by reference to
 * LS.CF.CredentialsMappings.Load, so that call can set them.
 */
using System;
using System.Collections.Generic;
using LS.Models;

public partial class Scanning_Credentials_CredentialsMappings : LS.NoViewStatePage
{
    public Tuple<int, Dictionary<string, CredentialMapping>> CredentialMappings;
    /// <summary>
    /// Stays false unless the load call assigns it.
    /// </summary>
    public bool MigrateToNetworkDiscovery = false;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.CF.CredentialsMappings.Load(sender, e, ref this.CredentialMappings, ref this.MigrateToNetworkDiscovery);
    }
}
