/*
 * Masks each non-empty address by keeping only its middle characters, skips null or empty entries,
 * and joins the results with commas.
 */
namespace PelneRex.Shared.Utilities;

public static class AddressHelper
{
    public static string GetObfuscatedAddresses(List<string> addresses)
    {
        List<string> ret = new();

        foreach (string address in addresses)
        {
            if (!string.IsNullOrEmpty(address))
            {
                // A 10-character value keeps Substring(3, 4) between two "***"; six characters or
                // fewer become "******".
                string obfPhoneNum = address.Length > 6
                    ? "***" + address.Substring(3, address.Length - 6) + "***"
                    : "******";

                ret.Add(obfPhoneNum);
            }
        }

        return string.Join(",", ret);
    }
}
