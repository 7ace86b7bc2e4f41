/*
 * Converts JSON-like text into an XElement tree and pulls a typed object out of a JSON response.
 * ParseJSON reads an object one key:value pair at a time and uses GetNextJSONTokem to find the
 * next bracket or comma outside quotes. Scalar values become attributes and nested objects become
 * child elements by recursion. Arrays are cut out by GetJSONObject, which relies on GetEndBracket,
 * and GetJSONCollection then splits them so each object inside becomes a child element named by
 * the key. ExtractJson renames keys by text replacement and round-trips the JSON through
 * Newtonsoft.Json; the methods are static and share no state.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public static class JSONHelper
    {
        #region Public Methods
        #region ParseJson
        /// <summary>
        /// This method is to parse the json data into xml.
        /// </summary>
        /// <param name="json">Coming json string</param>
        /// <param name="elementName">Name of element is to be passed</param>
        /// <returns>Returns an instance of xml element</returns>
        public static XElement ParseJSON(string json, string elementName)
        {
            // The element is built before any check, so every early return still yields an element
            // named elementName. Blank or null input gives it no attributes or children.
            XElement xelement = new XElement(elementName);
            if (string.IsNullOrWhiteSpace(json))
            {
                return xelement;
            }

            // Only text that starts with { or ends with } is parsed, and any other input returns
            // the empty element. TrimStart drops every leading {, and the final } is left in place
            // to act as the closing token.
            if (json.StartsWith("{") || json.EndsWith("}"))
            {
                json = json.TrimStart(new char[] { '{' });
                bool progress = true;
                while (progress)
                {
                    // Each pass consumes one key:value pair from the front of json. A colonIndex
                    // below 1 means either no colon remains or the key would be empty, so parsing
                    // ends with what has been collected.
                    int colonIndex = json.IndexOf(':');
                    if (colonIndex < 1)
                    {
                        return xelement;
                    }
                    if (json.Length == colonIndex + 1)
                    {
                        return xelement;
                    }
                    // Key text has its quotes and surrounding whitespace removed and is used as the
                    // attribute name.
                    string attribute = json.Substring(0, colonIndex).Replace("\"", string.Empty).Trim();
                    json = json.Substring(colonIndex + 1);
                    // The value runs from just after the colon to the first bracket, comma or
                    // closing brace outside quotes. For json "1","b":2} that token is the comma at
                    // 3, so the raw value is "1" and the attribute becomes 1.
                    JSONTokenInstance tokenInstance = GetNextJSONTokem(json);
                    if (tokenInstance == null)
                    {
                        return xelement;
                    }
                    string attributeValue = string.Empty;
                    // A token at position 0 means the value is empty or opens with a bracket, so
                    // no text is taken. The value is not trimmed, so spaces after the colon stay
                    // in the attribute.
                    if (tokenInstance.Position > 0)
                    {
                        attributeValue = json.Substring(0, tokenInstance.Position);
                    }

                    switch (tokenInstance.Token)
                    {
                        // SetAttributeValue replaces an existing attribute, so a repeated key
                        // keeps its last value. The key must be a valid XML name, or the XName
                        // conversion throws.
                        case '}':
                            xelement.SetAttributeValue(attribute, attributeValue.Replace("\"", string.Empty));
                            progress = false;
                            break;
                        case ',':
                            xelement.SetAttributeValue(attribute, attributeValue.Replace("\"", string.Empty));
                            if (json.Length > tokenInstance.Position)
                            {
                                json = json.Substring(tokenInstance.Position + 1);
                            }
                            else
                            {
                                progress = false;
                            }

                            break;
                        // A nested object becomes a child element named by the key, parsed
                        // recursively from its text up to the matching brace. For
                        // {"a":"1","b":{"c":"2"}} named root, the result is <root a="1"><b c="2"
                        // /></root>.
                        case '{':
                            string jsonObject = GetJSONObject(json.Substring(tokenInstance.Position), out string remainderObject);
                            xelement.Add(ParseJSON(jsonObject, attribute));
                            if (string.IsNullOrWhiteSpace(remainderObject))
                            {
                                return xelement;
                            }
                            // The text after the nested object decides what comes next: a closing
                            // brace ends this object, fewer than two characters leave no pair, and
                            // a comma continues.
                            tokenInstance = GetNextJSONTokem(remainderObject);
                            if (tokenInstance == null)
                            {
                                return xelement;
                            }
                            if (tokenInstance.Token == '}')
                            {
                                progress = false;
                            }
                            else if (remainderObject.Length < 2)
                            {
                                progress = false;
                            }
                            else if (tokenInstance.Token == ',')
                            {
                                // Substring(1) skips one character, which is the comma when it
                                // directly follows the closing brace, as in },"d":1.
                                json = remainderObject.Substring(1);
                            }
                            break;
                        case '[':
                            // The array is cut out up to its matching ], and each top-level object
                            // in it becomes a sibling child element named by the key. Scalar items
                            // add nothing, and the text after the array is handled as for nested
                            // objects.
                            string valueJson = GetJSONObject(json.Substring(tokenInstance.Position), out string objectTail);
                            if (valueJson != null)
                            {
                                foreach (string node in GetJSONCollection(valueJson))
                                {
                                    xelement.Add(ParseJSON(node, attribute));
                                }

                                if (string.IsNullOrWhiteSpace(objectTail))
                                {
                                    return xelement;
                                }
                                tokenInstance = GetNextJSONTokem(objectTail);
                                if (tokenInstance == null)
                                {
                                    return xelement;
                                }
                                if (tokenInstance.Token == '}')
                                {
                                    progress = false;
                                }
                                else if (objectTail.Length < 2)
                                {
                                    progress = false;
                                }
                                else if (tokenInstance.Token == ',')
                                {
                                    json = objectTail.Substring(1);
                                }
                            }
                            break;
                        default:
                            progress = false;
                            break;
                    }
                }
            }
            return xelement;
        }
        #endregion

        #region Extract JSON
        /// <summary>
        /// Returns the value stored under parameter[0] in a JSON object, deserialized as T. Any
        /// failure inside the try, such as malformed JSON or a missing key, sets isError to true
        /// and returns default(T). parameter[0] is read before the try, so a null or empty array
        /// throws instead.
        /// </summary>
        public static T ExtractJson<T>(string[] parameter, string json, out bool isError)
        {
            // For the two wrapper names, keys are renamed by plain text replacement across the
            // whole string, nested objects included. Renaming data to the wrapper name lets the
            // lookup below find it; a key with a space before its colon is not matched.
            if (string.Equals(parameter[0], "facebookpagewrapper", StringComparison.InvariantCulture))
            {
                json = json.Replace("\"id\":", "\"PageID\":");
                json = json.Replace("\"name\":", "\"PageName\":");
                json = json.Replace("\"data\":", "\"facebookpagewrapper\":");
            }
            else if (string.Equals(parameter[0], "facebookofferwrapper", StringComparison.InvariantCulture))
            {
                json = json.Replace("\"id\":", "\"OfferID\":");
                json = json.Replace("\"title\":", "\"OfferName\":");
                json = json.Replace("\"redemption_link\":", "\"RedemptionLink\":");
                json = json.Replace("\"data\":", "\"facebookofferwrapper\":");
            }
            try
            {
                var dictResponse = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
                var javascriptSerializeData = JsonConvert.SerializeObject(dictResponse[parameter[0]]);
                T tempFacebookObj = JsonConvert.DeserializeObject<T>(javascriptSerializeData);
                isError = false;
                return tempFacebookObj;
            }
            catch
            {
                isError = true;
                return default(T);
            }
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns the first [, {, comma or } outside double quotes, with its index, or null when
        /// none remains. Each quote flips the inside-quotes state, so braces and commas inside
        /// string values are passed over.
        /// </summary>
        private static JSONTokenInstance GetNextJSONTokem(string json)
        {
            char[] characters = json.ToCharArray();
            bool hasOpeningQuotes = false;
            for (int index = 0; index < characters.Length; index++)
            {
                switch (characters[index])
                {
                    case '"':
                        hasOpeningQuotes = !hasOpeningQuotes;
                        break;
                    case '[':
                    case '{':
                    case ',':
                    case '}':
                        if (!hasOpeningQuotes)
                        {
                            return new JSONTokenInstance
                            {
                                Token = characters[index],
                                Position = index
                            };
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// The return value runs through the bracket that matches the first character, and
        /// remainderJson holds the rest, or an empty string. Without a match it returns null and
        /// the whole input becomes the remainder. json must not be empty, because GetEndBracket
        /// reads its first character.
        /// </summary>
        private static string GetJSONObject(string json, out string remainderJson)
        {
            int endBracket = GetEndBracket(json);
            if (endBracket < 0)
            {
                remainderJson = json;
                return null;
            }
            remainderJson = json.Length > endBracket + 1 ? json.Substring(endBracket + 1) : string.Empty;
            return json.Substring(0, endBracket + 1);
        }

        /// <summary>
        /// Returns each top-level object in the array text, in order, by counting braces outside
        /// quotes: reaching depth 1 marks a start and returning to 0 marks an end.
        /// [{"a":1},{"b":{"c":2}}] gives {"a":1} and {"b":{"c":2}}.
        /// </summary>
        private static List<string> GetJSONCollection(string json)
        {
            List<string> collection = new List<string>();
            json = json.TrimStart(new char[] { '[' });
            json = json.TrimEnd(new char[] { ']' });
            char[] characters = json.ToCharArray();
            int braceCount = 0;
            int startPosition = -1;
            bool hasOpeningQuotes = false;

            for (int index = 0; index < characters.Length; index++)
            {
                if (characters[index] == '"')
                {
                    hasOpeningQuotes = !hasOpeningQuotes;
                    continue;
                }
                if (!hasOpeningQuotes)
                {
                    if (characters[index] == '{')
                    {
                        braceCount++;
                        if (braceCount == 1)
                        {
                            startPosition = index;
                        }
                    }
                    else if (characters[index] == '}')
                    {
                        braceCount--;
                        if (braceCount == 0)
                        {
                            if (startPosition >= 0)
                            {
                                collection.Add(json.Substring(startPosition, index - startPosition + 1));
                            }
                        }
                    }
                }
            }
            return collection;
        }

        /// <summary>
        /// Returns the index of the bracket that closes the one at position 0, counting only
        /// brackets of that same kind outside quotes. It returns -1 when nothing closes it or when
        /// the first character is neither { nor [.
        /// </summary>
        private static int GetEndBracket(string json)
        {
            char[] characters = json.ToCharArray();
            string openingBracket = json.Substring(0, 1);
            // Starting at -1 lets the opening bracket itself raise the count to 0. In
            // {"a":{"b":1}},x the count is 0 at index 0 and 1 at 5, drops back to 0 at 11, and the
            // } at 12 is returned.
            int braceCount = -1;
            bool hasOpeningQuotes = false;
            for (int index = 0; index < characters.Length; index++)
            {
                if (characters[index] == '"')
                {
                    hasOpeningQuotes = !hasOpeningQuotes;
                }
                else
                {
                    if (!hasOpeningQuotes && characters[index] == '{' && string.Equals(openingBracket, "{", StringComparison.InvariantCulture))
                    {
                        braceCount++;
                    }
                    else if (!hasOpeningQuotes && characters[index] == '[' && string.Equals(openingBracket, "[", StringComparison.InvariantCulture))
                    {
                        braceCount++;
                    }
                    else if (!hasOpeningQuotes && characters[index] == '}' && string.Equals(openingBracket, "{", StringComparison.InvariantCulture))
                    {
                        if (braceCount == 0)
                        {
                            return index;
                        }
                        braceCount--;
                    }
                    else if (!hasOpeningQuotes && characters[index] == ']' && string.Equals(openingBracket, "[", StringComparison.InvariantCulture))
                    {
                        if (braceCount == 0)
                        {
                            return index;
                        }
                        braceCount--;
                    }
                }
            }

            return -1;
        }
        #endregion
    }
    #region JSON Token Instance
    /// <summary>
    /// This class represents a JSON Token instance.
    /// </summary>
    public class JSONTokenInstance
    {
        #region Properties
        /// <summary>
        /// Gets or sets Token value
        /// </summary>
        public char Token { get; set; }
        /// <summary>
        /// Gets or sets Position value
        /// </summary>
        public int Position { get; set; }
        #endregion
    }
    #endregion
}
