/*
 * Wraps a User together with the request's IP address, reading domain and name from the wrapped
 * user each time. WebRoles tests each Permission value with the user's IsInRole and keeps the ones
 * granted. GetPermissionDescription gives each permission's label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LS.Enums;

namespace LS.Models
{
    /// <summary>A user logged on to the console, as User.Current() saw them last.</summary>
    public class WebUser
    {
        private readonly User user;

        public WebUser(User user, string ip)
        {
            this.user = user;
            IP = ip;
        }

        /// <summary>No Windows login reaches the console, so no groups are known.</summary>
        public IEnumerable<string> WindowsGroups => new string[0];
        public string UserDomain => user.Domain;
        public string UserName => user.Name;
        /// <summary>
        /// The display name is the same as the user name.
        /// </summary>
        public string Displayname => user.Name;
        public string IP { get; }

        /// <summary>The permissions the user has now.</summary>
        public IEnumerable<Permission> WebRoles => Enum.GetValues(typeof(Permission)).Cast<Permission>().Where(user.IsInRole).ToList();

        public static string GetPermissionDescription(Permission permission)
        {
            switch (permission)
            {
                case Permission.Administrator: return "Administrator";
                case Permission.EditConfiguration: return "Edit configuration";
                case Permission.AccessAdvancedConfiguration: return "Access advanced configuration";
                case Permission.WebSoftwareLicenses: return "Software licenses";
                case Permission.Configuration_AssetGroups: return "Configure asset groups";
                case Permission.Packages: return "Deployment packages";
                case Permission.CONFIGURE_DEPLOYMENT: return "Configure deployment";
                case Permission.MANAGE_CF_PACKAGE_SHARES: return "Manage package shares";
                // A Permission without a case here shows its enum name as it stands.
                default: return permission.ToString();
            }
        }
    }
}
