/*
 * Hashes a string's UTF-8 bytes with SHA-256 and returns 64 lowercase hex characters, two per
 * byte. Null, empty or whitespace input gives an empty string, and any exception is logged through
 * LoggerHelper and rethrown.
 */
namespace PelneRex.Plugins.Extensions;

using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using PelneRex.Shared;

[Localizable(false)]
public static class Sha256Extensions
{
    public static string GenerateSha256Hash(this string input)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(input))
                return string.Empty;

            var sb = new StringBuilder(256);

            using (var sha256 = new SHA256Managed())
            {
                var result = sha256.ComputeHash(Encoding.UTF8.GetBytes(input));

                foreach (var hexadecimalByte in result)
                {
                    // The x2 format pads each byte to two digits, so 10 becomes 0a.
                    sb.Append(hexadecimalByte.ToString("x2"));
                }
            }

            return sb.ToString();
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Exception Policy");

            throw;
        }
    }
}
