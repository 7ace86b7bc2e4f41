/*
 * Splits a CSV line into field values in one pass, tracking whether the current character is
 * inside quotes. One shared instance is exposed, since the parser keeps no state between calls.
 */
using System.Collections.Generic;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// Splits one line of the CSV files the Bulk API answers (comma-separated, fields optionally in double quotes,
    /// a doubled quote standing for one) into its field values.
    /// </summary>
    internal sealed class SalesforceCSVParser
    {
        public static SalesforceCSVParser Instance { get; } = new SalesforceCSVParser();

        private SalesforceCSVParser()
        {
        }

        public string[] Tokenize(string line)
        {
            // A null line gives null, not an empty array.
            if (line == null)
            {
                return null;
            }

            var fields = new List<string>();
            var field = new StringBuilder();
            var quoted = false;
            for (var i = 0; i < line.Length; i++)
            {
                var c = line[i];
                if (quoted)
                {
                    // Inside quotes, a doubled quote adds one quote and skips its partner, so
                    // a,"x""y" gives a and x"y.
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    // A quote outside quotes opens quoting even in the middle of a field, and the
                    // quote itself is dropped.
                    quoted = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }

            // The last field is always added, so an empty line gives one empty field and a
            // trailing comma gives a trailing empty field.
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }
}
