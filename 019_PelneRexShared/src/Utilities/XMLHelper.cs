/*
 * Extension methods that read attributes from an XElement. They return null, a default or false
 * when the attribute is absent, and most of them also do so when the element is null.
 */
using System;
using System.Xml.Linq;

namespace PelneRex.Shared.Utilities
{
    public static class XMLHelper
    {
        public static string? GetAttributeValue(this XElement element, string name)
        {
            var attr = element?.Attribute(name);
            return attr?.Value;
        }

        public static string GetAttributeValueOrDefault(this XElement element, string name, string defaultValue)
        {
            var value = element.GetAttributeValue(name);
            return value ?? defaultValue;
        }

        public static bool GetAttributeFlag(this XElement element, string name)
        {
            if (element == null)
            {
                return false;
            }
            // Only the exact word "true", compared without regard to case, counts. " true " with
            // spaces returns false here.
            return element.Attribute(name)?.Value?.Equals("true", StringComparison.CurrentCultureIgnoreCase) ?? false;
        }

        public static bool GetBoolAttributeValue(this XElement element, string name)
        {
            string? value = element?.Attribute(name)?.Value;
            if (!string.IsNullOrWhiteSpace(value))
            {
                bool result, tryParse;
                // bool.TryParse ignores case and surrounding whitespace, so " True " gives true,
                // while any unparsable text gives false.
                tryParse = bool.TryParse(value, out result);

                if (tryParse)
                {
                    return result;
                }
                return false;
            }
            return false;
        }
    }
}
