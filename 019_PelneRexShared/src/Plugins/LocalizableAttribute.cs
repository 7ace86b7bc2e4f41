using System.Text;

namespace PelneRex.Shared.Plugins
{
    /// <summary>
    /// This attribute is used to locatolize a displayed name within a plugin. Since resource files are not supported
    /// in plugins, this is a version of the text that looks up localized values in Shared.Resx.
    /// </summary>
    public abstract class LocalizableAttribute : System.Attribute
    {
        protected string LocalizedStringValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            var localized = string.Empty;

            if (value.StartsWith("PelneRex.Shared.Globalization.Shared", System.StringComparison.InvariantCultureIgnoreCase))
            {
                // The +1 skips the separator after the prefix. For example,
                // "PelneRex.Shared.Globalization.Shared.Foo" gives the key "Foo". A value that is
                // exactly the prefix throws here.
                var key = value.Substring("PelneRex.Shared.Globalization.Shared".Length + 1);
                localized = PelneRex.Shared.Globalization.Shared.ResourceManager.GetString(key, PelneRex.Shared.Globalization.Shared.Culture);
            }
            else if (value.StartsWith("PelneRex.Plugins.Globalization.Shared", System.StringComparison.CurrentCultureIgnoreCase))
            {
                var key = value.Substring("PelneRex.Plugins.Globalization.Shared".Length + 1);
                localized = PelneRex.Plugins.Globalization.Shared.ResourceManager.GetString(key, PelneRex.Plugins.Globalization.Shared.Culture);

            }
            else if (value.StartsWith("PelneRex.Client.Globalization.Shared", System.StringComparison.InvariantCultureIgnoreCase))
            {
                var key = value.Substring("PelneRex.Client.Globalization.Shared".Length + 1);
                localized = PelneRex.Client.Globalization.Shared.ResourceManager.GetString(key, PelneRex.Client.Globalization.Shared.Culture);
            }

            // An unknown prefix or a missing resource falls back to the original text, so the
            // method never returns empty for non-blank input.
            if (string.IsNullOrWhiteSpace(localized))
            {
                localized = value;
            }

            return localized;
        }
    }
}
