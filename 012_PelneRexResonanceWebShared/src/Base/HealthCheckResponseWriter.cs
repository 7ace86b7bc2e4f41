/*
 * Turns a health report into an indented JSON body for an HTTP response. The body holds the
 * overall status and, when the report has entries, a "results" object keyed by entry name. Each
 * entry lists its status, its description if one is set, and its data. The JSON is built in a
 * memory stream and then written to the response as one UTF-8 string.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Base
{
    public class HealthCheckResponseWriter
    {
        public static Task WriteResponse(HttpContext context, HealthReport healthReport)
        {
            // Set the content type before any body is written, because headers can't be changed
            // once the response has started.
            context.Response.ContentType = "application/json; charset=utf-8";

            var options = new JsonWriterOptions { Indented = true };

            using var memoryStream = new MemoryStream();
            // The inner using block disposes the writer, which flushes it, before ToArray runs;
            // without it the stream could be missing the closing braces.
            using (var jsonWriter = new Utf8JsonWriter(memoryStream, options))
            {
                jsonWriter.WriteStartObject();
                jsonWriter.WriteString("status", healthReport.Status.ToString());

                // With no entries, or null entries, the "results" object is skipped, so the output
                // is only {"status":"Healthy"}.
                if (healthReport.Entries?.Any() == true)
                {
                    jsonWriter.WriteStartObject("results");

                    foreach (var healthReportEntry in healthReport.Entries)
                    {
                        jsonWriter.WriteStartObject(healthReportEntry.Key);
                        jsonWriter.WriteString("status", healthReportEntry.Value.Status.ToString());

                        // Blank or whitespace-only descriptions are left out and not written as
                        // empty strings.
                        if (!string.IsNullOrWhiteSpace(healthReportEntry.Value.Description))
                        {
                            jsonWriter.WriteString("description", healthReportEntry.Value.Description);
                        }

                        if (healthReportEntry.Value.Data?.Any() == true)
                        {
                            jsonWriter.WriteStartObject("data");

                            foreach (var item in healthReportEntry.Value.Data)
                            {
                                jsonWriter.WritePropertyName(item.Key);

                                // Serializing by runtime type writes a derived type's own
                                // properties; a null value falls back to object and is written as
                                // JSON null.
                                JsonSerializer.Serialize(jsonWriter, item.Value,
                                    item.Value?.GetType() ?? typeof(object));
                            }

                            jsonWriter.WriteEndObject();
                        }

                        jsonWriter.WriteEndObject();
                    }

                    jsonWriter.WriteEndObject();
                }

                jsonWriter.WriteEndObject();
            }

            return context.Response.WriteAsync(Encoding.UTF8.GetString(memoryStream.ToArray()));
        }
    }
}
