using System;
using System.Web;
using LS.Enums;

namespace LS
{
    /// <summary>
    /// The user of a request. There is no Windows login in front of the console, so an
    /// unauthenticated request is the built-in admin, who has every permission while
    /// tsysConfig.adminlogin is on and none while it is off.
    /// </summary>
    public class User
    {
        public string Domain { get; private set; }
        public string Name { get; private set; }
        public bool IsBuiltInAdmin { get; private set; }

        public string DateTimeFormat => "yyyy-MM-dd HH:mm:ss";
        public string DateFormat => "yyyy-MM-dd";
        public bool DarkMode => false;

        /// <summary>A secret of the session, written into the editable configuration tables.</summary>
        public string ConfigTableSecret
        {
            get
            {
                var session = HttpContext.Current.Session;
                if (session["ConfigTableSecret"] == null) session["ConfigTableSecret"] = Guid.NewGuid().ToString("N");
                return (string)session["ConfigTableSecret"];
            }
        }

        public static User Current()
        {
            var identity = HttpContext.Current?.User?.Identity;
            if (identity == null || !identity.IsAuthenticated)
                return Seen(new User { Domain = "..", Name = "Unauthenticated", IsBuiltInAdmin = true });
            var parts = identity.Name.Split('\\');
            return Seen(new User { Domain = parts.Length > 1 ? parts[0] : "", Name = parts[parts.Length - 1] });
        }

        public bool IsInRole(Permission permission) => IsBuiltInAdmin && (bool)DB.ExecuteScalar("SELECT adminlogin FROM tsysConfig");

        public void CheckUserWebsiteAccess()
        {
            if (!IsInRole(Permission.Administrator)) AccessDenied();
        }

        public void CheckRoleRedirect(Permission permission)
        {
            if (!IsInRole(permission)) AccessDenied();
        }

        private static void AccessDenied() => HttpContext.Current.Response.Redirect(General.PathPrefix() + "AccessDenied.aspx");

        /// <summary>Keeps the user of the session among the application's logged-on users (Application["sessions"]).</summary>
        private static User Seen(User user)
        {
            var context = HttpContext.Current;
            if (context?.Session != null && context.Application["sessions"] is System.Collections.Generic.Dictionary<string, Models.WebUser> sessions)
                lock (sessions) sessions[context.Session.SessionID] = new Models.WebUser(user, context.Request.UserHostAddress);
            return user;
        }
    }
}
