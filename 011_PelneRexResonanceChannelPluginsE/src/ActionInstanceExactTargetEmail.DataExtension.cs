/*
 * Builds and maintains the Salesforce Marketing Cloud side of an email send for this action
 * instance. CreateDataExtension names a data extension or reuses an existing one, maps the
 * exported attributes to typed data extension fields, and then creates or updates it through the
 * SOAP client. WaitForBatchCompletion then polls the send recorded in SendID until it finishes,
 * fails or times out. ExecutionRecordDetails adds the data extension, email, send definition and
 * import keys, the send date and any uploaded image keys to the base execution record. Each remote
 * call logs its step first, and any failure is passed to HandleException and rethrown.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ActionInstanceExactTargetEmail
        : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Wraps content in start and end region marker comments. For example, regionName "Header"
        /// and regionDescription "Top" give a start marker with contentslot and title "Header" and
        /// description and csskey "Top", then the inner content, then an end marker with
        /// contentslot "Header".
        /// </summary>
        public override string GenerateRegionTag(string innerContent, string regionName, string regionDescription, bool isEntireContent)
        {
            if (isEntireContent)
            {
                // The region name is always 'email content'.
                regionName = "Email content";
            }
            // The capacity of 128 is only an initial size, and the builder grows as needed for
            // longer content.
            StringBuilder sb = new StringBuilder(128);
            sb.AppendFormat(@"<!-- RegionStart[ contentslot:""{0}"", title:""{0}"", description:""{1}"", csskey:""{1}""] -->",
                regionName, regionDescription).AppendLine();
            // Inner content is appended without an added line break, so the end marker follows it
            // directly unless the content itself ends with a newline.
            sb.Append(innerContent);
            sb.AppendFormat(@"<!-- RegionEnd[ contentslot:""{0}""] -->",
                regionName).AppendLine();
            return sb.ToString();
        }

        protected override XElement ExecutionRecordDetails
        {
            get
            {
                // The base details element is extended in place. The keys below are set as
                // attributes, so each one appears at most once.
                var executionRecordDetails = base.ExecutionRecordDetails;
                executionRecordDetails.SetAttributeValue(XName.Get("dataExtensionKey"), this.DataExtensionKey);
                executionRecordDetails.SetAttributeValue(XName.Get("emailKey"), this.EmailKey);
                executionRecordDetails.SetAttributeValue(XName.Get("emailSendDefinitionKey"), this.EmailSendDefinitionKey);
                executionRecordDetails.SetAttributeValue(XName.Get("importDefinitionKey"), this.ImportDefinitionKey);
                // A scheduled send records its scheduled date. Otherwise the current local time
                // stands in as the send date. Both use the "o" round-trip ISO 8601 format.
                if (this._scheduledDate != null)
                {
                    executionRecordDetails.SetAttributeValue(XName.Get("sendDate"), this._scheduledDate.Value.ToString("o"));
                }
                else
                {
                    executionRecordDetails.SetAttributeValue(XName.Get("sendDate"), DateTime.Now.ToString("o"));
                }
                // Each uploaded image becomes its own child element carrying only its external
                // key. When there are no uploaded images, no image elements are written.
                if (this._uploadedImages != null)
                {
                    foreach (var image in this._uploadedImages)
                    {
                        var imageElement = new XElement(XName.Get("image"));
                        imageElement.SetAttributeValue(XName.Get("key"), image.ImageExternalKey);
                        executionRecordDetails.Add(imageElement);
                    }
                }
                return executionRecordDetails;
            }
        }

        /// <summary>
        /// Blocks the calling thread until Marketing Cloud reports the send as complete or error,
        /// or until the timeout passes. Only an error status throws. A timeout just logs and
        /// returns normally.
        /// </summary>
        private void WaitForBatchCompletion(ExactTargetClient.SoapClient client, ChannelExactTargetEmail channel)
        {
            try
            {
                this.LogCurrentActivity(String.Format(Plugins.Globalization.Shared.EmailSendQueuedAtExactTarget, this.SendID));
                // The status starts as "new", which matches neither end state. Because the timeout
                // is always positive, the loop body runs at least once.
                var status = "new";
                var start = DateTime.Now;
                // Sixty minutes is the default. A positive channel setting replaces it, and zero
                // or negative values keep the default.
                var timeoutMinutes = 60;
                if (channel.ExactTargetSendTimeout > 0)
                {
                    timeoutMinutes = channel.ExactTargetSendTimeout;
                }
                // Status strings are compared case-insensitively. With the 5-second sleep, a
                // 60-minute timeout allows about 720 status queries.
                while (!string.Equals(status, "complete", StringComparison.InvariantCultureIgnoreCase)
                    && !string.Equals(status, "error", StringComparison.InvariantCultureIgnoreCase)
                    && start.AddMinutes(timeoutMinutes) > DateTime.Now)
                {
                    // Wait 5 seconds.
                    Thread.Sleep(5 * 1000);

                    // Query for the status of the send.
                    ExactTargetClient.APIObject[] results;
                    // The query filters on this.SendID and asks only for ID and Status, so at most
                    // the one matching send is of interest.
                    ExactTargetHelper.PerformRetrieveRequest(
                        this,
                        client,
                        new RetrieveRequest
                        {
                            ObjectType = "Send",
                            Properties = new[] { "ID", "Status" },
                            Filter = new SimpleFilterPart
                            {
                                Property = "ID",
                                SimpleOperator = SimpleOperators.equals,
                                Value = new[] { this.SendID }
                            }
                        },
                        1,
                        channel.APICallRetryPeriod,
                        "Send",
                        out results);

                    // When the query returns nothing, status keeps its previous value and polling
                    // continues until the timeout.
                    if (results != null && results.Any())
                    {
                        status = ((Send)results[0]).Status;
                    }
                }
                if (string.Equals(status, "complete", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.LogCurrentActivity(Plugins.Globalization.Shared.ReceivedConfirmationFromSalesforceMarketingCloudThatEmailSendHasCompletedSuccessfully);
                }
                else if (string.Equals(status, "error", StringComparison.InvariantCultureIgnoreCase))
                {
                    // This exception is thrown inside the try block, so it also passes through the
                    // catch below before reaching the caller.
                    throw ExactTargetUserException.ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud(this.SendID);
                }
                else
                {
                    // Reached only when the deadline passed while the status was still neither
                    // complete nor error.
                    this.LogCurrentActivity(String.Format(Plugins.Globalization.Shared.TimeoutHitWaitingForEmailSendConfirmationFromSalesforceMarketingCloudForSendID, this.SendID));
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded as a business error, and the rethrow keeps the
                // original stack trace for the caller.
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reformat attribute name to match EMAIL's DataExtensionField.Name format.
        /// </summary>
        /// <param name="attribute">Attribute</param>
        /// <returns>Reformatted attribute name</returns>
        /// <remarks>
        /// EMAIL's data extension field name should match the following regex: [a-zA-Z_][a-zA-Z0-9_]*$
        /// i.e. no spaces allowed.
        /// </remarks>
        private static string ReformatAttributeName(IAttribute attribute)
        {
            // Uses the attribute's database column name rather than its display name as the basis
            // for the field name.
            return ReformatAttributeName(attribute.DatabaseColumnName);
        }

        /// <summary>
        /// Reformat attribute name to match EMAIL's DataExtensionField.Name format.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>Reformatted attribute name</returns>
        /// <remarks>
        /// EMAIL's data extension field name should match the following regex: [a-zA-Z_][a-zA-Z0-9_]*$
        /// i.e. no spaces allowed.
        /// </remarks>
        private static string ReformatAttributeName(string attributeName)
        {
            // The null-conditional check compared to true lets a null name pass through and return
            // null instead of throwing. Only spaces are replaced. For example, "First Name"
            // becomes "First_Name".
            if (attributeName?.Contains(' ') == true)
            {
                attributeName = attributeName.Replace(' ', '_');
            }
            return attributeName;
        }

        /// <summary>
        /// Returns the names of the fields already defined on the data extension with the given
        /// customer key. CreateDataExtension uses these names to avoid re-adding existing fields
        /// when it updates a reused data extension.
        /// </summary>
        private List<string> GetDataExtensionFields(ChannelExactTargetEmail channel, ExactTargetClient.SoapClient client, string customerKey)
        {
            try
            {
                this.LogCurrentActivity($"Searching Data Extension Fields by customer key: {customerKey}");

                ExactTargetClient.APIObject[] results;
                ExactTargetHelper.PerformRetrieveRequest(this, client,
                    new RetrieveRequest
                    {
                        ObjectType = "DataExtensionField",
                        Properties = new[] { "Name" },
                        Filter = new SimpleFilterPart
                        {
                            Property = "DataExtension.CustomerKey",
                            SimpleOperator = SimpleOperators.equals,
                            Value = new[] { customerKey }
                        }
                    },
                    1,
                    channel.APICallRetryPeriod,
                    "Data extension field",
                    out results);

                // Returns null rather than an empty list when the retrieve yields no result array.
                // Callers test it with a null-conditional call.
                return results?.Cast<DataExtensionField>().Select(f => f.Name).ToList();
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Looks up a data extension by exact name and asks only for its ObjectID and CustomerKey.
        /// It returns the first match, or null if none is found.
        /// </summary>
        private DataExtension GetDataExtension(ChannelExactTargetEmail channel, ExactTargetClient.SoapClient client, string dataExtensionName)
        {
            try
            {
                this.LogCurrentActivity($"Searching Data Extension by name: {dataExtensionName}");

                ExactTargetClient.APIObject[] results;
                ExactTargetHelper.PerformRetrieveRequest(this, client,
                    new RetrieveRequest
                    {
                        ObjectType = "DataExtension",
                        Properties = new[] { "ObjectID", "CustomerKey" },
                        Filter = new SimpleFilterPart
                        {
                            Property = "Name",
                            SimpleOperator = SimpleOperators.equals,
                            Value = new[] { dataExtensionName }
                        }
                    },
                    1,
                    channel.APICallRetryPeriod,
                    "Data extension",
                    out results);

                return results?.Cast<DataExtension>().FirstOrDefault();
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the data extension the send will use. The name is chosen, an existing extension
        /// is looked up or a new one is planned, fields are built from the exported attributes, and
        /// then the extension is either created or updated. The returned object comes from the
        /// service response or a follow-up retrieve where one is available.
        /// </summary>
        public DataExtension CreateDataExtension(ExactTargetClient.SoapClient client, ChannelExactTargetEmail channel, ActionChannelExecution action)
        {
            // When offer history is disabled, the data extension is named from the offer's
            // audience list and may be reused. Otherwise a new, uniquely named extension is always
            // created.
            var considerFolderNames = action.DisableOfferHistory;
            DataExtension dataExtension = null;
            List<string> existingFields = null;
            var generatedDataExtension = false;
            var dataExtensionName = string.Empty;
            try
            {
                this.LogCurrentActivity(Plugins.Globalization.Shared.CreatingEmailDataExtension);
                // Create the data extension.
                if (considerFolderNames)
                {
                    // If the offer template is not an ExactTargetDataTransferOffer, no lookup
                    // happens. In that case dataExtensionName stays empty and is later used as
                    // both the name and the key of a new extension.
                    var dataTransferOffer = action.OfferTemplate as ExactTargetDataTransferOffer;
                    if (dataTransferOffer != null)
                    {
                        var autoCorrectedName = false;
                        // A selected audience list name is used exactly as given, because it names
                        // an extension that should already exist. A new list name, or the channel
                        // name used as a fallback, is sanitized to at most 80 characters.
                        if (!string.IsNullOrEmpty(dataTransferOffer.SelectedAudienceList))
                        {
                            dataExtensionName = dataTransferOffer.SelectedAudienceList;
                        }
                        else if (!string.IsNullOrEmpty(dataTransferOffer.NewAudienceList))
                        {
                            dataExtensionName = dataTransferOffer.NewAudienceList;
                            autoCorrectedName = true;
                        }

                        if (string.IsNullOrWhiteSpace(dataExtensionName))
                        {
                            dataExtensionName = channel.Name;
                            autoCorrectedName = true;
                        }

                        if (autoCorrectedName)
                        {
                            dataExtensionName = ExactTargetHelper.SanitizeName(dataExtensionName, 80);
                        }

                        dataExtension = GetDataExtension(channel, client, dataExtensionName);

                        // Field names are fetched only for a found extension. The field loop uses
                        // them to skip attributes that already have a column.
                        if (dataExtension != null)
                        {
                            existingFields = GetDataExtensionFields(channel, client, dataExtension.CustomerKey);
                        }
                    }
                }

                if (dataExtension == null)
                {
                    generatedDataExtension = true;

                    string deName;
                    string deCustomerKey;
                    if (considerFolderNames)
                    {
                        deCustomerKey = dataExtensionName;
                        deName = dataExtensionName;
                    }
                    else
                    {
                        // One GUID serves as the customer key and also as a suffix on the name.
                        // This makes each generated extension unique across runs.
                        var dataExtensionNonce = Guid.NewGuid();
                        var interactionName = action.ActivityName;
                        deCustomerKey = dataExtensionNonce.ToString();
                        // For dataflow processes, the interaction name replaces the activity name
                        // as the prefix source.
                        if (base.ProcessInstance is IProcessInstanceDataflow dataflow)
                        {
                            interactionName = dataflow.InteractionName;
                        }
#pragma warning disable CA1310 // Specify StringComparison
                        // A blank interaction name, or one equal to the activity name, avoids a
                        // repeated name such as "Send1-Send1".
                        if (string.IsNullOrWhiteSpace(interactionName)
                            || interactionName == action.ActivityName)
#pragma warning restore CA1310 // Specify StringComparison
                        {
                            deName = action.ActivityName;
                        }
                        else
                        {
                            deName = $"{interactionName}-{action.ActivityName}";
                        }
                        // The name is sanitized before the GUID is appended. The space and the
                        // 36-character default GUID string add 37 characters to whatever
                        // SanitizeName returns for the 63-character limit.
                        deName = ExactTargetHelper.SanitizeName(deName, 63);
                        deName = $"{deName} {dataExtensionNonce.ToString()}";
                    }

                    dataExtension = new DataExtension
                    {
                        Name = deName,
                        CustomerKey = deCustomerKey,
                        Description = $"Activity: {action?.ActivityName}  Offer:{action?.OfferName}/{action?.Name}"
                    };

                    // When send logging is enabled, this only confirms that the named send log
                    // template exists and logs its ID. It throws if the template is missing.
                    if (channel.IsSendLoggingEnabled)
                    {
                        this.LogCurrentActivity(string.Format("Retrieving '{0}' send log data extension", channel.SendLogDataExtensionTemplateName));
                        ExactTargetClient.APIObject[] results;
                        ExactTargetHelper.PerformRetrieveRequest(this, client,
                            new RetrieveRequest
                            {
                                ObjectType = "DataExtension",
                                Properties = new[] { "ObjectID", "Name" },
                                Filter = new SimpleFilterPart
                                {
                                    Property = "Name",
                                    SimpleOperator = SimpleOperators.equals,
                                    Value = new[] { channel.SendLogDataExtensionTemplateName }
                                }
                            },
                            1,
                            channel.APICallRetryPeriod,
                            "SendLog Data extension template",
                            out results);

                        if (results == null || !results.Any())
                        {
                            throw ExactTargetPelneRexException.SendLogDataExtensionTemplateNotFound(channel.SendLogDataExtensionTemplateName);
                        }

                        var existingSLdataExtension = (DataExtension)results.FirstOrDefault();
                        if (existingSLdataExtension == null)
                        {
                            throw ExactTargetPelneRexException.SendLogDataExtensionIsNotValid(channel.SendLogDataExtensionTemplateName);
                        }

                        this.LogCurrentActivity(string.Format("Sendlog data extension '{0}' found with Id '{1}'", existingSLdataExtension.Name, existingSLdataExtension.ObjectID));
                    }
                }

                // Add in all of the attributes that will be exported.
                var exportedFields = new List<DataExtensionField>();
                // Builds at most one field per reformatted name. Later attributes that reformat to
                // the same name, compared case-insensitively, reuse and retype the earlier field.
                foreach (var exportedAttribute in base.ExportedAttributes)
                {
                    // EMAIL's data extension field name should match the following regex: [a-zA-Z_][a-zA-Z0-9_]*$
                    // i.e. no spaces allowed.
                    var deFieldName = ReformatAttributeName(exportedAttribute);
                    // The existing-field check uses List.Contains, which is case-sensitive. It
                    // applies only when a reused extension was found.
                    if (considerFolderNames && existingFields?.Contains(deFieldName) == true)
                    {
                        continue;
                    }

                    // With ExcludeEmailInDataExtension set, the contact key attribute gets no
                    // column at all.
                    if (channel.ExcludeEmailInDataExtension && base.InstanceContactKey != null && base.InstanceContactKey.Name == exportedAttribute.Name)
                    {
                        continue;
                    }

                    var field = exportedFields.FirstOrDefault(f => string.Equals(f.Name, deFieldName, StringComparison.InvariantCultureIgnoreCase));
                    if (field == null)
                    {
                        field = new DataExtensionField
                        {
                            Name = deFieldName,
                            CustomerKey = Guid.NewGuid().ToString()
                        };
                        exportedFields.Add(field);
                    }

                    // The contact key field is always typed as EmailAddress and skips the data
                    // type switch. It becomes the sendable field only when the channel has no
                    // subscriber key.
                    if (base.InstanceContactKey != null && base.InstanceContactKey.Name == exportedAttribute.Name)
                    {
                        // This field should be populated with the subscriber key as well, since it's the primary email address field
                        // on this record.
                        field.FieldType = DataExtensionFieldType.EmailAddress;
                        if (channel.SubscriberKey == null)
                        {
                            dataExtension.SendableDataExtensionField = field;
                        }
                    }
                    else
                    {
                        // When a subscriber key is configured, the field for that attribute
                        // becomes the sendable field. The contact key branch above does not
                        // override it.
                        if (channel.SubscriberKey != null && exportedAttribute.Name == channel.SubscriberKey.Name)
                        {
                            // This is the sendable attribute. We only want one such field.
                            dataExtension.SendableDataExtensionField = field;
                        }

                        // Maps the attribute's column type to a data extension field type. Types
                        // not listed hit the default case, which continues the outer loop and
                        // skips the specified flag below. Such a field stays in the list with
                        // FieldTypeSpecified left false.
                        switch (exportedAttribute.DataType)
                        {
                            case Resonance.DatabaseObjects.ColumnDataType.String:
                            case Resonance.DatabaseObjects.ColumnDataType.None:
                                field.FieldType = DataExtensionFieldType.Text;
                                break;
                            case Resonance.DatabaseObjects.ColumnDataType.Integer:
                                field.FieldType = DataExtensionFieldType.Number;
                                break;
                            case Resonance.DatabaseObjects.ColumnDataType.Date:
                            case Resonance.DatabaseObjects.ColumnDataType.DateTime:
                            case Resonance.DatabaseObjects.ColumnDataType.Time:
                                field.FieldType = DataExtensionFieldType.Date;
                                break;
                            case Resonance.DatabaseObjects.ColumnDataType.Decimal:
                                {
                                    // Decimal precision and scale come from the attribute through
                                    // the process's query generator rather than fixed values.
                                    exportedAttribute.GetPrecisionAndScale(
                                        this.ProcessInstance.QueryGenerator,
                                        out var precision,
                                        out var scale);
                                    field.FieldType = DataExtensionFieldType.Decimal;
                                    field.Precision = precision;
                                    field.PrecisionSpecified = true;
                                    field.Scale = scale;
                                    field.ScaleSpecified = true;
                                    break;
                                }
                            case Resonance.DatabaseObjects.ColumnDataType.Money:
                                field.FieldType = DataExtensionFieldType.Decimal;
                                // Money is stored with 16 digits, 2 of them after the decimal
                                // point, so up to 14 integer digits are available.
                                field.Precision = 16;
                                field.PrecisionSpecified = true;
                                field.Scale = 2;
                                field.ScaleSpecified = true;
                                break;
                            case Resonance.DatabaseObjects.ColumnDataType.BigInteger:
                                field.FieldType = DataExtensionFieldType.Decimal;
                                // Precision 19 with scale 0 fits every 64-bit signed integer,
                                // whose maximum value 9223372036854775807 has 19 digits.
                                field.Precision = 19;
                                field.PrecisionSpecified = true;
                                field.Scale = 0;
                                field.ScaleSpecified = true;
                                break;
                            default:
                                continue;
                        }
                    }
                    // XmlSerializer-generated SOAP types write an optional value type only when
                    // its matching Specified flag is true. Without this flag, FieldType would be
                    // omitted from the request.
                    field.FieldTypeSpecified = true;
                }

                if (generatedDataExtension)
                {
                    // The sendable subscriber attribute is "Email Address" only when email is
                    // included and no subscriber key is set. Otherwise the subscriber key's name
                    // is used, which is null when the channel has none.
                    if (!channel.ExcludeEmailInDataExtension && channel.SubscriberKey == null)
                    {
                        dataExtension.SendableSubscriberField = new ExactTargetClient.Attribute
                        {
                            Name = "Email Address"
                        };
                    }
                    else
                    {
                        dataExtension.SendableSubscriberField = new ExactTargetClient.Attribute
                        {
                            Name = channel.SubscriberKey?.Name
                        };
                    }

                    dataExtension.IsSendable = true;
                    dataExtension.IsSendableSpecified = true;
                    // A new extension gets all fields built above. Every Specified flag set here
                    // makes its value appear in the create request.
                    dataExtension.Fields = exportedFields.ToArray();
                    dataExtension.IDSpecified = true;
                    // Only a selected DataExtensionDataFolder places the extension in a folder by
                    // its ID. Otherwise CategoryID stays unspecified.
                    if (channel.SelectedDataExtensionDataFolder is DataExtensionDataFolder folder)
                    {
                        dataExtension.CategoryID = folder.FolderId;
                        dataExtension.CategoryIDSpecified = true;
                        this.LogCurrentActivity(string.Format("Data extension '{0}' will be saved to '{1}' data folder", dataExtension.Name, channel.SelectedDataExtensionDataFolderFormattedName));
                    }

                    // All five retention settings are sent together from the channel, and only
                    // when retention is enabled.
                    if (channel.UseDataRetention)
                    {
                        dataExtension.DataRetentionPeriodLength = channel.DataRetentionPeriodLength;
                        dataExtension.DataRetentionPeriodLengthSpecified = true;
                        dataExtension.DataRetentionPeriod = channel.DataRetentionPeriodUnit;
                        dataExtension.DataRetentionPeriodSpecified = true;
                        dataExtension.RowBasedRetention = channel.DataRetentionRowBased;
                        dataExtension.RowBasedRetentionSpecified = true;
                        dataExtension.ResetRetentionPeriodOnImport = channel.DataRetentionResetOnImport;
                        dataExtension.ResetRetentionPeriodOnImportSpecified = true;
                        dataExtension.DeleteAtEndOfRetentionPeriod = channel.DataRetentionDeleteAtEnd;
                        dataExtension.DeleteAtEndOfRetentionPeriodSpecified = true;
                    }

                    var results = ExactTargetHelper.PerformCreateRequest(
                        this,
                        client,
                        new ExactTargetClient.APIObject[]
                        {
                            dataExtension,
                        },
                        1,
                        channel.APICallRetryPeriod,
                        channel.EnableAsynchronousProcessing,
                        out string overallStatus,
                        out string requestId);

                    // The overall status and per-object results are checked before results[0] is
                    // read below.
                    ExactTargetHelper.HandleExactTargetError(overallStatus, results, "data extension creation");

                    // A synchronous create returns the new object directly. In asynchronous mode,
                    // the extension is fetched again by request ID and customer key within the
                    // channel's polling timeout.
                    if (!channel.EnableAsynchronousProcessing)
                    {
                        dataExtension = results[0].Object as DataExtension;
                    }
                    else
                    {
                        // Only way to get the new DataExtensionKey is through a subsequent RetrieveRequest.
                        dataExtension = ExactTargetHelper.TryRetrieveDataExtension(
                            requestId,
                            dataExtension.CustomerKey,
                            this,
                            client,
                            channel.APICallRetryPeriod,
                            channel.AsynchronousCallPollingTimeout);
                    }

                    // The null-conditional Name covers both a failed "as" cast and an empty
                    // asynchronous retrieve.
                    this.LogCurrentActivity(string.Format(Plugins.Globalization.Shared.CreatedEmailDataExtension, dataExtension?.Name));
                }
                else
                {
                    // For a reused extension, Fields holds only the columns not already present,
                    // so the update adds new fields. The object carries only the ObjectID and
                    // CustomerKey from the lookup plus any sendable field set in the loop.
                    dataExtension.Fields = exportedFields.ToArray();
                    var results = ExactTargetHelper.PerformUpdateRequest(
                        this,
                        client,
                        new ExactTargetClient.APIObject[]
                        {
                            dataExtension,
                        },
                        1,
                        channel.APICallRetryPeriod,
                        out string overallStatus);

                    ExactTargetHelper.HandleExactTargetError(overallStatus, results, "data extension update");

                    // The local object is replaced by the response object only on an "ok" status
                    // with a non-empty result. Otherwise the object that was sent is returned.
                    if (string.Equals("ok", overallStatus, StringComparison.InvariantCultureIgnoreCase)
                        && results != null && results.Any())
                    {
                        dataExtension = results[0].Object as DataExtension;
                    }

                    this.LogCurrentActivity(string.Format(Plugins.Globalization.Shared.UpdatedEmailDataExtension, dataExtension?.Name));
                }

                return dataExtension;
            }
            catch (Exception ex)
            {
                // Any failure during lookup, creation or update is recorded as a business error
                // and rethrown, so the caller never receives a partially built extension.
                ex.HandleException("Business Error");
                throw;
            }
        }
    }
}
