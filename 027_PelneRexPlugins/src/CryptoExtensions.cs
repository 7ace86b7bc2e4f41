using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using PelneRex.Shared;

namespace PelneRex.Plugins;

/// <summary>
/// Hash helpers of the channel plugins: the mail-merge output hash that tells whether personalized
/// content changed (OutboundDataExport, ActionInstanceSendGrid, ActionInstanceLuxSci).
/// </summary>
[Localizable(false)]
public static class CryptoExtensions
{
    /// <summary>
    /// SHA-512 of the UTF-8 bytes of input as 128 lowercase hex characters; blank input returns an
    /// empty string, as GenerateSha256Hash does.
    /// </summary>
    public static string GenerateSha512Hash(this string input)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            var str = new StringBuilder(128);
            foreach (var b in SHA512.HashData(Encoding.UTF8.GetBytes(input)))
            {
                str.Append(b.ToString("x2"));
            }

            return str.ToString();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
