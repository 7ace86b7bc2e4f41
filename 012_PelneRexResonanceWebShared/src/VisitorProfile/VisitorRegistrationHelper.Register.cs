/*
 * Registers a visitor from submitted key/value pairs and posts to the profile endpoint only when
 * something new would be saved. It first extracts the visitor's profile. If the CONTACT_IDS list
 * has a non-ignored "registered" attribute, it then fetches the stored contact values to compare
 * against. The local IsProvided decides whether one submitted value is new and acceptable. With
 * nothing to save, it returns the existing visitor ID; otherwise it builds a JSON contact body,
 * posts it through postProfileAsync and maps the reply to a RegisterVisitorResult, falling back to
 * Guid.Empty on any failure.
 */
using System.Globalization;
using System.Text;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public static partial class VisitorRegistrationHelper
    {
        public static async Task<RegisterVisitorResult> RegisterAsync(
            Guid clientId,
            KeyValueCollection valueProvider,
            IEnumerable<string> additionalValueKeys,
            RealtimeConfig config,
            IPersonalizationDataHandler attributeService,
            Func<string, Task<NetworkResult<HttpResponseMessage>>> postProfileAsync,
            ResonanceConfigSC parentApp,
            Microsoft.Extensions.Logging.ILogger logger)
        {
            // These identity keys are always requested from the profile extraction and are merged
            // with the caller's keys, with duplicates removed; a null additionalValueKeys counts
            // as none.
            var idKeys = new HashSet<string>
            {
                "email",
                "mobile",
                "visitorID",
                "msftId",
                "pinterestId",
                "aliId",
                "twitterId",
                "fbId"
            };

            // don't need to extract from config, as we can use the hardcoded additional value keys
            // since we're not doing this from a client-side call
            var profileModel = await attributeService.ExtractVisitorModel(new GetProfileOptions
            {
                AdditionalValueKeys = idKeys.Concat(additionalValueKeys ?? Array.Empty<string>()).Distinct(),
                ApplyConditions = false,
                ClientID = clientId,
                Config = config,
                Logger = logger,
                Model = null,
                ParentApp = parentApp
            });

            IDictionary<string, string>? existingValues = null;
            // existingValues is still null on the first pass, so the first key always enters and
            // the break ends the loop. The stored values are therefore fetched once when
            // valueProvider has any key, and not at all when it is empty.
            foreach (var value in valueProvider.Keys)
            {
                if (existingValues == null || !existingValues.TryGetValue(value, out var vv) || vv != valueProvider[value])
                {
                    // required to fetch latest data
                    var cal = await config.GetCalAsync(logger);
                    // Without a non-ignored "registered" attribute, stored values count as empty,
                    // so every non-empty submitted value looks new.
                    if (cal.ResolveList("CONTACT_IDS").Attributes.Any(a => a.Name == "registered" && a.Ignored == false))
                    {
                        var fetchResult = await attributeService.FetchVisitorDetailsFromHandlerAsync(clientId, profileModel.HandlerUserID!, config, logger);

                        existingValues = fetchResult.ToDictionary(
                            d => d.Key,
                            d => d.Value);
                    }
                    else
                    {
                        existingValues = new Dictionary<string, string>();
                    }
                    break;
                }
            }
            // An empty valueProvider leaves this null; an empty dictionary lets IsProvided and the
            // body builder read it safely.
            if (existingValues == null)
            {
                existingValues = new Dictionary<string, string>();
            }

            // Returns true only for a value that is non-empty, differs from the stored one and
            // passes the per-key check below.
            async Task<bool> IsProvided(string key)
            {
                if (!valueProvider.TryGetValue(key, out var rawValue) || string.IsNullOrEmpty(rawValue))
                {
                    return false;
                }

                // don't take provided values if they're the same as the existing value
                if (existingValues.TryGetValue(key, out var existingValue)
                    && existingValue == rawValue)
                {
                    return false;
                }

                // check fake email
                if (key == "email" && new[]
                    {
                        "@nonesuch.com",
                        "MKTOTEMP@45VMS_NULLVAL.COM",
                        "noemail@9999.com"
                    }.Any(f => f.StartsWith("@")
                        ? rawValue.EndsWith(f, StringComparison.OrdinalIgnoreCase)
                        : f.Equals(rawValue, StringComparison.OrdinalIgnoreCase)))
                {
                    // restricted or no email
                    return false;
                }

                if (key == "email")
                {
                    if (!EmailValidator.Validate(rawValue))
                    {
                        return false;
                    }
                }
                else if (key == "mobile")
                {
                    if (!MobileValidator.Validate(rawValue))
                    {
                        return false;
                    }
                }
                else if (key == "city"
                    || key == "state"
                    || key == "industry"
                    || key == "country"
                    || key == "postalCode")
                {
                    // For these location and industry keys, a value the database lookup already
                    // holds is not treated as provided.
                    var dblookup = await config.GetDatabaseLookupAsync(logger);
                    if (dblookup != null && dblookup.HasValue(key, rawValue))
                    {
                        // prefer this value from the file/database
                        return false;
                    }
                }

                return true;
            }

            var requireSave = false;
            // Because of short-circuiting, mobile is checked only when email does not count as
            // provided.
            if ((valueProvider.TryGetValue("email", out var email_value) && await IsProvided("email"))
                || (valueProvider.TryGetValue("mobile", out var mobile_value) && await IsProvided("mobile")))
            {
                requireSave = true;
            }
            else
            {
                // Only when neither email nor mobile is new are the other keys tried; the first
                // one that is provided is enough.
                foreach (var k in valueProvider.Keys.Where(key => key != "visitorID" && key != "email" && key != "mobile"))
                {
                    if (await IsProvided(k))
                    {
                        requireSave = true;
                        break;
                    }
                }
            }
            // With nothing new to save, no request is sent: the first known visitor is returned,
            // or Guid.Empty flagged as new when there is none.
            if (requireSave == false)
            {
                // no change
                if (profileModel.AllVisitors.Any())
                {
                    // return existing ID
                    return new RegisterVisitorResult
                    {
                        IsNewVisitor = false,
                        VisitorID = profileModel.AllVisitors.First().ID
                    };
                }
                else
                {
                    return new RegisterVisitorResult
                    {
                        IsNewVisitor = true,
                        VisitorID = Guid.Empty.ToString()
                    };
                }
            }

            var sb = new StringBuilder();
            // The JSON is built by hand: the contact ID opens the object, and the changed fields
            // are appended after the comma.
            sb.Append($"{{ \"Contact\": {{ \"id\": \"{profileModel.Contact.ID}\",");

            var nv = new List<string>();
            foreach (var value in valueProvider.Keys)
            {
                // Only values equal to the stored ones are skipped here; the other checks in
                // IsProvided decide whether to post, not which keys go in the body.
                if (existingValues.TryGetValue(value, out var vv) && vv == valueProvider[value])
                {
                    // no change, don't send
                    continue;
                }

                var v = value;
                // A submitted "phone" is sent as "mobile"; for example, phone=555 becomes
                // "mobile": "555".
                if (v == "phone")
                {
                    v = "mobile";
                }
                nv.Add($@"{Newtonsoft.Json.JsonConvert.ToString(v)}: ""{valueProvider.ToJsonEscapedValue(value)}""".Trim());
            }
            nv.Add(@"""registered"": true");
            // The registration time is written in UTC using the round-trip "O" format with the
            // invariant culture.
            nv.Add(@"""registrationDate"": """ + DateTime.UtcNow.ToString("O", CultureInfo.InvariantCulture) + @"""");
            nv.Add(@"""registrationIP"": " + Newtonsoft.Json.JsonConvert.ToString(string.IsNullOrEmpty(valueProvider["ip"]) ? "0.0.0.0" : valueProvider["ip"]));
            sb.Append(string.Join(", ", nv));

            // Closes both the Contact object and the outer object.
            sb.Append(" } }");

            try
            {
                var response = await postProfileAsync(sb.ToString());
                if (response.IsSuccess)
                {
                    var content = await response.Value!.Content.ReadAsStringAsync();
                    var resObj = Newtonsoft.Json.Linq.JObject.Parse(content);
                    // The reply counts as success only when its "result" field is present and
                    // true.
                    if (resObj["result"] != null && (bool)resObj["result"]! == true)
                    {
                        if (resObj["visitorId"] != null)
                        {
                            return new RegisterVisitorResult
                            {
                                IsNewVisitor = (bool)resObj["new"]!,
                                VisitorID = (string)resObj["visitorId"]!
                            };
                        }
                        else
                        {
                            // A successful reply without "visitorId" yields Guid.Empty, not new.
                            return new RegisterVisitorResult
                            {
                                IsNewVisitor = false,
                                VisitorID = Guid.Empty.ToString()
                            };
                        }
                    }
                }
            }
            catch
            {

            }

            // Reached after a failed request, a false or missing result, or any exception; the
            // caller gets Guid.Empty and no error.
            return new RegisterVisitorResult
            {
                IsNewVisitor = false,
                VisitorID = Guid.Empty.ToString()
            };
        }
    }
}
