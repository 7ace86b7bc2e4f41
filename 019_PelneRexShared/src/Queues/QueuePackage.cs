/*
 * Builds a queue message body by hand as JSON, either keyed by the trigger's Guid or by its alias.
 * Both entry points open the object with their key, then share GetCoreJson. GetCoreJson appends
 * the optional address, a Parameters object and a RepeaterParameters array, then closes the brace.
 * Pairs with a blank name or value are dropped, and toggle flags place commas only between written
 * entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using System.ComponentModel;

namespace PelneRex.Shared.Queues
{
    /// <summary>
    /// Queue message body written as JSON by hand. Names and values are escaped, so a quote or
    /// backslash in them stays valid JSON.
    /// </summary>
    public class QueuePackage
    {
        public QueuePackage()
        {
            Parameters = new List<QueuePackageParameter>();
            RepeaterParameters = new List<RepeaterParameters>();
        }

        public Guid TriggerKey { get; set; }

        public string TriggerAlias { get; set; }

        public string SendAddress { get; set; }

        public List<QueuePackageParameter> Parameters { get; set; }

        public List<RepeaterParameters> RepeaterParameters { get; set; }

        [Localizable(false)]
        public string GetJson()
        {
            var builder = new StringBuilder(64);

            // A Guid interpolates in its default hyphenated format, which contains only hex digits
            // and hyphens, so it needs no escaping.
            builder.Append($"{{\"TriggerKey\":\"{TriggerKey}\"");
            return GetCoreJson(builder);
        }

        public string GetAliasJson()
        {
            var builder = new StringBuilder(64);

            // A null alias is escaped to an empty string, giving {"TriggerAlias":"" and so on.
            builder.Append($"{{\"TriggerAlias\":\"{EscapeJson(TriggerAlias)}\"");
            return GetCoreJson(builder);
        }

        private string GetCoreJson(StringBuilder builder)
        {
            // A null or whitespace address leaves the key out entirely rather than writing an
            // empty value.
            if (string.IsNullOrWhiteSpace(SendAddress) == false)
            {
                builder.Append($",\"SendAddress\":\"{EscapeJson(SendAddress)}\"");
            }

            // The object is written whenever the list has items, even if every pair is blank. In
            // that case the output is "Parameters":{}.
            if (Parameters != null && Parameters.Any() == true)
            {
                builder.Append(",\"Parameters\":{");

                var togglePara = true;
                foreach (var kvp in Parameters)
                {
                    if (string.IsNullOrWhiteSpace(kvp.Name) == false &&
                        string.IsNullOrWhiteSpace(kvp.Value) == false)
                    {
                        // The comma goes before every written pair except the first. For pairs
                        // a=1, a blank name, then b=2, the output is {"a":"1","b":"2"}. Duplicate
                        // names are written twice.
                        if (togglePara == false)
                        {
                            builder.Append(",");
                        }

                        builder.Append($"\"{EscapeJson(kvp.Name)}\":\"{EscapeJson(kvp.Value)}\"");
                        togglePara = false;
                    }
                }
                builder.Append("}");
            }

            if (this.RepeaterParameters != null && this.RepeaterParameters.Any() == true)
            {
                builder.Append(",\"RepeaterParameters\":[");

                var toggleItem = true;
                foreach (var item in this.RepeaterParameters)
                {

                    // An item with no parameters is skipped without a comma. An item whose pairs
                    // are all blank still writes {}.
                    if (item.Parameters != null && item.Parameters.Any() == true)
                    {
                        if (toggleItem == false)
                        {
                            builder.Append(",");
                        }

                        builder.Append("{");

                        var toggleNa = true;
                        foreach (var kvp in item.Parameters)
                        {
                            if (string.IsNullOrWhiteSpace(kvp.Name) == false &&
                                string.IsNullOrWhiteSpace(kvp.Value) == false)
                            {
                                if (toggleNa == false)
                                {
                                    builder.Append(",");
                                }

                                builder.Append($"\"{EscapeJson(kvp.Name)}\":\"{EscapeJson(kvp.Value)}\"");
                                toggleNa = false;
                            }
                        }
                        builder.Append("}");

                        toggleItem = false;
                    }
                }
                builder.Append("]");
            }



            // This closes the object opened by GetJson or GetAliasJson, so the builder must
            // already hold the opening key.
            builder.Append("}");
            return builder.ToString();
        }

        private static string EscapeJson(string text)
        {
            var sb = new StringBuilder();
            foreach (var c in text ?? string.Empty)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    default:
                        if (c < ' ') sb.Append($"\\u{(int)c:x4}"); else sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }

    public class RepeaterParameters
    {
        public RepeaterParameters()
        {
            Parameters = new List<QueuePackageParameter>();
        }

        public List<QueuePackageParameter> Parameters { get; set; }
    }

    public class QueuePackageParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }

    }
}
