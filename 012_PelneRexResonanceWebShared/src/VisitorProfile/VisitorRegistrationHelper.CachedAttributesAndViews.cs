/*
 * Handles four jobs around the shared visitor cache (WebCacheAccess.Instance) and the shared web
 * configuration. The first loads attribute data for one visitor and, when that data points at a
 * different master key, merges the visitor into the master profile and saves it there. The second
 * preloads a batch of database attribute values into visitor profiles and indexes alternative-key
 * values back to each visitor ID. The third builds a configured view of a visitor's parameters and
 * database values: it resolves the profile, updates its session, applies any pushed attributes,
 * builds the view, and saves only in Standard tracking mode. The last validates visitor and device
 * ID strings against configured length and character rules.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Cache;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Resonance.Web.Shared.ModelService.Models;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration.Core;
using System.Text;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public static partial class VisitorRegistrationHelper
   {
      /// <summary>
      /// Validates the request, resolves the visitor from its identity, then asks
      /// CacheDataTransferHelper for the attribute data. If the returned master key is non-blank
      /// and differs from the current visitor ID, the current profile is merged into the master
      /// profile. Either way, the final profile is saved and turned into the returned Visitor.
      /// Example: visitor "abc1" with master key "ABC1" matches when case is ignored, so no merge
      /// happens.
      /// </summary>
      public static async Task<Visitor> RequestCachedAttributeDataAsync(CachedAttributeRequest request, RequestDetails requestDetails)
      {
         try
         {
            // The fetched cache is only checked for presence. Later reads and writes go through
            // WebCacheAccess.Instance.
            var cache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);
            if (cache == null)
            {
               throw new InteractionException("Web cache not available");
            }

            // Either a list ID or a non-blank attribute name is enough to identify the cached
            // attribute.
            if (!request.CachedAttributeListID.HasValue && string.IsNullOrWhiteSpace(request.CachedAttributeName))
            {
               throw new InteractionException("No cached attribute reference provided");
            }

            if (string.IsNullOrWhiteSpace(request.LookupValue))
            {
               throw new InteractionException("No lookup value provided");
            }

            #region Get visitor profile

            var visitor = await GetVisitorFromIdentityAsync(request, requestDetails, false, true).ConfigureAwait(false);
            string? visitorID = visitor.VisitorID;
            WebVisitor? visitorDetails = visitor.VisitorProfile;
            #endregion

            TraceLogHelper.SendTraceInformation("Received request to load attribute data", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);

            #region Handle attribute cache request

            if (visitorDetails != null)
            {
               #region Process Attribute data request

               var dataResult = await new CacheDataTransferHelper().RequestCacheDataAsync(visitorDetails, visitorID, request.CachedAttributeListID, request.CachedAttributeName, request.LookupValue, requestDetails, false).ConfigureAwait(false);

               // A blank master key means the data is not tied to another profile, so the profile
               // is saved under its current ID.
               if (string.IsNullOrWhiteSpace(dataResult.MasterKeyValue) == false)
               {
                  if (string.Equals(dataResult.MasterKeyValue, visitorID, StringComparison.InvariantCultureIgnoreCase) == false)
                  {
                     try
                     {
                        TraceLogHelper.SendTraceInformation("Master key value received from cached data, '{0}'", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, dataResult.MasterKeyValue);
                        var masterVisitorProfile = await WebCacheAccess.Instance.GetWebVisitorAsync(dataResult.MasterKeyValue, false).ConfigureAwait(false);
                        if (masterVisitorProfile != null)
                        {
                           // The current profile is merged into the master profile. The history
                           // entry records the move from the current visitor ID to the master key.
                           await masterVisitorProfile.MergeAsync(visitorDetails, new MergeHistory()
                           {
                              FromVisitorID = visitorID,
                              ToVisitorID = dataResult.MasterKeyValue,
                              MergeDate = DateTime.Now,
                              Direction = MergeDirection.MergeFrom,
                              IsToMaster = true
                           }, TrackingMode.Standard).ConfigureAwait(false);

                           requestDetails?.AddMetric("MergeProfile", 1);
                           // From here on, the save and the returned object use the master profile
                           // rather than the visitor's own.
                           visitorDetails = masterVisitorProfile;
                           TraceLogHelper.SendTraceInformation("Merged visitor profile with master profile '{0}'", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, dataResult.MasterKeyValue);
                        }
                     }
                     catch (Exception ex)
                     {
                        // A failed load or merge fails the request, so the visitor's unmerged
                        // profile is never saved over the master profile.
                        throw;
                     }

                     // re-cache new profile
                     visitorID = dataResult.MasterKeyValue;
                     // visitorID moves to the master key even when the master profile was missing.
                     // In that case the visitor's own profile is flagged as master and saved under
                     // the master key.
                     visitorDetails.IsMasterProfile = true;
                  }
               }

               // Runs whether or not a merge happened. visitorID may now be the master key, so the
               // profile is written under that key.
               await WebCacheAccess.Instance.SetWebVisitorAsync(visitorID, visitorDetails, request.DeviceID, true, false).ConfigureAwait(false);
               #endregion
            }
            else
            {
               // With no profile, nothing is saved, and GetVisitorObject receives a null profile.
               TraceLogHelper.SendTraceInformation("Data attribute cache request for visitor. Visitor cache not found", global::Microsoft.Extensions.Logging.LogLevel.Warning, visitorID, RealtimeLogCategory.Shared);
            }
            #endregion

            return GetVisitorObject(visitorDetails, visitorID, request.DeviceID, null, false);
         }
         catch (Exception ex)
         {
            // Validation failures thrown above also land here, so they are logged before being
            // rethrown to the caller.
            TraceLogHelper.SendTraceError(ex, "RequestCachedAttributeData", null, RealtimeLogCategory.Shared);
            throw;
         }
      }
           
      /// <summary>
      /// For each input visitor, loads the cached profile or starts an empty one. It then adds or
      /// updates database values whose names match, ignoring spaces and case, indexes
      /// alternative-key values in the default cache, and saves the profile. A failure on one
      /// visitor is counted and the loop moves on. Only the first failure is logged. The result
      /// reports success and error counts.
      /// </summary>
      public static async Task<VisitorCALoadResult> AddDatabaseCacheItemsAsync(IEnumerable<VisitorCacheAttributes>? visitors)
      {
         try
         {
            if (visitors == null)
            {
               TraceLogHelper.SendTraceInformation("Invalid request arguments for caching database items for visitors", global::Microsoft.Extensions.Logging.LogLevel.Error, null, RealtimeLogCategory.Shared);
               // A null sequence fails the whole call, unlike per-visitor errors, which are only
               // counted.
               throw new InteractionException("Invalid request argument");
            }

            var cache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
            if (cache == null)
            {
               throw new InteractionException("No cache has been configured");
            }

            int errorCount = 0;
            int visitorCount = 0;

            try
            {
               // Writes a fixed entry into the meta cache. Any exception from this write is
               // swallowed so the preload still runs.
               await cache.PutAsync("RPIWU", "X", false).ConfigureAwait(false);

            }
            catch (Exception ex)
            {
            }

            var otherKeyFields = WebConfigurationHelper.Configuration.IdentitySettings.AlternativeKeys; // lower case, compare like this

            foreach (var visitor in visitors)
            {
               try
               {
                  var visitorProfileResult = await WebCacheAccess.Instance.GetWebVisitorResultAsync(visitor.VisitorID, false, true).ConfigureAwait(false);

                  WebVisitor? visitorDetails = visitorProfileResult.Visitor;

                  // The cache lookup may resolve a different visitor ID. Replacing the input's ID
                  // makes the key index and the save below use the resolved one.
                  if (string.IsNullOrEmpty(visitorProfileResult.VisitorID) == false)
                  {
                     visitor.VisitorID = visitorProfileResult.VisitorID;
                  }

                  // A visitor with no cached profile gets a fresh one, which is saved under the
                  // input ID.
                  visitorDetails ??= new WebVisitor();

                  foreach (var attr in visitor.Attributes)
                  {                  
                     // Only profiles that receive at least one attribute are flagged as master. A
                     // visitor with an empty attribute list keeps its existing flag.
                     visitorDetails.IsMasterProfile = true;
                     var fieldName = attr.Name;
                     if (fieldName != null)
                     {
                        fieldName = fieldName.Replace(" ", "");
                        // Names are compared with spaces removed and case ignored, so "First Name"
                        // updates an existing "firstname" entry.
                        var currentDBVal = visitorDetails.DatabaseValues.Where(dbVal => dbVal.AttributeName != null && fieldName.Equals(dbVal.AttributeName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (currentDBVal == null)
                        {                           
                           // New entries keep the incoming name with its spaces. The comparison
                           // above is what tolerates the spacing difference.
                           visitorDetails.DatabaseValues.Add(new DatabaseValue { AttributeName = attr.Name, AttributeValues = attr.Value, UpdatedDate = DateTime.Now });
                        }
                        else
                        {                           
                           // The whole value list is replaced, not appended to, and the update
                           // time is refreshed.
                           currentDBVal.AttributeValues = attr.Value;
                           currentDBVal.UpdatedDate = DateTime.Now;
                        }

                        if (otherKeyFields != null)
                        {
                           // NOTE: At this point we don't need to remove values from current visitor cache as they will be replaced on request from below
                           var defaultCache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);
                           foreach (var kf in otherKeyFields)
                           {
                              // Example: key "Email Address" and field "EmailAddress" match once
                              // spaces are dropped and both are lower-cased. The cache key keeps
                              // the spaces, giving "email address" followed by the value, and maps
                              // to this visitor's ID.
                              if (kf != null && fieldName.ToLower().Equals(kf.Replace(" ", "").ToLower()))
                              {
                                 foreach (var attrValue in attr.Value)
                                 {
                                    await defaultCache.PutAsync(kf.ToLower() + attrValue, visitor.VisitorID, false).ConfigureAwait(false);
                                    visitorDetails.SetKey(new VisitorKey
                                    {
                                       KeyName = kf,
                                       KeyValue = attrValue
                                    }, false); // as this is a master record we don't want to ignore key collisions
                                 }
                              }
                           }
                        }
                     }
                  }                  

                  // Saved with an empty device ID.
                  await WebCacheAccess.Instance.SetWebVisitorAsync(visitor.VisitorID, visitorDetails, string.Empty, false, false).ConfigureAwait(false);

                  visitorCount += 1;
               }
               catch (Exception ex)
               {
                  errorCount += 1;
                  // Later failures in the same batch are only counted, so the log holds just the
                  // first exception.
                  if (errorCount == 1)
                  {
                     TraceLogHelper.SendTraceError(ex, "AddDatabaseCacheItems", null, RealtimeLogCategory.Shared);
                  }
               }
            }
            TraceLogHelper.SendTraceInformation("Preloaded visitor cache for {0} visitor(s)", global::Microsoft.Extensions.Logging.LogLevel.Information, null, visitorCount);
            return new VisitorCALoadResult
            {
               SuccessCount = visitorCount,
               ErrorCount = errorCount
            };
         }
         catch (Exception ex)
         {
            TraceLogHelper.SendTraceError(ex, "AddDatabaseCacheItems", null, RealtimeLogCategory.Shared);
            throw;
         }
      }

      /// <summary>
      /// Looks up the named view configuration and resolves the visitor through the identity lookup
      /// when an identity is given. If no profile is found, it uses an empty profile. It records
      /// the session, applies any pushed attributes, and builds the view from the configuration.
      /// The profile is saved only when attributes were pushed under Standard tracking.
      /// </summary>
      public static async Task<VisitorView> GetVisitorViewAsync(Guid clientID, string viewName, VisitorViewArguments args, RequestDetails? requestDetails)
      {
         try
         {
            if (WebConfigurationHelper.Configuration.VisitorViews == null)
            {
               throw new InteractionException("Visitor view configuration not found");
            }

            // View names are matched ignoring case. The first match wins if names repeat.
            var viewConfig = WebConfigurationHelper.Configuration.VisitorViews.Where(v => v.Name != null && v.Name.Equals(viewName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (viewConfig == null)
            {
               throw new InteractionException($"Visitor view {viewName} not found");
            }
            WebVisitor? visitorDetails = null;
            string? visitorID = string.Empty;
            // Without an identity, no lookup runs, and visitorID stays empty until a new GUID is
            // assigned below.
            if (args.Identity != null)
            {
               var visitorProfileResult = await GetVisitorProfileOnIdentityLookupAsync(args.Identity, clientID, requestDetails, args.TrackingMode, false, false).ConfigureAwait(false);
               visitorID = visitorProfileResult.VisitorID;
               visitorDetails = visitorProfileResult.VisitorProfile;
            }

            if (visitorDetails == null)
            {
               // An ID returned by the lookup is kept even when its profile was not found. A GUID
               // is generated only when no ID exists at all.
               if (string.IsNullOrWhiteSpace(visitorID) == true)
               {
                  visitorID = Guid.NewGuid().ToString();
               }
               TraceLogHelper.SendTraceInformation("Get Visitor View request. Visitor profile not found", global::Microsoft.Extensions.Logging.LogLevel.Warning, visitorID, RealtimeLogCategory.Shared);
               visitorDetails = new WebVisitor();
            }

            // The session is set before the view is built, so the view's SessionID reflects this
            // request's session.
            SessionHelper.AddOrUpdateSession(visitorDetails, visitorID, args.SessionID, WebConfigurationHelper.Configuration.SessionSettings);

            TraceLogHelper.SendTraceInformation($"Getting visitor view {viewName}", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
            if (args.Attributes != null && args.Attributes.Any())
            {
               var events = new WebEventsWrapper
               {
                  VisitorID = visitorID,
                  UserAgentString = string.Empty // not available to view mechanism, and this prevents overriding identity based UA                         
               };

               // Pushed attributes are applied to the profile before the view is built, so the
               // view returns the updated values.
               await SetVisitorParametersAsync(visitorID, visitorDetails, args.Attributes, events, requestDetails).ConfigureAwait(false);
            }

            var view = GetVisitorViewFromConfig(visitorID, viewName, viewConfig, visitorDetails, requestDetails);
            view.DeviceID = args.DeviceID;

            // In other tracking modes, the view includes the pushed attributes, but the profile is
            // not saved.
            if (args.Attributes != null && args.Attributes.Any() && args.TrackingMode == TrackingMode.Standard)
            {
               // Save updated visitor profile if attributes pushed in     
               await WebCacheAccess.Instance.SetWebVisitorAsync(visitorID, visitorDetails, string.Empty, true, false).ConfigureAwait(false);
            }

            return view;
         }
         catch (Exception ex)
         {
            TraceLogHelper.SendTraceError(ex, "GetVisitorView", null, RealtimeLogCategory.Shared);
            throw;
         }
      }

      /// <summary>
      /// Builds the view from configured parameter names first, then configured database field
      /// names. Values follow the configuration order, and names with nothing found are skipped. A
      /// name of the form "Name.$path" that has no direct match is read as a JSON path into the
      /// JSON value called "Name".
      /// </summary>
      private static VisitorView GetVisitorViewFromConfig(string? visitorID, string viewName, VisitorViewConfig viewConfig, WebVisitor? visitorDetails, RequestDetails? requestDetails)
      {
         try
         {
            requestDetails?.AddAuditValue("View", viewName);

            var view = new VisitorView()
            {
               VisitorID = visitorID,
               ViewName = viewName,
               Values = new List<ViewValue>(),
               SessionID = visitorDetails?.Session?.SessionID
            };

            if (viewConfig.ParameterNames != null)
            {
               foreach (var item in viewConfig.ParameterNames)
               {
                  // Parameter names are matched ignoring case, but not ignoring spaces, unlike
                  // database fields below.
                  var webParam = visitorDetails?.Values.Find(p => p.ParameterName?.Equals(item, StringComparison.InvariantCultureIgnoreCase) ?? false);
                  if (webParam != null)
                  {
                     // Checked in order: collection, plain single value, then JSON. A parameter
                     // that fits none of these adds nothing.
                     if (webParam.IsCollection && webParam.ValueCollection != null)
                     {
                        view.Values.Add(new ViewValue { Name = item, ValueCollection = webParam.ValueCollection, IsCollection = true });
                     }
                     else if (webParam.IsCollection == false && webParam.IsJSON == false && webParam.ValueSingle != null)
                     {
                        view.Values.Add(new ViewValue { Name = item, Value = webParam.ValueSingle.ToString(), IsCollection = false });
                     }
                     else if (webParam.IsJSON && webParam.ValueJSON != null)
                     {
                        view.Values.Add(new ViewValue { Name = item, ValueJSON = webParam.ValueJSON, IsCollection = false });
                     }
                     // A direct name match is never also tried as a JSON path.
                     continue;
                  }
                  else
                  {
                     // Example: "Profile.$.city" finds ".$" at 7, looks up parameter "Profile",
                     // and passes ".city" as the path. "Profile.$" fails the length test, and
                     // "$.x" fails index > 0, so both add nothing.
                     var index = item.IndexOf(".$");
                     if (index > 0 && item.Length > index + 2)
                     {
                        var jParam = item.Substring(0, index);
                        webParam = visitorDetails?.Values.Find(p => p.ParameterName?.Equals(jParam, StringComparison.InvariantCultureIgnoreCase) ?? false);
                        if (webParam?.IsJSON == true && webParam.ValueJSON != null)
                        {
                           VisitorViewAddJsonPathValue(item, webParam.ValueJSON, item.Substring(index + 2), view);
                        }
                     }
                  }
               }
            }

            if (viewConfig.DatabaseFieldNames != null)
            {
               foreach (var item in viewConfig.DatabaseFieldNames)
               {
                  // Database fields are tried by exact name, ignoring case, before the
                  // space-insensitive fallback.
                  var dbAttrVal = visitorDetails?.DatabaseValues.Find(p => p.AttributeName?.Equals(item, StringComparison.InvariantCultureIgnoreCase) ?? false);
                  if (dbAttrVal == null)
                  {
                     dbAttrVal = visitorDetails?.DatabaseValues.Find(p => p.AttributeName?.Replace(" ", "").Equals(item.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase) ?? false);
                  }
                  if (dbAttrVal != null)
                  {
                     // JSON database values are added under the configured name as stored.
                     if (dbAttrVal.IsJSON)
                     {
                        view.Values.Add(new ViewValue { Name = item, ValueJSON = dbAttrVal.ValueJSON, IsCollection = false });
                     }
                     else if (dbAttrVal.AttributeValues != null && dbAttrVal.AttributeValues.Any())
                     {
                        // A one-item list becomes a plain value, and longer lists stay
                        // collections. An empty or null list adds nothing.
                        if (dbAttrVal.AttributeValues.Count == 1)
                        {
                           view.Values.Add(new ViewValue { Name = item, Value = dbAttrVal.AttributeValues[0], IsCollection = false });
                        }
                        else
                        {
                           view.Values.Add(new ViewValue { Name = item, ValueCollection = dbAttrVal.AttributeValues, IsCollection = true });
                        }
                     }
                     continue;
                  }
                  else
                  {
                     var index = item.IndexOf(".$");
                     if (index > 0 && item.Length > index + 2)
                     {
                        var jParam = item.Substring(0, index);
                        // The JSON-path fallback matches the attribute name ignoring case, but
                        // without the space removal used above.
                        dbAttrVal = visitorDetails?.DatabaseValues.Find(p => p.AttributeName?.Equals(jParam, StringComparison.InvariantCultureIgnoreCase) ?? false);
                        if (dbAttrVal?.IsJSON == true && dbAttrVal.ValueJSON != null)
                        {
                           VisitorViewAddJsonPathValue(item, dbAttrVal.ValueJSON, item.Substring(index + 2), view);
                        }
                     }
                  }
               }
            }

            return view;
         }
         catch (Exception ex)
         {
            TraceLogHelper.SendTraceError(ex, nameof(GetVisitorViewFromConfig), null, RealtimeLogCategory.Shared);
            throw;
         }
      }

      /// <summary>
      /// Adds the token selected by the JSON path under the full configured name. Nothing is added
      /// when the path selects nothing. Exceptions from the selection are logged and swallowed, so
      /// one bad path drops only its own entry and not the whole view.
      /// </summary>
      private static void VisitorViewAddJsonPathValue(string item, JObject val, string jsonPath, VisitorView view)
      {
         try
         {
            var jToken = val.SelectToken(jsonPath);
            if (jToken != null)
            {
               view.Values.Add(new ViewValue { Name = item, ValueJSON = jToken, IsCollection = false });
            }
         }
         catch (Exception ex)
         {
            TraceLogHelper.SendTraceError(ex, nameof(VisitorViewAddJsonPathValue), null, RealtimeLogCategory.Shared);
         }
      }

      /// <summary>
      /// Runs only when validation is enabled and visitor ID rules are configured. A rejected ID
      /// throws, so the calling request fails.
      /// </summary>
      public static void ValidateVisitorID(string? visitorID)
      {
         if (WebConfigurationHelper.Configuration.IDValidationSettings?.EnableVisitorIDValidation == true &&
            WebConfigurationHelper.Configuration.IDValidationSettings.VisitorID != null)
         {
            if (ValidateStringInput(visitorID, WebConfigurationHelper.Configuration.IDValidationSettings.VisitorID) == false)
            {
               global::Microsoft.Extensions.Logging.LoggerExtensions.LogError(TraceLogHelper.Logger, "Invalid Visitor ID string");

               throw new InteractionException("Invalid Visitor ID");
            }
         }
      }

      /// <summary>
      /// Same rules as the visitor ID check, but a rejected device ID is replaced by an empty
      /// string instead of failing the request.
      /// </summary>
      public static string? ValidateDeviceID(string? deviceID)
      {
         if (WebConfigurationHelper.Configuration.IDValidationSettings?.EnableDeviceIDValidation == true &&
            WebConfigurationHelper.Configuration.IDValidationSettings.DeviceID != null)
         {
            if (ValidateStringInput(deviceID, WebConfigurationHelper.Configuration.IDValidationSettings.DeviceID) == false)
            {
               global::Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(TraceLogHelper.Logger, "Invalid Device ID string");

               return string.Empty; // don't throw an error, just return blank value
            }
         }
         return deviceID;
      }

      /// <summary>
      /// Validation of identity key alternatives 
      /// </summary>
      private static bool ValidateStringInput(string? input, StringValidationConfig? config)
      {
         try
         {
            // Null and empty input always pass, so an absent ID is never rejected here.
            if (string.IsNullOrEmpty(input))
            {
               return true;
            }

            #region Input length validation
            var inputLength = input.Length;
            // The minimum is inclusive, and a maximum of 0 or less means no upper limit. Example:
            // with minimum 4 and maximum 10, "abc" and an 11-character string fail, while "abcd"
            // passes.
            if (inputLength < config?.MinimumLength || (config?.MaximumLength > 0 && inputLength > config.MaximumLength))
            {
               return false;
            }
            #endregion

            #region Input Character validation
            if (config?.PermittedCharacters == null)
            {
               // The empty array is stored on the configuration object itself, so later calls with
               // the same configuration see it.
               config!.PermittedCharacters = Array.Empty<char>();
            }

            if (inputLength == 0)
            {
               return true;
            }

            // Each character must pass at least one enabled test: ASCII digit, ASCII letter, or
            // membership in the permitted list. Example: with numbers and letters enabled and '-'
            // permitted, "ab-12" passes and "ab_12" fails at '_'. Non-ASCII letters such as 'é'
            // fail unless listed.
            for (int i = 0; i < inputLength; i++)
            {
               var c = input[i];
               if (config.EnableNumbers)
               {
                  if (c >= '0' && c <= '9')
                  {
                     continue; // Number is permitted - move on to next character
                  }
               }

               if (config.EnableLetters)
               {
                  if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
                  {
                     continue; // Ascii letters are permitted - move on to next character
                  }
               }

               if (config.PermittedCharacters.Contains(c))
               {
                  continue; // Custom character not covered by the above checks is permitted - move on to next character
               }

               // Return a failure when a character is encountered which has not been permitted in the above checks
               return false;
            }

            // Return a pass when all characters are permitted by the above checks (table has no characters or all characters match the config)
            return true;
            #endregion
         }
         catch (Exception ex)
         {
            TraceLogHelper.SendTraceError(ex, nameof(ValidateStringInput), null, RealtimeLogCategory.Shared);
            // Any exception counts as a failed validation, so the visitor ID check throws and the
            // device ID check returns an empty string.
            return false;
         }
      }
  }
}
