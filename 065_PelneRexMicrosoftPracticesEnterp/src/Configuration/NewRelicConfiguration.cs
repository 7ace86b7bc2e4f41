/*
 * Holds one set of New Relic log-sending settings as plain strings and answers what the handler
 * asks before sending: whether the set is usable, whether the insert key is still unset, and which
 * extra attributes the attribute text yields. The handler works on a clone of whichever set is in
 * effect, so Clone is what isolates a send from later reloads. Attribute text is parsed on every
 * call, not cached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.NewRelic.Configuration
{
    /// <summary>Shared data for binding and constructing NewRelicExceptionHandler</summary>
    public class NewRelicConfiguration : INewRelicConfiguration
    {
        public NewRelicConfiguration(string name)
        {
            this.Name = name;
        }

        public string Name { get; }

        /// <summary>Get or set the NewRelic Insert Key.</summary>
        public string NewRelicInsertKey { get; set; } = string.Empty;

        /// <summary>
        /// Get or set the Https Endpoint.
        /// If not specified defaults to https://log-api.newrelic.com/log/v1
        /// </summary>
        public string OptionalHttpsEndpoint { get; set; } = NewRelicConfigurationNamesAndValues.OptionalHttpsEndpointDefaultValue;

        /// <summary>Get or set the optional attributes.</summary>
        public string OptionalAttributes { get; set; } = string.Empty;

        /// <summary>
        /// A set is usable only with a non-empty key and a name and endpoint that contain
        /// non-whitespace. The default key value still passes here, which is why the handler also
        /// calls IsNewRelicKeyDefaultValue.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(this.NewRelicInsertKey))
            {
                return false;
            }
            
            return !string.IsNullOrWhiteSpace(this.Name) && !string.IsNullOrWhiteSpace(this.OptionalHttpsEndpoint);
        }

        /// <summary>
        /// A null or empty key, or a key equal to the default value ignoring case, counts as unset,
        /// and the handler then sends nothing.
        /// </summary>
        public bool IsNewRelicKeyDefaultValue()
        {
            if (string.IsNullOrEmpty(this.NewRelicInsertKey))
            {
                return true;
            }
            
            return string.Equals(this.NewRelicInsertKey, NewRelicConfigurationNamesAndValues.NewRelicInsertKeyDefaultValue, StringComparison.InvariantCultureIgnoreCase);
        }

        public override string ToString()
        {
            // Masking happens on a clone so the live key is untouched; an empty key stays empty
            // and any other key becomes asterisks in the indented JSON.
            var safeCopy = this.Clone();

            if (!string.IsNullOrEmpty(safeCopy.NewRelicInsertKey))
            {
                safeCopy.NewRelicInsertKey = "***";
            }

            return JsonConvert.SerializeObject(safeCopy, Formatting.Indented);
        }

        public NewRelicConfiguration Clone()
        {
            var copy =
                new NewRelicConfiguration(this.Name)
                    {
                        NewRelicInsertKey = this.NewRelicInsertKey,
                        OptionalHttpsEndpoint = this.OptionalHttpsEndpoint,
                        OptionalAttributes = this.OptionalAttributes
                    };

            return copy;
        }

        /// <summary>
        /// Parses text such as "env:prod; team : core,bad,a:b:c" into env=prod and team=core.
        /// Entries split on commas or semicolons, and each must split on colons into exactly two
        /// non-blank parts, so "bad" and "a:b:c" are dropped. A repeated key keeps its last value.
        /// The dictionary is never null, and false is returned only if parsing throws.
        /// </summary>
        public bool TryGetOptionalAttributes(out IDictionary<string, string> attributes)
        {
            attributes = new Dictionary<string, string>();

            try
            {
                if (!string.IsNullOrWhiteSpace(this.OptionalAttributes))
                {
                    string[] items = this.OptionalAttributes.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);
                    
                    if (items.Length > 0)
                    {


                        foreach (string item in items)
                        {
                            if (string.IsNullOrWhiteSpace(item))
                            {
                                continue;
                            }

                            string[] subitems = item.Trim().Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

                            if (subitems.Length != 2)
                            {
                                continue;
                            }

                            string key = subitems[0].Trim();
                            string value = subitems[1].Trim();

                            if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(value))
                            {
                                attributes[key] = value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(typeof(NewRelicConfiguration).FullName + '.' + "TryGetOptionalAttributes" + Environment.NewLine + ex);
                return false;
            }

            return true;
        }
    }
}
