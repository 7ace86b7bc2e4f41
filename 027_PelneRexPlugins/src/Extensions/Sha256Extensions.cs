/*
 * Extends strings with a SHA-256 digest of their UTF-8 bytes, written as lowercase hex; blank
 * input yields an empty string, and failures are logged before being rethrown.
 */
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using PelneRex.Shared;

namespace PelneRex.Plugins.Extensions;

[Localizable(false)]
public static class Sha256Extensions
{
    public static string GenerateSha256Hash(this string input)
    {
        SHA256? hash = null;

        try
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            hash = SHA256.Create();

            var str = new StringBuilder(256);

            foreach (var b in hash.ComputeHash(Encoding.UTF8.GetBytes(input)))
            {
                // Each byte becomes two lowercase hex digits, so the 32-byte digest yields 64
                // characters.
                str.Append(b.ToString("x2"));
            }

            return str.ToString();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            hash?.Dispose();
        }
    }
}
