/*
 * Ends the visitor's session on page load, discarding its stored state.
 */
using LS;
using LS.WS;
using System;
using System.Data.SqlClient;

public partial class InvalidCertificate : NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Session.Abandon();
    }
}
