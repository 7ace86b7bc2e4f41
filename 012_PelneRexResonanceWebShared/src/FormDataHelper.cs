/*
 * Processes a submitted web form and returns the URL the visitor should be sent to next. The
 * "nortalia" control fields are first copied from the item list onto the form's own properties.
 * The visitor ID is then decrypted, and the form-processing plugins run. When configured, the
 * remaining fields are written to the cached visitor profile. Finally the whole form is serialized
 * to a queue and a FormSubmission event is raised. Each stage after parsing has its own catch that
 * logs and carries on, so a failing plugin, cache update, queue send or event still yields the
 * redirect URL; other failures, such as in decryption, are logged and rethrown. Order matters: the
 * cache lookup can replace the visitor ID, and the queue message and event then carry the replaced
 * value.
 */
#nullable enable
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
   public class FormDataHelper
    {
        /// <summary>
        /// A null form returns null. A form with no items returns RedirectURL at once, so plugins,
        /// caching, queueing and the event are all skipped for it.
        /// </summary>
        public static async Task<string?> ProcessFormDataAsync(NORTALIAFormData formData, RequestDetails requestDetails)
        {
            try
            {
                ///---------------------------------------------------
                ///   Check if there are populated Items in the formData object
                ///   1.   If no  => Return the Redirect URL
                ///   2.   If Yes => Continue with processing
                ///---------------------------------------------------
                if ( formData == null )
                    return null;

                if ( formData.Items == null || formData.Items.Count == 0 )
                    return formData.RedirectURL;

                ///---------------------------------------------------
                ///   2. Populate FormData object from items
                ///---------------------------------------------------

                if (formData.Items is not null && formData.Items.Any())
                {

                    // Keys are matched case-sensitively and each match overwrites the property. If
                    // a key appears twice with non-blank values, the last one wins.
                    foreach (var item in formData.Items)
                    {
                        // Blank values are skipped, so an empty "nortalia" field never clears a value
                        // already set on the form.
                        if (!string.IsNullOrWhiteSpace(item.Value))
                        {
                            // Keys that match no case are left alone here. They remain in Items,
                            // and the cache step may write them to the visitor profile.
                            switch (item.Key)
                            {
                                case "nortaliaExID": //Execution ID
                                    {

                                        // A value that is not an integer, such as "12a", leaves
                                        // ChannelExecutionID unchanged; "42" sets it to 42.
                                        if (int.TryParse(item.Value, out var cid))
                                            formData.ChannelExecutionID = cid;
                                        break;
                                    }
                                case "nortaliaCID": //Contact ID
                                    {
                                        formData.RPContactID = item.Value;
                                        break;
                                    }
                                case "nortaliaFormID": //Form ID
                                    {
                                        formData.FormID = item.Value;
                                        break;
                                    }
                                case "nortaliaPagePublishID":  //Page Published ID
                                    {
                                        formData.PublishID = item.Value;
                                        break;
                                    }
                                case "nortaliaVisitorID":  //Visitor ID
                                    {
                                        formData.VisitorID = item.Value;
                                        break;
                                    }
                                case "nortaliaDeviceID":  //Device ID
                                    {
                                        formData.DeviceID = item.Value;
                                        break;
                                    }
                                case "nortaliaImpID":  //Impression ID
                                    {
                                        formData.ImpressionID = item.Value;
                                        break;
                                    }
                                case "nortaliaTrKey":  //Trigger Key
                                    {
                                        formData.TriggerKey = item.Value;
                                        break;
                                    }
                                case "nortaliaEmail":  //Email address
                                    {
                                        formData.EmailAddressField = item.Value;
                                        break;
                                    }
                                case "nortaliaID": //File ID
                                     
                                    // The file ID is set only when the value parses as a Guid;
                                    // otherwise FileID keeps its prior value.
                                    if (Guid.TryParse(item.Value, out Guid fid))
                                        formData.FileID = fid;
                                    break;
                            }
                        }
                    }
                }

            ///---------------------------------------------------
            ///   2.5. Plugin - FormProcessing
            ///---------------------------------------------------
            formData.VisitorID = WebConfigurationHelper.GetDecryptedVisitorID(formData.VisitorID);
            // By this point the visitor ID has been decrypted, so plugins and the later stages see
            // the decrypted value. This outer catch covers a failure to fetch the plugin list.
            try
                {
                    var plugins = RealtimePluginAccess.GetFormProcessingPlugins();
                    foreach (var pluginFactory in plugins)
                    {
                        // The per-plugin catch logs the plugin's name and moves on to the next
                        // plugin, so one failing plugin does not stop the rest.
                        try
                        {
                            var plugin = pluginFactory.GetPlugin();

                            // A factory whose plugin does not implement IFormProcessingPlugin is
                            // skipped without logging.
                            if (plugin is IFormProcessingPlugin ppi)
                            {
                                // Plugins run one at a time, each awaited in list order. Any
                                // change a plugin makes to formData is seen by later plugins and
                                // carried into the cache, the queue message and the event.
                                await ppi.ExecuteAsync(formData).ConfigureAwait(false);
                            }

                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, "Plugin form preprocessing: " + pluginFactory.Name, formData.VisitorID, RealtimeLogCategory.Shared);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError(ex, "Plugin form preprocessing", formData.VisitorID, RealtimeLogCategory.Shared);
                }

                ///---------------------------------------------------
                ///   3. Create a queue message
                ///---------------------------------------------------
                TraceLogHelper.SendTraceInformation("Form submission received. Form ID: {0}  Page Publish ID:  {1}  Device ID:   {2}", level: global::Microsoft.Extensions.Logging.LogLevel.Information,
                    formData.VisitorID, formData.FormID, formData.PublishID, formData.DeviceID);

            ///---------------------------------------------------
            ///   4. Check if we are updating the visitor cache with the form field data
            ///---------------------------------------------------
            try
            {
                // Only non-"nortalia" items are written to the profile, overwriting existing values;
                // the control fields are kept out of it.
                if (WebConfigurationHelper.Configuration.AppSettings.CacheWebFormData && !String.IsNullOrEmpty(formData.VisitorID))
                {
                    // Get cached visitor
                    var visitorDetailsResult = await WebCacheAccess.Instance.GetWebVisitorResultAsync(formData.VisitorID, false, true).ConfigureAwait(false);
                    // The lookup can report a different visitor ID from the one on the form. When
                    // it is non-empty, it replaces the form's ID for everything that follows.
                    var visitorDetails = visitorDetailsResult.Visitor;
                    if (!string.IsNullOrEmpty(visitorDetailsResult.VisitorID))
                    {
                        formData.VisitorID = visitorDetailsResult.VisitorID;
                    }
                    // When no visitor is found, the profile is neither updated nor sent on, but
                    // queueing and the event still go ahead.
                    if (visitorDetails != null)
                    {
                        
                        foreach (var item in formData.Items)
                        {
                            // The prefix test is case-sensitive, so a key such as "NortaliaX" is
                            // written to the profile. Unlike the control-field pass, blank values
                            // are also written here, replacing existing ones.
                            if (!item.Key.StartsWith("nortalia"))
                            {
                                visitorDetails.SetValue(
                                    gid: item.Key,
                                    value: item.Value,
                                    overrideIfExists: true);
                            }
                        }

                        // Send new details to UDL
                        var dataTransferHelper = new CacheDataTransferHelper();
                        // The updated profile is sent on first and then stored back in the cache,
                        // both under the possibly replaced visitor ID and the form's device ID.
                        await dataTransferHelper.SendDataAsync(formData.VisitorID, formData.DeviceID, visitorDetails, null,
                            null, requestDetails, trackingMode: TrackingMode.Standard).ConfigureAwait(false);

                        // Send the cache
                        await WebCacheAccess.Instance.SetWebVisitorAsync(formData.VisitorID, visitorDetails, formData.DeviceID, true, false).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError("Form processing - data transfer", ex, formData.VisitorID, global::Microsoft.Extensions.Logging.LogLevel.Error, RealtimeLogCategory.Shared);
            }


            //***** Get Queue config  requirements

            var queueName = "NORTALIAWebFormSubmission";  //default
                // When the queue path setting is empty or cannot be read, "NORTALIAWebFormSubmission"
                // is used.
                try
                {
                    //** Get the queue name for webtracking from the settings and default if not found
                    var inboundQueue = WebConfigurationHelper.Configuration.Queues.FormQueuePath;
                    // An empty setting keeps the default queue name. A failure while reading the
                    // setting is logged, and the default is kept as well.
                    if (!string.IsNullOrEmpty(inboundQueue))
                        queueName = inboundQueue;
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError("Form processing - queue set up", ex, formData.VisitorID, global::Microsoft.Extensions.Logging.LogLevel.Error, RealtimeLogCategory.Shared);
                }

                //********  Generate the message

                try
                {
                    // The whole form object is serialized with Newtonsoft.Json, including Items
                    // and the parsed control fields. It is sent as a "WebForm" message, with its
                    // expiry in days taken from the app settings.
                    WebQueueAccess.SendMessage(queueName, JsonConvert.SerializeObject(formData), "WebForm", WebConfigurationHelper.Configuration.AppSettings.MessageDaysExpiry);
                    TraceLogHelper.SendTraceInformation("Form submission message sent. Form ID: {0}  Page Publish ID:  {1}  Device ID:   {2}", level: global::Microsoft.Extensions.Logging.LogLevel.Information,
                        formData.VisitorID, formData.FormID, formData.PublishID, formData.DeviceID);
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError("Form submission error sending message. Form ID: {0}  Page Publish ID:  {1}  Device ID:   {2}", ex,
                         formData.VisitorID, global::Microsoft.Extensions.Logging.LogLevel.Error, formData.FormID, formData.PublishID, formData.DeviceID);
                }


                //****** Event tracking
                try
                {
                    // EventTime is local server time in the sortable "s" format,
                    // yyyy-MM-ddTHH:mm:ss, with no time zone.
                    var evnt = new RealtimeEvent { EventName = "FormSubmission", DeviceID = formData.DeviceID, VisitorID = formData.VisitorID, EventTime = DateTime.Now.ToString("s"), ImpressionID = formData.ImpressionID };
                    evnt.ChannelExecutionID = formData.ChannelExecutionID;
                    evnt.RPContactID = formData.RPContactID;


                    // Attempt to parse the page ID (if this was sent)
                    if (!string.IsNullOrEmpty(formData.PublishID))
                    {
                        // For long running sessions - we may have the URL in the page published ID
                        if (int.TryParse(formData.PublishID, out int ppID))
                        {
                            // A numeric publish ID such as "123" sets PagePublishedID to 123.
                            evnt.PagePublishedID = ppID;
                        }
                        else
                        {
                            // A value that is not numeric, such as a page URL path, is stored as
                            // the request URL instead.
                            evnt.RequestURL = formData.PublishID;
                        }
                    }


                    if (!string.IsNullOrEmpty(formData.FormID))
                    {
                        // EventDetail on the event is set only when a form ID is present. The
                        // cache arguments below carry FormID either way.
                        evnt.EventDetail = formData.FormID;

                    }

                    // The send is not awaited here. Any exception raised while the event is being
                    // built or sent is swallowed, so the redirect URL is still returned.
                    WebEventHelper.SendEventAsyncNoWait(new EventCacheArguments
                    {
                        ClientID = WebConfigurationHelper.ClientID.ToString(),
                        DeviceID = formData.DeviceID,
                        EventDetail = formData.FormID,
                        EventName = "FormSubmission",
                        Event = evnt,
                        PublishID = formData.PublishID,
                        VisitorID = formData.VisitorID,
                        Config = WebConfigurationHelper.Configuration,
                        Logger = TraceLogHelper.Logger
                    });

                }
                catch (Exception)
                {
                }


                // This can be null when the form carries no redirect URL.
                return formData.RedirectURL;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "ProcessFormData", category: RealtimeLogCategory.Shared);
                // The error is logged once, then rethrown with its original stack trace to the
                // caller.
                throw;
            }
        }


    }
}
