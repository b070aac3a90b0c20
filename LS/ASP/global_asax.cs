/*
 * Fills application state at start, stores each new session's licence status, and removes the
 * session's entry from the shared sessions dictionary when the session ends.
 */
using System;
using System.Web;
using LS;
using LS.Controllers;
using LS.Enums;

namespace ASP
{
    /// <summary>The console's application class; Web/Global.asax inherits it.</summary>
    public class global_asax : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Application["IsSqlServer"] = true;
            Application["connectionstring"] = DB.ConnectionString;
            Application["CredentialEncryption"] = new CredentialEncryption();
            // Shared by all requests; readers and writers lock the dictionary itself, as
            // Session_End and the website access page do.
            Application["sessions"] = new System.Collections.Generic.Dictionary<string, LS.Models.WebUser>();
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            Session["hdlicensestatus"] = ((License)CacheController.GetFromCache(CacheItem.License)).Status;
        }

        protected void Session_End(object sender, EventArgs e)
        {
            var sessions = (System.Collections.Generic.Dictionary<string, LS.Models.WebUser>)Application["sessions"];
            // Remove returns false on an absent key, so a session that was never listed ends
            // without error.
            lock (sessions) sessions.Remove(Session.SessionID);
        }
    }
}
