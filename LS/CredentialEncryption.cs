using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace LS
{
    /// <summary>The site's key for stored credentials (appSettings CredentialEncryptionKey), known by its hash.</summary>
    public class CredentialEncryption
    {
        public readonly string credentialEncryptionHash;

        public CredentialEncryption()
        {
            using (var sha = SHA256.Create())
                credentialEncryptionHash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["CredentialEncryptionKey"] ?? ""))).Replace("-", "");
        }
    }
}
