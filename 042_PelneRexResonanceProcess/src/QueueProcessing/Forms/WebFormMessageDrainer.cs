/*
 * Turns each JSON web form submission taken from a queue into a stored form submission. The
 * message is deserialized and checked, and may be copied to a file queue and sent as an XML
 * trigger message to a listener queue. Then it is matched to a published web form definition,
 * first through the in-memory cache and then through the operations database. Each form element's
 * submitted value is checked, and the result goes to the reader's cache as a submission, with a
 * notification when the form lists notification addresses. The queue instance and storage data
 * context are created on first use and kept, while the form and history cache is cleared at the
 * start of every message.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms;

/// <summary>
/// Holds state across messages, so fields set while handling one message are reused for the next
/// one this drainer handles.
/// </summary>
class WebFormMessageDrainer : MessageDrainerBase<WebFormQueueReader>
{
    /// <summary>
    /// Send-side queue instance for trigger messages; it is created the first time a trigger is
    /// sent and reused afterwards.
    /// </summary>
    private IQueueInstance _qlInstance;
    /// <summary>
    /// Created on the first form that has to be loaded from the database, then kept for the
    /// drainer's lifetime.
    /// </summary>
    private StorageDataContext _storageDataContext = null;
    /// <summary>
    /// Forms and publish history records already looked up, each stamped with the UTC time it was
    /// added.
    /// </summary>
    private readonly WebFormDrainingCacheItems _currentCache = new();

    public WebFormMessageDrainer(
        WebFormQueueReader reader, 
        string queueName,
        DateTime? queuesUpdated) : base(reader, queueName, queuesUpdated)
    {
    }

    /// <summary>
    /// Returning true declares that this drainer accepts JSON messages, which are handled by
    /// ReadJsonMessageAsync.
    /// </summary>
    protected override bool SupportsJsonRead
    {
        get
        {
            return true;
        }
    }

    protected override string QueueType
    {
        get { return "Web Form"; }
    }

    protected override async Task ReadJsonMessageAsync(string jsonMessage)
    {
        try
        {
            // Runs before any lookups so every lookup for this message starts from the cache's
            // cleared state.
            _currentCache.ClearCaches();

            // A config value that isn't a bool counts as false, so the raw message is only copied
            // to the file queue when the setting is explicitly true.
            if (this._reader.ConfigValues["WebFormOutputToFile"] as bool? ?? false)
            {
                this._reader.Cache.AddToFileQueue(jsonMessage);
            }

            var formData = JsonSerializer.Deserialize<NORTALIAFormData>(jsonMessage);

            // Also covers a null result from deserializing, since both null-conditional reads then
            // give null and the message is dropped.
            if (string.IsNullOrWhiteSpace(formData?.FormID) && formData?.FileID is null)
            {
                // Not a valid form submission message, invalid ids
                return;
            }

            // A null Items list and an empty one are both rejected here, which lets later code use
            // formData.Items without null checks.
            if (formData.Items?.Any() != true)
            {
                // Not a valid form submission message, no form values to submit!
                return;
            }

            // If a message is required to be sent to an ops trigger path, build it here
            string topLevelEmailSendAddress = string.Empty;
            if (!string.IsNullOrWhiteSpace(formData.EmailAddressField))
            {
                // Key matching is exact and case-sensitive; if EmailAddressField is "email" and an
                // item has key "email", that item's value becomes the submission's email address.
                var topLevelEmail = formData.Items.FirstOrDefault(i => i.Key == formData.EmailAddressField);
                topLevelEmailSendAddress = topLevelEmail?.Value;
            }
            // Failures while building or sending the trigger are logged and swallowed, so the form
            // submission below is still processed.
            try
            {
                // A trigger is sent only when the listener is enabled, has a queue path, and the
                // message carries a trigger key.
                if (this._reader.ServiceConfiguration.QueueListener.IsEnabled &&
                    !string.IsNullOrWhiteSpace(this._reader.ServiceConfiguration.QueueListener.QueuePath) &&
                    !string.IsNullOrWhiteSpace(formData.TriggerKey))
                {
                    // Send a trigger message
                    var triggerKey = formData.TriggerKey;
                    var sendAddress = string.Empty;
                    var rootXml = new XElement("Root");
                    var paramsXml = new XElement("Parameters");
                    rootXml.Add(paramsXml);

                    foreach (var item in formData.Items)
                    {
                        // Items with a blank key or a null or empty value are left out, while
                        // whitespace-only values are kept.
                        if (!string.IsNullOrWhiteSpace(item.Key) && !string.IsNullOrEmpty(item.Value))
                        {
                            // A "sendaddress" item becomes the trigger's SendAddress rather than a
                            // parameter. Keys starting with "nortalia" are internal and are left out.
                            if (item.Key.Equals("sendaddress", StringComparison.InvariantCultureIgnoreCase))
                            {
                                sendAddress = item.Value;
                            }
                            else if (!item.Key.StartsWith("nortalia"))
                            {
                                // EncodeName turns keys that aren't valid XML names into valid
                                // element names; for example "first name" becomes
                                // "first_x0020_name".
                                paramsXml.Add(new XElement(XmlConvert.EncodeName(item.Key), item.Value));
                            }
                        }
                    }
                    // The top-level email is used only as a fallback when no "sendaddress" item
                    // supplied a value.
                    if (!string.IsNullOrEmpty(topLevelEmailSendAddress) && string.IsNullOrWhiteSpace(sendAddress))
                    {
                        sendAddress = topLevelEmailSendAddress;
                    }

                    // The result looks like
                    // <Root><Parameters>…</Parameters><TriggerKey>k</TriggerKey><SendAddress>a</SendAddress></Root>,
                    // and SendAddress is omitted when empty.
                    rootXml.Add(new XElement("TriggerKey", triggerKey));
                    if (!string.IsNullOrWhiteSpace(sendAddress))
                    {
                        rootXml.Add(new XElement("SendAddress", sendAddress));
                    }

                    if (this._qlInstance == null)
                    {
                        var wcf = this._reader.ConnectionStrings.ClientAccess.GetObjectCollection<QueueConnectors>()
                            .GetWebQueueConnector();
                        this._qlInstance = await wcf.GetInstanceAsync(
                            this._reader.ServiceConfiguration.QueueListener.QueuePath,
                            QueueFunction.Send);
                    }
                    // Sends the XML as a string on the Web platform with an empty string as the
                    // last argument.
                    await this._qlInstance.SendMessageAsync(rootXml.ToString(), QueuePlatform.Web, string.Empty);
                }
            }
            catch (Exception ex)
            {
                this._reader.LogMessage("Error sending ops trigger message", TraceEventType.Error);
                // After the log message, the exception itself is passed on for handling but not
                // rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
            }

            int? publishID = null;
            // A missing or non-numeric PublishID leaves publishID null, which later skips the
            // history lookup and leaves PublishHistoryID unset.
            if (int.TryParse(formData.PublishID, out var parsedPublishId))
            {
                publishID = parsedPublishId;
            }

            // FileID takes priority. FormID is only resolved, through the latest published history
            // record, when FileID is null.
            var formID = formData.FileID;
            WebFormContent form = null;
            if (formID == null && !string.IsNullOrWhiteSpace(formData.FormID))
            {
                // Try to load from the cache first
                form = _currentCache.WebForms
                    .FirstOrDefault(frm => frm.WebForm.PublishedIdentifier == formData.FormID)?.WebForm;

                // If we couldn't find it from the cache, try loading from the database
                if (form == null)
                {
                    // Picks the newest cached "Web Form" history record that is published under
                    // this identifier.
                    var queuedPublish = _currentCache.Histories
                        .Where(f => f.HistoryRecord.ObjectType == "Web Form" && f.HistoryRecord.IsPublished && f.HistoryRecord.PublishedIdentifier == formData.FormID)
                        .OrderByDescending(f => f.HistoryRecord.PublishedDate)
                        .FirstOrDefault()?.HistoryRecord;
                    if (queuedPublish == null)
                    {
                        // Read-only query without change tracking; the found record is cached so
                        // the next message with the same identifier skips the database.
                        using (var operationDbContext = new WebPublishingDataContext(this._reader
                                   .ConnectionStrings.OperationDatabase))
                        {
                            queuedPublish = operationDbContext.op_PublishHistories
                                .AsNoTracking()
                                .Where(f => f.ObjectType == "Web Form" &&
                                            f.IsPublished &&
                                            f.PublishedIdentifier == formData.FormID)
                                .OrderByDescending(f => f.PublishedDate)
                                .FirstOrDefault();
                            if (queuedPublish != null)
                            {
                                this._currentCache.Histories.Add(new PublishHistoryCacheItem()
                                {
                                    HistoryRecord = queuedPublish,
                                    DateAdded = DateTime.UtcNow
                                });
                            }
                        }
                    }

                    // The history record's ObjectID becomes the form ID; with no record it stays
                    // null and the message is dropped below.
                    formID = queuedPublish?.ObjectID;
                }
            }
            // Reached when FileID was given, or when the FormID path found an ID but no cached
            // form.
            if (form == null)
            {
                // Without an ID to load, the message is dropped silently.
                if (formID == null)
                {
                    return;
                }

                // Try to load from the cache first
                form = this._currentCache.WebForms.FirstOrDefault(frm => frm.WebForm.ID == formID)?.WebForm;

                // If we couldn't find it from the cache, try loading from the database
                if (form == null)
                {
                    // Ensure we have a local data context to do our publishing on
                    if (this._storageDataContext == null)
                    {
                        // The context is kept for the drainer's lifetime and reused for every
                        // later form load.
                        this._storageDataContext = new StorageDataContext(this._reader.ConnectionStrings.OperationDatabase);
                    }

                    // This is the WebForm object we're going to queue
                    form = (WebFormContent)this._storageDataContext
                        .GetSerializationObject(
                        formID.Value,
                        false,
                        null,
                        false);

                    // An unknown ID drops the message. An object of another type would make the
                    // cast above throw, and the outer catch logs and rethrows that.
                    if (form == null)
                    {
                        return;
                    }
                    // Cached so later submissions for the same form ID skip loading its definition
                    // again.
                    this._currentCache.WebForms.Add(new WebFormCacheItem()
                    {
                        WebForm = form,
                        DateAdded = DateTime.UtcNow
                    });
                }
            }
           
            // See if there's already a history record in the cache we can use
            int? historyId = null;
            if (publishID != null)
            {
                // Looks for the child history record whose parent is the submitted publish ID and
                // whose PublishID matches the form's own PublishID.
                var history =
                    this._currentCache.Histories.FirstOrDefault(pub => pub.HistoryRecord.ParentHistoryID == publishID &&
                                                                       pub.HistoryRecord.PublishID == form.PublishID)?.HistoryRecord;

                if (history == null)
                {
                    using (var operationDbContext = new WebPublishingDataContext(this._reader.ConnectionStrings.OperationDatabase))
                    {
                        history = operationDbContext.op_PublishHistories
                            .AsNoTracking()
                            .FirstOrDefault(pub => pub.ParentHistoryID == publishID && pub.PublishID == form.PublishID);
                        if (history != null)
                        {
                            this._currentCache.Histories.Add(new PublishHistoryCacheItem()
                            {
                                HistoryRecord = history,
                                DateAdded = DateTime.UtcNow
                            });

                            // The submission result is recorded only when a matching history
                            // record exists.
                            await this._reader.Cache.AddFormSubmissionResultAsync(
                                history.HistoryID,
                                form,
                                publishID.Value,
                                this._internalQueueChannelId);
                        }
                    }
                    // Stays null when no record was found, so the submission gets no
                    // PublishHistoryID.
                    historyId = history?.HistoryID;
                }
                else
                {
                    // The cached path records the submission result the same way as the database
                    // path.
                    await this._reader.Cache.AddFormSubmissionResultAsync(
                        history.HistoryID,
                        form,
                        publishID.Value,
                        this._internalQueueChannelId);

                    historyId = history.HistoryID;
                }
            }

            // Serialize the web form submission data
            string visitorId = formData.VisitorID;
            // Set to false when a required element is missing or a value fails validation; the
            // submission is then never saved.
            bool continueForm = true;
            var submission = new FormSubmission()
            {
                VisitorID = visitorId,
                PublishHistoryID = historyId,
                EmailAddress = topLevelEmailSendAddress,
                RPContactID = formData.RPContactID,
                ChannelExecutionID = formData.ChannelExecutionID,
                FormIdentifier = form.FormIdentifier,
            };

            if (this._reader.DatabaseObjects.IsDocumentDatabaseMode)
            {
                // Set custom meta data in document database mode
                if (form.CustomMetaData is MetaItems)
                {
                    // Only MetaItems metadata is converted to JSON; any other type leaves
                    // CustomMetaJSON unset.
                    submission.CustomMetaJSON = ((MetaItems)form.CustomMetaData).GetJSONMetaString(null);
                }
            }

            // Map form elements to form values
            foreach (var formElement in form.FormElements)
            {
                // Skip static elements, there are no values present in a submission that match them
                if (formElement is WebFormElementStatic)
                {
                    continue;
                }

                string submittedValue = string.Empty;
                // Submitted values are matched to elements by exact, case-sensitive FieldName, and
                // the first matching item wins.
                var submittedItem = formData.Items.FirstOrDefault(i => i.Key == formElement.FieldName);

                if (submittedItem == null)
                {
                    if (formElement is IWebFormEditableElement && ((IWebFormEditableElement)formElement).IsRequired)
                    {
                        // A missing required element stops the mapping loop, and nothing from this
                        // message is saved.
                        this.LogError(new QueueMessageException($"Required element '{formElement.Name}' not present in submission"));
                        continueForm = false;
                        break;
                    }
                    else if (formElement is WebFormElementCheckBox)
                    { //Checkbox doesn't hget submitted if unchecked
                        // An unchecked checkbox sends no item, so its absence is recorded as
                        // "False" rather than skipped.
                        submittedValue = "False";
                    }
                    else
                    {
                        // An optional element that wasn't submitted adds no value at all.
                        continue;
                    }
                }
                else
                {
                    if (submittedItem.Value != null)
                    {
                        // A present item with a null value is stored as an empty string, and other
                        // values are trimmed.
                        submittedValue = submittedItem.Value.Trim();
                    }
                }

                string decodedValue = submittedValue;
                // Editable elements validate the trimmed value and supply a decoded form of it
                // through the out parameter.
                if (formElement is IWebFormEditableElement && !((IWebFormEditableElement)formElement).IsValidSubmission(submittedValue, out decodedValue))
                {
                    this.LogError(new QueueMessageException($"Element '{formElement.Name}' has invalid submission"));
                    continueForm = false;
                    break;
                }
                else if (!(formElement is IWebFormEditableElement))
                {
                    // Non-editable elements keep the raw trimmed value.
                    decodedValue = submittedValue;
                }

                var fieldName = formElement.FieldName;
                if (fieldName != null)
                {
                    fieldName = fieldName.Trim();
                }

                if (formElement is WebFormElementListBox)
                {
                    // Each comma-separated part becomes its own pair, and parts are not trimmed;
                    // for example "red, blue" gives "red" and " blue".
                    var values = decodedValue.Split(',');

                    foreach (var valueItem in values)
                    {
                        submission.Values.Add(new WebFormNameValuePair()
                        {
                            Name = fieldName,
                            FieldValue = valueItem,
                            IsMultiSelectList = true
                        });
                    }
                }
                else
                {
                    submission.Values.Add(new WebFormNameValuePair()
                    {
                        Name = fieldName,
                        FieldValue = decodedValue
                    });
                }
            }

            // Get additional values from the submission if they exist
            foreach (var formItem in formData.Items.Where(f => f.IsCustomField || f.Key?.StartsWith("nortaliaTrk") == true))
            {
                // Custom fields and "nortaliaTrk" tracking items skip element validation and are
                // added even after the mapping loop stopped early.
                if (!string.IsNullOrWhiteSpace(formItem.Key) && !string.IsNullOrEmpty(formItem.Value))
                {
                    submission.Values.Add(new WebFormNameValuePair()
                    {
                        Name = formItem.Key,
                        FieldValue = formItem.Value
                    });
                }
            }

            // When validation failed, the trigger message and any submission result above have
            // already been sent, but the submission itself is not saved.
            if (continueForm)
            {
                // Send the serialized form submission to the cache
                await this._reader.Cache.AddFormSubmissionAsync(submission, this._internalQueueChannelId);

                // Send submission notification if there are notification emails
                if (form.NotificationEmailAddresses?.Count > 0)
                {
                    // The notification carries every submission value, including the custom and
                    // tracking items added above.
                    await this._reader.Cache.AddFormNotificationAsync(new FormNotification()
                    {
                        FormIdentifier = form.FormIdentifier,
                        Name = form.Name,
                        Description = form.Description,
                        Message = form.NotificationMessage,
                        NotificationEmails = form.NotificationEmailAddresses.Select(e => e.Address).ToList(),
                        Values = submission.Values.Select(f =>
                        new FormNotificationNameValuePair()
                        {
                            Name = f.Name,
                            Value = f.FieldValue
                        }).ToList()
                    }, this._internalQueueChannelId);
                }
            }
        }
        catch (Exception ex)
        {
            // Logs the error, then rethrows so the caller still sees the failure.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
