using System;
using System.Security.Cryptography;
using System.Text;

namespace Welvatro.WebAccess
{
    /// <summary>
    /// The one-way form in which passwords are stored in UserLicense.UserPassword and compared.
    /// </summary>
    class PassEncryption
    {
        /// <summary>
        /// The hexadecimal SHA-256 of the password's UTF-8 bytes: the same password always gives the
        /// same text.
        /// </summary>
        internal String EncryptPass(String password)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                return BitConverter.ToString(sha256.ComputeHash(Encoding.UTF8.GetBytes(password ?? String.Empty))).Replace("-", String.Empty);
            }
        }
    }
}
