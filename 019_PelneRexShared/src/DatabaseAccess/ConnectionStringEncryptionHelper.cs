/*
 * Wraps connection strings in a reversible, versioned encryption. EncryptConnectionString puts a
 * marker prefix in front of the ciphertext from EncryptionHelper.Client. DecryptConnectionString
 * decrypts only strings that carry that prefix and passes plain ones through unchanged. Both log
 * any failure through LoggerHelper and then rethrow it.
 */
using System.ComponentModel;
using PelneRex.Resonance.Web.Shared.Security;
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DatabaseAccess
{
    public static class ConnectionStringEncryptionHelper
    {
        /// <summary>
        /// DecryptConnectionString uses this marker to tell encrypted strings from plain ones; if
        /// it changes, strings stored with the old marker pass through undecrypted.
        /// </summary>
        private const string EncryptionVersionPrefix = "#NORTALIA#";
        private const string EncryptionPassword = "<connection-string-encryption-password>";

        public static string DecryptConnectionString(string connectionString, string password)
        {
            try
            {
                // Null or empty input comes back as is, so an unset setting needs no special
                // handling by callers.
                if (String.IsNullOrEmpty(connectionString)) return connectionString;

                if (connectionString.StartsWith(EncryptionVersionPrefix))
                {
                    // The prefix is stripped before decryption; the password here is the caller's,
                    // while EncryptConnectionString always uses EncryptionPassword.
                    return EncryptionHelper.Client.Decrypt(
                        connectionString.Substring(EncryptionVersionPrefix.Length),
                        password,
                        false);

                }
                
                return connectionString;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // The bare throw rethrows the original exception with its stack trace after it has
                // been logged.
                throw;
            }
        }


        [Localizable(false)]
        public static string EncryptConnectionString(string connectionString)
        {
            try
            {
                string encryptedString = null;
                // Null, empty or whitespace-only input is returned unchanged and without the
                // prefix, whereas the decrypt side checks only for null or empty.
                if (String.IsNullOrWhiteSpace(connectionString))
                {
                    return connectionString;
                }

                Dictionary<string, string> extraInfo = new System.Collections.Generic.Dictionary<string, string>();
                extraInfo.Add("type", "ConnectionString");

                // The prefix on the result is what lets DecryptConnectionString recognize it
                // later.
                encryptedString = EncryptionVersionPrefix +
                                      EncryptionHelper.Client.Encrypt(connectionString,
                                                                      EncryptionPassword,
                                                                      extraInfo,
                                                                      "DatabaseConnection",
                                                                      null);

                return encryptedString;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
