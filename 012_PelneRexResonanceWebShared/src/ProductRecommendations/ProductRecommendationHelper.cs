/*
 * Builds the JSON recommendation answer for a visitor from the configured product recommendation
 * lookups, and supplies the lookup tables those answers come from. GetRecommendationPayload picks
 * a configuration by name and walks its lookups in order. Each lookup either reads a value stored
 * on the visitor profile or finds the lookup hash in an XML table returned by GetLookupTable, and
 * adds JSON property lines plus a matching name-to-value dictionary. The lines are wrapped into
 * one object, and a RecommendationMessage carrying audit data is queued afterwards. GetLookupTable
 * shares two static fields across all requests: a single most-recent table held in memory, and a
 * locked list of pending background refresh requests that keeps the same table from being rebuilt
 * over and over.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.ProductRecommendations
{
    public class ProductRecommendationHelper
    {
        /// <summary>
        /// Holds at most one entry per table key for which a background refresh was requested.
        /// Every lookup and change happens under a lock on the list itself, because concurrent
        /// requests share it.
        /// </summary>
        private static List<LoadRequest> _loadRequests = new List<LoadRequest>();
        /// <summary>
        /// Only one table is kept in memory at a time. Loading a different key replaces it, so
        /// requests that alternate between two tables fall through to the cache on each switch.
        /// </summary>
        private static RecommendationLookupTable _lastTable = null;

        /// <summary>
        /// Returns JSON object text and sets isError, which is true when the answer holds only an
        /// error property. With returnAll false the loop stops after the first lookup that produces
        /// its answer; with true every lookup contributes. When sendResponseToDatabase has a value,
        /// it overrides the configuration's SendToDatabase flag.
        /// </summary>
        public static string GetRecommendationPayload(string recommendationName, string lookupHash, string visitorID, bool returnAll, bool? sendResponseToDatabase, out bool isError)
        {
            try
            {
                // The incoming ID is decrypted first. The decrypted form is the one used for
                // profile reads and writes, logging and the queued message.
                visitorID = ConfigurationHelper.GetDecryptedVisitorID(visitorID);

                TraceLogHelper.SendTraceInformation("Getting Recommendation Payload", LogLevel.Information, visitorID);

                //get the representation
                List<ProductRecommendation> representations = ConfigurationHelper.GetProductRecommendationLookups(ConfigurationHelper.Configuration.ProductRecommendations);
                ProductRecommendation representation = null;

                // With no name given, a configuration named exactly "default" (case-sensitive) is
                // preferred, otherwise the first one is used. An empty configuration list leaves
                // representation null and leads to the not-found error below.
                if (string.IsNullOrWhiteSpace(recommendationName))
                {
                    //look for default
                    representation = representations.Where(rec => rec.Name == "default").FirstOrDefault();

                    if (representation == null)
                        representation = representations.FirstOrDefault();
                }
                else
                {
                    // Named requests match case-insensitively, so "Homepage" finds a configuration
                    // named "homepage".
                    representation = representations.Where(rec => recommendationName.Equals(rec.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                }

                // This runs after the search, so the not-found error can still name "default" when
                // no name was asked for.
                if (string.IsNullOrWhiteSpace(recommendationName))
                    recommendationName = "default";

                if (representation == null)
                {
                    isError = true;
                    // GetErrorPayload yields only a property, so braces are added here to make a
                    // complete object such as {"Error":"..."}.
                    return "{" + GetErrorPayload(string.Format("Product recomendation configuration not found for '{0}'", recommendationName)) + "}";
                }

                // The configured spelling replaces the requested one. The profile key
                // LookupHash_{name} and the queued message name are then the same whatever casing
                // the caller used.
                if (!string.IsNullOrWhiteSpace(representation.Name))
                    recommendationName = representation.Name;

                if (!representation.Lookups.Any())
                {
                    isError = true;
                    return "{" + GetErrorPayload(string.Format("No product recomendation lookups configured for '{0}'", recommendationName)) + "}";
                }


                WebVisitor webVisitor = null;
                string errorMessage = string.Empty;
                List<string> payloadLines = new List<string>();
                // Mirrors payloadLines as name-to-value pairs for the queued message. A later
                // lookup with the same name overwrites the earlier value here, while payloadLines
                // keeps both lines.
                Dictionary<string, string> fieldUpdates = new Dictionary<string, string>();
                // Stays "0" unless a lookup table with a mapVersion attribute is read. It is
                // queued as the message's MappingVersion.
                string payloadLookupHash = "0";

                // When the configuration persists hashes and both a visitor and a hash are given,
                // the hash is saved on the profile under LookupHash_{name}, so a later call
                // without a hash can read it back in the Table branch. A failure here is only
                // logged and the request carries on. A visitor loaded here is reused by Profile
                // lookups.
                if (representation.PersistLookupHash == true && !string.IsNullOrWhiteSpace(visitorID) && !string.IsNullOrWhiteSpace(lookupHash))
                {
                    //Try to get the field update hash for the customer and if not the default
                    try
                    {
                        webVisitor = WebCacheAccess.Instance.GetWebVisitor(visitorID, false);
                        if (webVisitor == null)
                        {
                            TraceLogHelper.SendTraceInformation("Getting Recommendation Payload - visitor profile not found", LogLevel.Information, visitorID);
                        }
                        else
                        {
                            webVisitor.SetValue(string.Format("LookupHash_{0}", recommendationName), lookupHash, true);
                            bool updateSuccessful = WebCacheAccess.Instance.SetWebVisitor(visitorID, webVisitor, String.Empty, false, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLogHelper.SendTraceError(ex, "Getting Recommendation Payload - error saving lookup has to profile", visitorID);
                    }
                }

                

                // Lookups run in configuration order. exitForLoop is set once a lookup has
                // produced its answer and returnAll is false.
                foreach (ProductRecommendationLookup lkup in representation.Lookups)
                {
                    bool exitForLoop = false;
                    
                    switch (lkup.RecType)
                    {
                        case RecommendationType.Profile:
                            {
                                // Profile lookups need a visitor. Without one this lookup is
                                // skipped and the loop moves on, so a later lookup can still
                                // answer.
                                if (string.IsNullOrWhiteSpace(visitorID))
                                    continue;

                                if (webVisitor == null)
                                    webVisitor = WebCacheAccess.Instance.GetWebVisitor(visitorID, false);

                                if (webVisitor == null)
                                {
                                    TraceLogHelper.SendTraceInformation("Getting Recommendation Payload - visitor profile not found", LogLevel.Information, visitorID);
                                    // When the profile is missing, the lookup's DefaultResponse,
                                    // or an empty array if none is set, is emitted. The continue
                                    // then moves to the next lookup without ending the loop, even
                                    // when returnAll is false.
                                    if (string.IsNullOrWhiteSpace(lkup.DefaultResponse))
                                    {
                                        payloadLines.Add(string.Format("\"{0}\":[]", lkup.ResponseName));
                                        fieldUpdates[lkup.ResponseName] = "[]";
                                    }
                                    else
                                    {
                                        payloadLines.Add(string.Format("\"{0}\":{1}", lkup.ResponseName, lkup.DefaultResponse));
                                        fieldUpdates[lkup.ResponseName] = lkup.DefaultResponse;
                                    }
                                    continue;
                                }

                                

                                // The first attribute value of the named profile parameter is
                                // written unquoted as the property value, so it must already be
                                // JSON text, for example an array such as [1,2].
                                DatabaseValue webParameter = webVisitor.GetDatabaseValue(lkup.ParameterName);

                                if (webParameter == null || !webParameter.AttributeValues.Any() || webParameter.AttributeValues.First() == null)
                                {
                                    if (string.IsNullOrWhiteSpace(lkup.DefaultResponse))
                                    {
                                        payloadLines.Add(string.Format("\"{0}\":[]", lkup.ResponseName));
                                        fieldUpdates[lkup.ResponseName] = "[]";
                                    }
                                    else
                                    {
                                        payloadLines.Add(string.Format("\"{0}\":{1}", lkup.ResponseName, lkup.DefaultResponse));
                                        fieldUpdates[lkup.ResponseName] = lkup.DefaultResponse;
                                    }
                                }
                                else if (webParameter != null && webParameter.AttributeValues.Any())
                                {
                                    payloadLines.Add(string.Format("\"{0}\":{1}", lkup.ResponseName, webParameter.AttributeValues.First()));
                                    fieldUpdates[lkup.ResponseName] = webParameter.AttributeValues.First();
                                }

                                // This is reached whether the value came from the profile or from
                                // the default. With returnAll false, a Profile lookup that loaded
                                // a visitor therefore always ends the loop.
                                if (!returnAll)
                                    exitForLoop = true;
                            }
                            break;
                        case RecommendationType.Table:
                            {
                                // A missing table name or client id records an error but adds no
                                // line. The error is reported only if no lookup produces any line
                                // at all.
                                if (string.IsNullOrWhiteSpace(lkup.TableName))
                                {
                                    errorMessage = GetErrorPayload("No lookup table name configured");
                                    if (!returnAll)
                                        exitForLoop = true;
                                }
                                else
                                {
                                    if (!representation.ClientID.HasValue)
                                    {
                                        errorMessage = GetErrorPayload("No client id has been configured");
                                        if (!returnAll)
                                            exitForLoop = true;
                                    }
                                    else
                                    {
                                        // When no hash was supplied and returnAll is false, this
                                        // lookup only records an error, and the break leaves the
                                        // switch, so the loop continues with the next lookup. When
                                        // returnAll is true, the hash saved on the profile by an
                                        // earlier call is tried instead.
                                        if (string.IsNullOrWhiteSpace(lookupHash))
                                        {
                                            //see if we can get a lookup hash from the visitor
                                            if (!returnAll)
                                            {
                                                //no hash and not a default type of request, so we cannot do a mapping lookup
                                                errorMessage = GetErrorPayload("No lookup hash supplied");
                                                break;
                                            }
                                            else if (representation.PersistLookupHash == true && !string.IsNullOrWhiteSpace(visitorID))
                                            {
                                                //Try to get the field update hash for the customer and if not the default
                                                try 
                                                {
                                                    // The visitor is reloaded here even if it was loaded
                                                    // earlier. Only a string-valued LookupHash_{name}
                                                    // parameter is taken as the hash.
                                                    webVisitor = webVisitor = WebCacheAccess.Instance.GetWebVisitor(visitorID, false);
                                                    if (webVisitor == null)
                                                    {
                                                        TraceLogHelper.SendTraceInformation("Getting Recommendation Payload - visitor profile not found", LogLevel.Information, visitorID);
                                                    }
                                                    else
                                                    {
                                                        WebParameter parameter = webVisitor.GetParameterOnName(string.Format("LookupHash_{0}", recommendationName));
                                                        if (parameter != null && parameter.Value is string)
                                                        {
                                                            lookupHash = (string)parameter.Value;
                                                        }
                                                    }
                                                }
                                                catch(Exception ex)
                                                {
                                                    TraceLogHelper.SendTraceError(ex, "Getting Recommendation Payload - error loading visitor profile", visitorID);
                                                }
                                            }

                                            // If there is still no hash, each field's default
                                            // value (or an empty string) and the lookup's default
                                            // response are emitted without reading any table.
                                            if (string.IsNullOrWhiteSpace(lookupHash))
                                            {
                                                //there is no field hash on the visitor, so return the default values for them
                                                foreach (ProductRecommendationField field in lkup.Fields)
                                                { 
                                                    if (string.IsNullOrWhiteSpace(field.DefaultValue))
                                                    {
                                                        payloadLines.Add(string.Format("\"{0}\":\"\"", field.Name));
                                                        fieldUpdates[field.Name] = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        payloadLines.Add(string.Format("\"{0}\":\"{1}\"", field.Name, field.DefaultValue));
                                                        fieldUpdates[field.Name] = field.DefaultValue;
                                                    }
                                                }

                                                if (string.IsNullOrWhiteSpace(lkup.DefaultResponse))
                                                {
                                                    payloadLines.Add(string.Format("\"{0}\":[]", lkup.ResponseName));
                                                    fieldUpdates[lkup.ResponseName] = "[]";
                                                }
                                                else
                                                {
                                                    payloadLines.Add(string.Format("\"{0}\":{1}", lkup.ResponseName, lkup.DefaultResponse));
                                                    fieldUpdates[lkup.ResponseName] = lkup.DefaultResponse;
                                                }

                                                if (!returnAll)
                                                    exitForLoop = true;

                                                break;
                                            }
                                        }

                                        // The table may come from memory, the cache or the
                                        // service, and may be stale. It is an XML element whose f
                                        // children describe fields (n is the field name, l is the
                                        // record attribute that holds it) and whose r children are
                                        // records keyed by their l attribute, with p holding the
                                        // response JSON.
                                        XElement lookupTable = GetLookupTable(representation.ClientID.Value, lkup, false);
                                        if (lookupTable == null)
                                        {
                                            errorMessage = GetErrorPayload("No lookup table returned from the database");
                                            if (!returnAll)
                                                exitForLoop = true;
                                        }
                                        else
                                        {
                                            //get the current mapping version from the parent lookup table
                                            //we need it to be there for the pelnerex distributed lookup to work
                                            if (lookupTable.Attribute("mapVersion") != null)
                                                payloadLookupHash = lookupTable.Attribute("mapVersion").Value;

                                            //check if the fields in the lookup still exist in the table
                                            //if they don't we need to refresh the table
                                            bool reloadTable = false;

                                            // If any configured field is not described in the
                                            // table, the table is reloaded once, skipping memory
                                            // and cache, so a table built for an older field list
                                            // gets replaced.
                                            foreach (ProductRecommendationField field in lkup.Fields)
                                            {
                                                XElement fieldElem = lookupTable.Elements("f")
                                                  .Where(elemF => elemF.Attribute("n") != null && field.Name.Equals(elemF.Attribute("n").Value, StringComparison.InvariantCultureIgnoreCase))
                                                  .FirstOrDefault();
                                                if (fieldElem == null || fieldElem.Attribute("l") == null)
                                                {
                                                    reloadTable = true;
                                                    break;
                                                }
                                            }

                                            //this bits take all the retrieved metadata lines, which match the correct scheme - table and loops through
                                            //them to see if any of the fields from the xsd would be missing, we do this instead of looking in the 
                                            //cube directly because at this point we don't know if there are any records or if the lines returned are the default 
                                            //lines representing those that are missing
                                            //a caveat of this approach is if a metadata line is missing from the cube, for example it has been deleted or the
                                            //contact key returns no values then the lines relating to that content item will be missing, thus resulting in the cube being
                                            //refreshed on each request. We could get around this by returning an empty list of lines when no results are found but this
                                            //again is making the cube responsible for returning a default a value which is carried out when we default the lines when we load them
                                            //from the cube record. This means we have three places where we default the response - cube, dll caching and here!

                                            if (reloadTable)
                                            {
                                                // The forced reload goes straight to the service. A
                                                // null result records an error, and continue moves
                                                // to the next lookup without ending the loop.
                                                lookupTable = GetLookupTable(representation.ClientID.Value, lkup, true);
                                                if (lookupTable == null)
                                                {
                                                    errorMessage = GetErrorPayload("No lookup table returned from the database");
                                                    continue;
                                                }
                                            }

                                            //get defaults if there is no match
                                            reloadTable = false;
                                            // Maps each configured field name to the record
                                            // attribute holding its value. For example, field
                                            // Colour with <f n="colour" l="c1"/> maps Colour to
                                            // c1, since names compare case-insensitively.
                                            Dictionary<string, string> fields = new Dictionary<string, string>();
                                            
                                            foreach (ProductRecommendationField field in lkup.Fields)
                                            {
                                                XElement fieldElem = lookupTable.Elements("f")
                                                  .Where(elemF => elemF.Attribute("n") != null && field.Name.Equals(elemF.Attribute("n").Value, StringComparison.InvariantCultureIgnoreCase))
                                                  .FirstOrDefault();
                                                if (fieldElem == null || fieldElem.Attribute("l") == null)
                                                {
                                                    reloadTable = true;
                                                    break;
                                                }

                                                fields[field.Name] = fieldElem.Attribute("l").Value;
                                            }

                                            // If the fields still do not match after the reload,
                                            // the error is recorded and this lookup adds no lines.
                                            if (reloadTable)
                                            {
                                                errorMessage = GetErrorPayload("There is a field mismatch between the lookup table and the configuration");
                                                continue;
                                            }

                                            //look for lookup hash match
                                            XElement recordElement = lookupTable.Elements("r")
                                              .Where(elem => elem.Attribute("l") != null && elem.Attribute("l").Value == lookupHash)
                                              .FirstOrDefault();

                                            // A record matches only when its l attribute equals
                                            // the lookup hash exactly, including case.
                                            if (recordElement != null)
                                            {
                                                //match found, basically a field update hash lookup, so return the field values from the attribute for that record
                                                foreach (KeyValuePair<string, string> pair in fields)
                                                {
                                                    // A record without a field's attribute gives an
                                                    // empty string for that field. With the mapping
                                                    // above, <r l="abc" c1="red" p="[5]"/> gives
                                                    // "Colour":"red" and the response [5].
                                                    string value = string.Empty;

                                                    if (recordElement.Attribute(pair.Value) != null)
                                                        value = recordElement.Attribute(pair.Value).Value;

                                                    payloadLines.Add(string.Format("\"{0}\":\"{1}\"", pair.Key, value));
                                                    fieldUpdates[pair.Key] = value;
                                                }

                                                // The response falls back to an empty array when the
                                                // record has no p attribute.
                                                string responseValue = "[]";

                                                if (recordElement.Attribute("p") != null)
                                                    responseValue = recordElement.Attribute("p").Value;

                                                payloadLines.Add(string.Format("\"{0}\":{1}", lkup.ResponseName, responseValue));
                                                fieldUpdates[lkup.ResponseName] = responseValue;
                                            }
                                            else
                                            {
                                                // When no record has this hash, the fields get their
                                                // defaults and the response gets DefaultResponse or
                                                // [], the same as in the no-hash case above.
                                                foreach (ProductRecommendationField field in lkup.Fields)
                                                {
                                                    if (string.IsNullOrWhiteSpace(field.DefaultValue))
                                                    {
                                                        payloadLines.Add(string.Format("\"{0}\":\"\"", field.Name));
                                                        fieldUpdates[field.Name] = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        payloadLines.Add(string.Format("\"{0}\":\"{1}\"", field.Name, field.DefaultValue));
                                                        fieldUpdates[field.Name] = field.DefaultValue;
                                                    }
                                                }

                                                if (string.IsNullOrWhiteSpace(lkup.DefaultResponse))
                                                {
                                                    payloadLines.Add(string.Format("\"{0}\":[]", lkup.ResponseName));
                                                    fieldUpdates[lkup.ResponseName] = "[]";
                                                }
                                                else
                                                {
                                                    payloadLines.Add(string.Format("\"{0}\":{1}", lkup.ResponseName, lkup.DefaultResponse));
                                                    fieldUpdates[lkup.ResponseName] = lkup.DefaultResponse;
                                                }
                                            }

                                            // This is set for both the match and the no-match
                                            // outcome, so with returnAll false the first table
                                            // that loads with matching fields ends the loop.
                                            if (!returnAll)
                                                exitForLoop = true;
                                        }

                                        
                                    }
                                }
                            }
                            break;
                    }

                    if (exitForLoop)
                        break;
                }

                // Errors surface only when nothing was produced. If any line exists, recorded
                // errors are dropped and isError is false.
                if (!payloadLines.Any() && string.IsNullOrWhiteSpace(errorMessage))
                    errorMessage = GetErrorPayload("No recommendation lookups available");

                if (!payloadLines.Any() && !string.IsNullOrWhiteSpace(errorMessage))
                {
                    isError = true;
                    payloadLines.Add(errorMessage);
                }
                else
                {
                    isError = false;
                }

                // Each payload line goes on its own row between an opening and a closing brace, so
                // the result is always a single JSON object.
                StringBuilder sb = new StringBuilder();
                //build payload
                sb.AppendLine("{");

                for (int lineIndex = 0; lineIndex < payloadLines.Count; lineIndex++)
                {
                    string line = payloadLines[lineIndex];
                    // Compares by position, so only the final line gets no comma.
                    if (lineIndex == payloadLines.Count - 1)
                    {
                        sb.AppendLine(line);
                    }
                    else
                    {
                        sb.AppendLine(line + ",");
                    }
                }

                sb.AppendLine("}");

                //send response information to the database for the device restoration if we have a visitor
                try
                {
                    // A message is queued after every successful build, including error payloads,
                    // so the audit counts each call. Only the recommendation fields depend on the
                    // send flag.
                    RequestAuditUpdate audit = new RequestAuditUpdate()
                    {
                        RequestCount = 1,
                        ResultCount = 1,
                        RequestDate = DateTime.UtcNow,
                    };

                    // The endpoint is fixed route text. The braces are part of the string, and no
                    // ID is inserted into it.
                    if (String.IsNullOrWhiteSpace(visitorID))
                        audit.Endpoint = "api/recommendations";
                    else
                        audit.Endpoint = "api/recommendations/{visitorID}";

                    RecommendationMessage message = new RecommendationMessage()
                    {
                        AuditItem = audit
                    };

                    if (!string.IsNullOrWhiteSpace(visitorID))
                    {
                        // An explicit sendResponseToDatabase wins, and the configuration's
                        // SendToDatabase decides only when it is null. For example, a caller
                        // passing false with SendToDatabase true sends only the audit item.
                        if ((sendResponseToDatabase.HasValue && sendResponseToDatabase.Value == true) || (!sendResponseToDatabase.HasValue && representation.SendToDatabase == true))
                        {
                            // Without a response table name, the message keeps its constructor
                            // defaults and an error is logged, but the message is still queued.
                            if (string.IsNullOrWhiteSpace(representation.ResponseTableName))
                            {
                                TraceLogHelper.SendTraceInformation("The product recommendation configuration does not contain the resposne table name", LogLevel.Error, visitorID);
                            }
                            else
                            {
                                message.Name = recommendationName;
                                message.VisitorID = visitorID;
                                message.TableName = representation.ResponseTableName;
                                message.MappingVersion = payloadLookupHash;
                                message.LookupHash = lookupHash;
                                message.FieldValues = fieldUpdates;
                            }
                        }
                    }

                    // The message is serialized to JSON and queued with the configured
                    // MessageDaysExpiry. Any failure here is logged and leaves the returned
                    // payload unchanged.
                    WebQueueAccess.SendMessage(ConfigurationHelper.Configuration.Queues.RecommendationsQueuePath, JsonConvert.SerializeObject(message), "Recommendation", ConfigurationHelper.Configuration.AppSettings.MessageDaysExpiry);

                    TraceLogHelper.SendTraceInformation("Registering recommendation", LogLevel.Information, visitorID);
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError("Error sending recommendation message to database {0}", ex, visitorID, LogLevel.Error, recommendationName);
                }

                return sb.ToString();
            }
            catch (Exception exp)
            {
                // Any other failure while building the payload falls through to a generic error
                // object with isError true.
                TraceLogHelper.SendTraceError("Error getting recommendation payload for {0}", exp, visitorID, LogLevel.Error, recommendationName);
            }

            isError = true;
            return "{" + GetErrorPayload("Internal server error") + "}";
        }

        /// <summary>
        /// Returns the XML lookup table for one lookup, trying the in-memory slot, then the shared
        /// cache, then the agent service. When the table's refreshDate is older than
        /// RefreshInterval minutes, it also asks the service for a background rebuild. forceRefresh
        /// skips memory and cache. Returns null on failure or when the service returns nothing.
        /// </summary>
        private static XElement GetLookupTable(Guid clientID, ProductRecommendationLookup lkup, bool forceRefresh)
        {
            // The same key is used for memory, cache and refresh tracking; for example, schema
            // Sales and table Recs give sales_recs.
            string key = (lkup.SchemaName + "_" + lkup.TableName).ToLower();

            try
            {
                XElement lookupTable = null;

                TraceLogHelper.SendTraceInformation("Getting lookup table '{0}'", key);

                // The static field is read once into a local, so a concurrent request replacing
                // _lastTable cannot change the table between the checks below.
                RecommendationLookupTable lastTable = _lastTable;
                bool inMemoryRefreshPending = false;

                if (!forceRefresh && lastTable != null && lastTable.Key == key && lastTable.LookupTable != null)
                {
                    TraceLogHelper.SendTraceInformation("Lookup table found in memory '{0}'", key);
                    lookupTable = lastTable.LookupTable;

                    //see if we need to refresh the cube
                    //if we have the lookup table in memory
                    bool issueRefresh = false;
                    DateTime refreshDate;

                    if (lookupTable.Attribute("refreshDate") == null || !DateTime.TryParse(lookupTable.Attribute("refreshDate").Value, out refreshDate))
                    {
                        issueRefresh = true;
                    }
                    else
                    {
                        // The table is stale when refreshDate is earlier than now minus
                        // RefreshInterval minutes, for example an interval of 30 and a table
                        // refreshed 40 minutes ago. A missing or unparsable date also counts as
                        // stale.
                        if (refreshDate < DateTime.UtcNow.AddMinutes(-1 * lkup.RefreshInterval))
                            issueRefresh = true;
                    }

                    //get an update if the table should be updated and no update exists
                    if (issueRefresh == true)
                    {
                        //Test for another request for the same key
                        if (_loadRequests == null)
                            _loadRequests = new List<LoadRequest>();

                        // The first request to see a stale table records a load request, asks for
                        // a rebuild and keeps serving the stale copy. A later request that finds a
                        // request already recorded drops the memory copy, tries the cache instead
                        // and sets inMemoryRefreshPending.
                        lock (_loadRequests)
                        {
                            LoadRequest ldRequest = _loadRequests.Where(rq => rq.Key == key).FirstOrDefault();

                            if (ldRequest == null)
                            {
                                _loadRequests.Add(new LoadRequest() { Key = key, RequestDate = DateTime.UtcNow });
                            }
                            else
                            {
                                lookupTable = null;
                                inMemoryRefreshPending = true;
                                TraceLogHelper.SendTraceInformation("Lookup table requires a refresh '{0}', checking the cache", key);
                            }
                        }

                        if (lookupTable != null)
                        {
                            //refresh table in the background
                            TraceLogHelper.SendTraceInformation("Requesting background refresh for the lookup table '{0}'", key);
                            // The refresh request only starts the rebuild; the stale in-memory
                            // table is still returned right after it.
                            AgentServiceClient svcAgent = new AgentServiceClient(clientID);
                            svcAgent.UpdateProductRecommendationLookup(new ProductRecommendationLookupModel()
                            {
                                DatabaseID = lkup.DatabaseID,
                                SchemaName = lkup.SchemaName,
                                TableName = lkup.TableName,
                                ResponseName = lkup.ResponseName,
                                AdditionalFields = lkup.Fields.Select(f => f.Name).ToList()
                            });
                            TraceLogHelper.SendTraceInformation("Request made for background refresh '{0}'", key);
                        }
                    }

                    if (lookupTable != null)
                        return lookupTable;
                }

                // Cache entries hold the raw XML string. A non-string or unparsable entry is
                // logged and treated as a miss, which leads on to the service.
                if (lookupTable == null && !forceRefresh)
                {
                    var o = WebCacheAccess.Instance.ProductRecommendationCache.Get(key, false);
                    if (o != null && o is string)
                    {
                        try
                        {
                            //parse the string to load the xml
                            lookupTable = XElement.Parse((string)o);
                            TraceLogHelper.SendTraceInformation("Lookup table '{0}' loaded from the cache", key);
                        }
                        catch(Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, "Error parsing recommendation lookup table", null);
                        }
                    }
                }

                if (lookupTable == null)
                {

                    //get from service
                    AgentServiceClient svcAgent = new AgentServiceClient(clientID);
                    // The service call sends the lookup's field names as AdditionalFields. An
                    // empty reply leaves the table null, and nothing is cached.
                    string lookupString = svcAgent.GetProductRecommendationLookup(new ProductRecommendationLookupModel()
                    {
                        DatabaseID = lkup.DatabaseID,
                        SchemaName = lkup.SchemaName,
                        TableName = lkup.TableName,
                        ResponseName = lkup.ResponseName,
                        AdditionalFields = lkup.Fields.Select(f => f.Name).ToList()
                    });
                    if (!string.IsNullOrWhiteSpace(lookupString))
                        lookupTable = XElement.Parse(lookupString);

                    if (lookupTable != null)
                    {
                        // Only strings that parsed successfully are cached, under the same key.
                        WebCacheAccess.Instance.ProductRecommendationCache.Put(key, lookupString, false);
                        TraceLogHelper.SendTraceInformation("Lookup table '{0}' loaded from database service", key);
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation("Lookup table '{0}' not returned from the database service", key);
                    }
                }

                // Any table obtained from the cache or the service becomes the single in-memory
                // table, replacing whatever key was held before.
                if (lookupTable != null)
                {
                    //hang on to the lookup table if it did not exist in the dictionary
                    _lastTable = new RecommendationLookupTable()
                    {
                        Key = key,
                        LookupTable = lookupTable
                    };


                    //see if we need to refresh the cube
                    //if we have the lookup table in memory or refresh done off the back of us getting one from the cache
                    //but the in the cache no longer matches that configured for the lookup
                    bool issueRefresh = false;
                    DateTime refreshDate;

                    // The staleness test is repeated because a table from the cache or the service
                    // may itself be old.
                    if (lookupTable.Attribute("refreshDate") == null || !DateTime.TryParse(lookupTable.Attribute("refreshDate").Value, out refreshDate))
                    {
                        issueRefresh = true;
                    }
                    else
                    {
                        if (refreshDate < DateTime.UtcNow.AddMinutes(-1 * lkup.RefreshInterval))
                            issueRefresh = true;
                    }

                    //get an update if the cube should be updated and no update exists
                    if (issueRefresh == true)
                    {
                        issueRefresh = false;

                        //Test for another request for the same key
                        if (_loadRequests == null)
                            _loadRequests = new List<LoadRequest>();

                        lock (_loadRequests)
                        {
                            LoadRequest ldRequest = _loadRequests
                                .Where(rq => rq.Key == key)
                                .FirstOrDefault();

                            // A refresh is sent when no request is recorded for the key or the
                            // recorded one is more than 60 seconds old. A request made 45 seconds
                            // ago is left pending; one made 65 seconds ago is renewed and sent
                            // again.
                            if (ldRequest == null || DateTime.UtcNow.Subtract(ldRequest.RequestDate).TotalSeconds > 60)
                            {
                                if (ldRequest == null)
                                {
                                    _loadRequests.Add(new LoadRequest() { Key = key, RequestDate = DateTime.UtcNow });
                                }
                                else
                                {
                                    ldRequest.RequestDate = DateTime.UtcNow;
                                }

                                issueRefresh = true;
                            }
                        }

                        if (issueRefresh)
                        {
                            //refresh table in the background
                            TraceLogHelper.SendTraceInformation("Requesting background refresh for the lookup table '{0}'", key);
                            AgentServiceClient svcAgent = new AgentServiceClient(clientID);
                            svcAgent.UpdateProductRecommendationLookup(new ProductRecommendationLookupModel()
                            {
                                DatabaseID = lkup.DatabaseID,
                                SchemaName = lkup.SchemaName,
                                TableName = lkup.TableName,
                                ResponseName = lkup.ResponseName,
                                AdditionalFields = lkup.Fields.Select(f => f.Name).ToList()
                            });
                            TraceLogHelper.SendTraceInformation("Request made for background refresh '{0}'", key);
                        }
                        else
                        {
                            TraceLogHelper.SendTraceInformation("Background refresh for the lookup table '{0}' is pending", key);
                        }
                    }else if (inMemoryRefreshPending)
                    {
                        // The loaded table is fresh and this call found a pending request earlier,
                        // so that request is removed. The in-memory path can then ask for a
                        // refresh again once the table goes stale.
                        lock (_loadRequests)
                        {
                            TraceLogHelper.SendTraceInformation("Background refresh for the lookup table '{0}' is no longer pending", key);
                            //check in memory refresh
                            LoadRequest ldRequest = _loadRequests
                                .Where(rq => rq.Key == key)
                                .FirstOrDefault();
                            if (ldRequest != null)
                                _loadRequests.Remove(ldRequest);
                        }
                    }
                }

                return lookupTable;
            }
            catch(Exception exp)
            {
                // Errors are logged and produce null, which the caller reports as no lookup table
                // returned.
                TraceLogHelper.SendTraceError("Error getting recommendationlookup for key {0}", exp, "", LogLevel.Error, key);
            }
            
            return null;
        }

        
        

        /// <summary>
        /// Returns a bare JSON property such as "Error":"No lookup hash supplied", with the message
        /// inserted as is. Callers either wrap it in braces or add it as a payload line.
        /// </summary>
        private static string GetErrorPayload(string message)
        {
            return string.Format("\"Error\":\"{0}\"", message);
        }
    }

    /// <summary>
    /// Pairs a table key with its parsed XML and backs the single in-memory slot.
    /// </summary>
    public class RecommendationLookupTable
    {
        public string Key { get; set; }
        public DateTime? UpdateRequested { get; set; }
        public XElement LookupTable { get; set; }
    }

    /// <summary>
    /// Records one pending background refresh per key and the UTC time it was last requested, which
    /// the 60-second throttle checks.
    /// </summary>
    public class LoadRequest
    {
        public string Key { get; set; }
        public DateTime RequestDate { get; set; }
    }
}
