/*
 * Provides static helpers for a Twilio messaging channel. They escape non-ASCII text into
 * backslash-u sequences, build a culture with a changed percent format, and wrap an HttpClient
 * with a logging handler in the Twilio SDK's client type. They also describe the events table as a
 * DatabaseTable and turn a JSON callback payload into event objects. The methods do not call one
 * another and can be used in any order.
 */
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using Twilio.Http;
namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    public static partial class TwilioHelper
    {
        private static readonly object LockObject = new object();

        public static string EncodeNonAsciiCharacters(string? value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                // Null, empty or whitespace-only input is returned unchanged, so a null argument
                // yields null despite the non-nullable return type.
                return value!;
            }

            // The capacity of 128 is only a starting size; the builder grows for longer input.
            StringBuilder sb = new StringBuilder(128);
            char[] data = value!.ToCharArray();
            // Each step reads one UTF-16 unit, so a character outside the Basic Multilingual Plane
            // arrives as two surrogate units and is escaped as two separate sequences.
            for (long i = 0; i < data.Length; i++)
            {
                char c = data[i];
                // A '#' directly after '&' is kept so numeric entities such as "&#233;" pass
                // through unchanged.
                if (i > 0 && data[i - 1] == '&' && c == '#')
                {
                    /* Leave as-is, it's provably an HTML entity. */
                    sb.Append(c);
                }
                else if (c == '#')
                {
                    // A '#' followed by '.' is also kept as is.
                    if (i + 1 < data.Length && data[i + 1] == '.')
                    {
                        /* Leave as-is, it's probably a MIME-type. */
                        sb.Append(c);
                    }
                    else
                    {
                        string result = @"\\u" + ((int)c).ToString("x4");
                        sb.Append(result);
                    }
                }
                else if (c > 127)
                {
                    string result = @"\\u" + ((int)c).ToString("x4");
                    sb.Append(result);
                }
                else
                {
                    // ASCII characters other than '#' are copied unchanged.
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public static CultureInfo GetCultureInfo()
        {
            // A culture built from the current culture's name is a separate, writable instance, so
            // its NumberFormat can be changed. PercentPositivePattern 1 places the percent sign
            // directly after the number with no space, so 0.25 formatted with "P0" gives "25%".
            return new CultureInfo(CultureInfo.CurrentCulture.Name)
            {
                NumberFormat = { PercentPositivePattern = 1 },
            };
        }

        public static SystemNetHttpClient GetLoggingHandler(bool enableTrace)
        {
            // TraceEnabled on the logging handler is set from the caller's flag. Every request
            // sent through the returned client passes through this handler.
            var httpClient = new System.Net.Http.HttpClient(new HttpClientLoggingHandler(null)
            {
                TraceEnabled = enableTrace,
            });
            // Wrapping the HttpClient in the Twilio SDK's SystemNetHttpClient lets it be given to
            // Twilio API clients.
            return new SystemNetHttpClient(httpClient);
        }

        /// <summary>
        /// The suppression covers the discarded results of the AddColumn calls below.
        /// </summary>
        [SuppressMessage("info", "0058:Expression value is never used")]
        public static DatabaseTable CreateTwilioEventsDatabaseTable(this IQueryGenerator queryGenerator)
        {
            // The table is placed in the generator's write schema. Every column except IsProcessed
            // is a string whose length is the number passed to GetDatabaseType.
            DatabaseTable sqlQuery = new DatabaseTable
            {
                TableName = "NORTALIA_TwilioEvents",
                Schema = queryGenerator.WriteSchema,
            };
            sqlQuery.AddColumn("MessagingServiceSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            sqlQuery.AddColumn("ApiVersion", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("MessageStatus", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("SmsSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            sqlQuery.AddColumn("SmsStatus", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("To", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("From", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("MessageSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("AccountSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("ErrorMessage", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500));
            sqlQuery.AddColumn("ErrorCode", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("EventType", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            sqlQuery.AddColumn("MessagingServiceSidFromEvent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            sqlQuery.AddColumn("ClickTime", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            sqlQuery.AddColumn("SmsSidFromEvent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            sqlQuery.AddColumn("Link", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500));
            sqlQuery.AddColumn("AccountSidFromEvent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("StatusCallback", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500));
            sqlQuery.AddColumn("UserAgent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500));
            sqlQuery.AddColumn("ToCountry", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("ToState", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("SmsMessageSid", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            sqlQuery.AddColumn("NumMedia", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 10));
            sqlQuery.AddColumn("ToCity", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("FromZip", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("FromState", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("FromCity", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("Body", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500));
            sqlQuery.AddColumn("FromCountry", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("ToZip", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            sqlQuery.AddColumn("NumSegments", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 10));
            // IsProcessed is the only boolean column, and 0 is passed as its size.
            sqlQuery.AddColumn("IsProcessed", ColumnDataType.Bool, queryGenerator.GetDatabaseType(ColumnDataType.Bool, 0));
            return sqlQuery;
        }

        [Localizable(false)]
        public static TwilioSmsCallbackEvent[]? RetrieveRawEventResults(string content)
        {
            try
            {
                // A payload made of a single NUL character is treated like empty input and yields
                // null rather than a parse error.
                if (content == "\0" || String.IsNullOrWhiteSpace(content))
                {
                    return null;
                }

                // These plain text substitutions remove the array brackets around property values
                // so each value parses as a scalar. For example, `"Body": ["hi"],` becomes
                // `"Body":"hi",`, and a last property ending in `"]\n  }` is closed as `"}`. The
                // same sequences inside string values are replaced too, and the third rule matches
                // only a newline followed by exactly two spaces.
                content = content.Replace(": [", ":");
                content = content.Replace("],", ",");
                content = content.Replace("]\n  }", "}");

                /* http://www.drdobbs.com/windows/security-vulnerabilities-in-net-xmls-ba/240165667 */
                DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(TwilioSmsCallbackEvent[]));
                // The rewritten text is encoded as UTF-8 bytes because ReadObject reads from a
                // stream.
                using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(content)))
                {
                    // The top-level JSON must be an array. If the result is not a
                    // TwilioSmsCallbackEvent array, the `as` cast gives null, which is returned.
                    TwilioSmsCallbackEvent[]? twilioEvent = jsonSerializer.ReadObject(memoryStream) as TwilioSmsCallbackEvent[];
                    if (twilioEvent is not null)
                    {
                        return twilioEvent;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions such as malformed JSON are logged and then rethrown with their
                // original stack trace. Callers must handle them, because null comes back only for
                // empty input or a failed cast.
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }
    }
}
