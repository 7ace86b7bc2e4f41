/*
 * Turns objects into JSON text and escapes or unescapes characters outside plain ASCII. Serialize
 * picks a path by runtime type and passes non-string output through EncodeNonAsciiCharacters;
 * DecodeNonAsciiCharacters, backed by the generated WordRegex, turns such escapes back into
 * characters.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci;

internal sealed partial class Utils
{
    /// <summary>
    /// Null input throws; a string becomes a quoted, escaped JSON literal and skips the non-ASCII
    /// pass, while any other type is written by DataContractJsonSerializer for its runtime type.
    /// </summary>
    public static string Serialize<T>(T objectToSerialize)
    {
        if (objectToSerialize == null)
        {
            throw PelneRexException.ArgumentNullException(nameof(objectToSerialize));
        }

        Type toSerializeType = objectToSerialize.GetType();
        if (toSerializeType == typeof(string))
        {
            return JsonConvert.ToString(objectToSerialize);
        }

        DataContractJsonSerializer serializer = new DataContractJsonSerializer(toSerializeType);
        using MemoryStream mStream = new MemoryStream();
        serializer.WriteObject(mStream, objectToSerialize);

        string serialized = Encoding.UTF8.GetString(mStream.ToArray(), 0, (int)mStream.Length);

        return EncodeNonAsciiCharacters(serialized);
    }

    public static string EncodeNonAsciiCharacters(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return value;
        }

        var result = new StringBuilder(128);
        var stringToCharArray = value.ToCharArray();
        for (long i = 0; i < stringToCharArray.Length; i++)
        {
            char currentChar = stringToCharArray[i];

            if (i > 0 && stringToCharArray[i - 1] == '&' && currentChar == '#')
            {
                result.Append(currentChar);
                continue;
            }

            if (currentChar == '#')
            {
                if ((i + 1) < stringToCharArray.Length && stringToCharArray[i + 1] == '.')
                {
                    result.Append(currentChar);
                    continue;
                }

                var swedishUnicode = $"\\\\u{Convert.ToInt32(currentChar):x4}";
                result.Append(swedishUnicode);
                continue;
            }

            if (currentChar <= 127)
            {
                result.Append(currentChar);
                continue;
            }

            var encodedCurrentChar = $"\\\\u{Convert.ToInt32(currentChar):x4}";
            result.Append(encodedCurrentChar);
        }

        return result.ToString();
    }

    public static string DecodeNonAsciiCharacters(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return value;
        }

        // Matches one or two backslashes, 'u' and four hex digits, so it reverses
        // EncodeNonAsciiCharacters and also ordinary JSON escapes; every such sequence in the text
        // is converted.
        value = WordRegex().Replace(value, m => ((char)int.Parse(m.Groups["Value"].Value, System.Globalization.NumberStyles.HexNumber)).ToString());

        return value;
    }

    [GeneratedRegex(@"\\{1,2}u(?<Value>[a-fA-F0-9]{4})")]
    private static partial Regex WordRegex();
}
