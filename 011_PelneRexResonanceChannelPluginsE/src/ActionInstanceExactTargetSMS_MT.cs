/*
 * Delivers SMS messages for a channel action through a SOAP marketing service, choosing a path by
 * comparing the selected contact count with the channel's serial-send limit. At or below the
 * limit, SendSerialSMS makes one triggered-send request per contact and per seed. Above it,
 * ExecuteFufillment holds a ticket on a shared named queue while it uploads the export file,
 * updates the target data extension, creates and runs an import definition, and then creates a
 * single batch send. UpdateDataExtension fills the attribute-to-field lookup that
 * CreateImportDefinition, GenerateContentTag and CreateSMSSendDefinition all read, and
 * PropertiesXML saves and restores that lookup. TransferFileToFTP records each uploaded path, and
 * TidyUp later deletes those paths.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    /// <summary>
    /// State carried between fulfillment, content generation and tidy-up lives in three members:
    /// the import definition key, the list of uploaded files and the attribute-to-field lookup. The
    /// first two are serialized through attributes; the lookup is serialized through PropertiesXML.
    /// </summary>
    public class ActionInstanceExactTargetSMS_MT : ActionInstanceChannelExecutionBase
    {
        public override bool IsOverrideChannelExportSettingsEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Requests an export file only when the selected count exceeds the channel's serial-send
        /// limit, which is the same split ExecuteFufillment makes. If the action or its channel is
        /// not this SMS channel type, the null-conditional yields null and the lifted comparison is
        /// false, so no file is requested. Example: with a limit of 500, 501 selected contacts
        /// return true and 500 return false.
        /// </summary>
        public override bool IsFileExportRequired_ChannelOverride
        {
            get
            {
                ChannelExactTargetSMS_MT channel = (ProcessAction as ActionChannelExecution)?.Channel as ChannelExactTargetSMS_MT;
                if (_SelectedCount > channel?.MaxContactsForSerialSend)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reports that a selected count is needed, because this property's sibling and
        /// ExecuteFufillment both compare _SelectedCount with the channel's serial-send limit.
        /// </summary>
        public override bool IsSelectedCountRequired
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Chooses between two delivery paths by comparing _SelectedCount with
        /// MaxContactsForSerialSend. At or under the limit, every contact gets its own request.
        /// Above it, the exported file is uploaded and loaded into the data extension by an import
        /// job, and one batch send is created whose message looks up each subscriber's fields.
        /// Returns false only when PerformProgressCheck fails after a step. Any exception is logged
        /// and rethrown with its original stack.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                // Starting with a new empty list means TidyUp later deletes only files uploaded
                // during this call; entries from any earlier call are discarded.
                this._cleanUpFiles = new List<string>();

                // The action must be an ActionChannelExecution with a ChannelExactTargetSMS_MT
                // channel; otherwise the as casts give null and the first member access throws.
                ActionChannelExecution action = ProcessAction as ActionChannelExecution;
                ChannelExactTargetSMS_MT channel = action.Channel as ChannelExactTargetSMS_MT;
                IProcessInstanceDataflow instance = ProcessInstance as IProcessInstanceDataflow;
                ExactTargetClient.SoapClient client = ExactTargetHelper.GetExactTargetClient(channel);

                // Example: with a limit of 500, 500 selected contacts go serial and the method
                // returns true without the length check below, because SendSerialSMS validates its
                // built messages itself; 501 contacts take the batch path.
                if (this._SelectedCount <= channel.MaxContactsForSerialSend)
                {
                    this.SendSerialSMS(client, action, channel, instance);
                    return true;
                }

                ProcessInstance.LogCurrentActivity(Shared.ValidatingSMSMessageLength);
                // Test fulfillment instances skip this validation. A failure throws before the
                // queue ticket is requested, so no ticket needs releasing.
                if (!this._isTestFulfillmentInstance &&
                    !channel.ValidateMessageLength(action, this, instance))
                {
                    throw ExactTargetUserException.SMSMessageFailedValidationTheLengthExceeded160Characters();
                }

                // The ticket is requested before any remote work and released in the finally
                // block, so it is freed on success, on an early false return and on an exception
                // alike.
                var queue = instance.ConnectionStrings.GetQueueInstance("Exact Target SMS MT");
                queue.RequestTicket(10000);
                try
                {
                    // Each step is guarded by IsTaskRequired and marked with RegisterTaskComplete
                    // once it succeeds. The upload must come first, because the import definition
                    // reads ExportFileName from the transfer location.
                    if (this.IsTaskRequired("TrFTP"))
                    {
                        this.TransferFileToFTP(channel);
                        this.RegisterTaskComplete("TrFTP");
                        // A failed progress check returns false at once and leaves the later steps
                        // undone; the finally block still releases the ticket.
                        if (!this.PerformProgressCheck())
                        {
                            return false;
                        }
                    }
                    if (this.IsTaskRequired("ImpDE"))
                    {
                        Stopwatch sw = null;
                        try
                        {
                            // Timing is collected only when verbose logging or performance stats
                            // are on; otherwise sw stays null and the finally block writes
                            // nothing.
                            if (ProcessLogger.ProcessLoggerLevel == ProcessLoggerLevel.Verbose ||
                                Configuration.ShowPerformanceStats)
                            {
                                // start clock
                                sw = new Stopwatch();
                                sw.Start();
                            }

                            // These three calls depend on their order. UpdateDataExtension
                            // rebuilds the attribute-to-field lookup that CreateImportDefinition
                            // needs for its field maps, and the import job then starts the
                            // definition that was just created.
                            var dataExtension = UpdateDataExtension(client, channel, action);

                            var importDefinition = CreateImportDefinition(client, channel, action, dataExtension);

                            // Stored so ExecutionRecordDetails can report which import definition
                            // this run created.
                            this.ImportDefinitionKey = importDefinition.CustomerKey;

                            ImportDataToExtension(client, channel, importDefinition, dataExtension);
                            this.RegisterTaskComplete("ImpDE");
                            if (!this.PerformProgressCheck())
                            {
                                return false;
                            }
                        }
                        finally
                        {
                            // write time spent
                            if (sw != null)
                            {
                                sw.Stop();

                                TimeSpan ts = sw.Elapsed;

                                // print message
                                Debug.WriteLine($"SMS build time: {ts.Hours:00}:{ts.Minutes:00}:{ts.Seconds:00}:{ts.Days:d}");
                            }
                        }
                    }

                    // Runs even when the ImpDE step was not required. In that case, the field
                    // lookup it reads comes from state the instance already holds, such as a
                    // lookup restored through the PropertiesXML setter.
                    CreateSMSSendDefinition(client, channel, action.OfferTemplate as SMSTemplate, false);

                    // SMS seems to be trouble for ExactTarget. To make sure any previous actions have
                    // been handled entirely, sleep for a while after the SMS import definition is made
                    // and start. This will give ET a chance to actually perform the import.
                    Thread.Sleep(30000);

                    // The pause above still falls inside the try, so the queue ticket is released
                    // only after the pause ends, in the finally block.
                    return true;
                }
                finally
                {
                    queue.ReleaseTicket();
                }
            }
            catch (Exception ex)
            {
                // Logging here and rethrowing with a bare throw keeps the original stack trace for
                // callers.
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends the template's preview text to each given address as an individual triggered send
        /// under the single-send definition key, with one create request per address. The preview
        /// parameters fill the text in place of real contact data, and opsConnectionString is not
        /// used in this method.
        /// </summary>
        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string opsConnectionString)
        {
            try
            {
                this._cleanUpFiles = new List<string>();

                ActionChannelExecution action = ProcessAction as ActionChannelExecution;
                ChannelExactTargetSMS_MT channel = action.Channel as ChannelExactTargetSMS_MT;
                SMSTemplate template = action.OfferTemplate as SMSTemplate;
                ExactTargetClient.SoapClient client = ExactTargetHelper.GetExactTargetClient(channel);

                // Start with the triggered send
                var send = new SMSTriggeredSend()
                {
                    SMSTriggeredSendDefinition = new SMSTriggeredSendDefinition()
                    {
                        CustomerKey = channel.TriggeredSendDefinitionKey_Single
                    },
                };

                string messageText = template.TextContent.GetTextPreview(previewParameters, template.SystemDateFormat);
                // The marketing help text is appended before the length check, so it counts toward
                // the 160-character limit. Example: a 150-character preview plus a 15-character
                // help message gives 165 characters and throws before anything is sent.
                if (template.SMSMessageType == MessageType.Marketing)
                {
                    messageText += channel.MarketingHelpMessage;
                }

                if (messageText.Length > 160)
                {
                    throw ExactTargetUserException.MessageLengthExceeded160Characters();
                }

                // With an empty address list, no request is made and the method returns normally.
                foreach (string contactAddress in contactAddresses)
                {
                    send.Subscriber = new Subscriber()
                    {
                        SubscriberKey = contactAddress
                    };

                    send.Message = messageText;
                    // Number is set only when the channel configures one; otherwise it is left
                    // unset on every pass.
                    if (!string.IsNullOrEmpty(channel.TriggeredSendPhoneNumber))
                    {
                        send.Number = channel.TriggeredSendPhoneNumber;
                    }

                    // Each address goes out in its own request and is checked by
                    // HandleExactTargetError before the next address is tried.
                    ExactTargetClient.CreateResult[] results = ExactTargetHelper.PerformCreateRequest(this,
                        client,
                        new[]
                        {
                            send
                        },
                        1, channel.APICallRetryPeriod, out string errorCode, out string requestId);
                    ExactTargetHelper.HandleExactTargetError(errorCode, results, "creating contact");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Deletes every remote path recorded in _cleanUpFiles through a DeleteFromSFTPCommand that
        /// uses the channel's FTP host and credentials. A command failure is rethrown into the
        /// local catch, where it is logged and swallowed, so base.TidyUp still runs afterwards.
        /// tidyUpCurrentInstancesOnly is only passed on to the base.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                ChannelExactTargetSMS_MT channel = ((ActionChannelExecution)this.ProcessAction).Channel as ChannelExactTargetSMS_MT;

                // A null or empty list skips the remote call entirely. The list can be null
                // because the CleanUpFiles setter accepts any value.
                if (this._cleanUpFiles != null && this._cleanUpFiles.Count > 0)
                {
                    DeleteFromSFTPCommand command = new DeleteFromSFTPCommand(false);
                    command.Host = ExactTargetHelper.GetFTPHost(channel);
                    command.UserName = ExactTargetHelper.GetFTPUser(channel);
                    command.Password = ExactTargetHelper.GetFTPPassword(channel);
                    command.FilesToDelete = this._cleanUpFiles;
                    // The command reports failure through its out parameter; rethrowing that
                    // exception sends it to the logging catch below.
                    this.ProcessInstance.RequestCommand(command, out Exception ex);
                    if (ex != null)
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
            }
            base.TidyUp(tidyUpCurrentInstancesOnly);
        }

        /// <summary>
        /// Turns one embedded content object into the text placed in the SMS body. Attributes
        /// become field references in the service's %%...%% markup, named by their data extension
        /// field; text content supplies its own channel content; realtime dynamic images become
        /// URLs; dynamic tables become empty; dynamic content becomes an IF/ELSEIF/ELSE chain;
        /// anything else goes to the base class. Every attribute or rule reference indexes
        /// _dataExtensionFieldNameLookup, so a column with no entry throws KeyNotFoundException.
        /// </summary>
        [Localizable(false)]
        public override string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
        {
            SMSTemplate template = ((ActionChannelExecution)ProcessAction).OfferTemplate as SMSTemplate;

            // Is it an attribute?
            IAttribute attribute = embeddedObject as IAttribute;
            if (attribute != null)
            {
                AttributeMetaItem attributeMetaItem = attribute as AttributeMetaItem;
                if (attributeMetaItem != null)
                {
                    // A parameter bound to a system variable is emitted as its literal default
                    // value and never touches the field lookup.
                    if (attributeMetaItem.ParameterValue?.UseSystemVariable == true)
                    {
                        return attributeMetaItem.ParameterValue.DefaultValue.ToString();
                    }
                }

                // If it's required by the mappings, we need to insert
                // it.
                if (attribute.DataType == ColumnDataType.Date ||
                      attribute.DataType == ColumnDataType.DateTime)
                {
                    // Example: a Date column mapped to Date1, with a SystemDateFormat of
                    // dd/MM/yyyy, yields %%=Format(v(@Date1),"dd/MM/yyyy")=%%. A String column
                    // mapped to String2 falls through to %%=v(@String2)=%%.
                    return string.Format("%%=Format(v(@{0}),\"{1}\")=%%", this._dataExtensionFieldNameLookup[attribute.DatabaseColumnName], template.SystemDateFormat);
                }
                else if (attribute.DataType == ColumnDataType.Time)
                {
                    return string.Format("%%=Format(v(@{0}),\"{1}\")=%%", this._dataExtensionFieldNameLookup[attribute.DatabaseColumnName], "HH:mm:ss");
                }
                else if (attribute.DataType == ColumnDataType.Decimal || attribute.DataType == ColumnDataType.Money)
                {
                    // Decimal and Money values always use the fixed #.00 pattern, whatever the
                    // template's settings.
                    return string.Format("%%=Format(v(@{0}),\"{1}\")=%%", this._dataExtensionFieldNameLookup[attribute.DatabaseColumnName], "#.00");
                }
                else
                {
                    return string.Format("%%=v(@{0})=%%", this._dataExtensionFieldNameLookup[attribute.DatabaseColumnName]);
                }
            }

            // Is it a text content object?
            ITextContent textContent = embeddedObject as ITextContent;
            if (textContent != null)
            {
                // The HTML flag is passed as false here, whatever isHTML holds.
                return textContent.GetChannelContent(this, false, isTestFulfillment);
            }

            // Is it Dynamic Image content?
            IWebDynamicContent dynamicImage = embeddedObject as IWebDynamicContent;
            // Only realtime-activated dynamic content is handled here, and a null or empty URL
            // becomes an empty string. Content that is not activated drops through to the later
            // checks.
            if (dynamicImage != null && dynamicImage.IsOutboundRealtimeActivated)
            {
                string url = this.GetRealtimeDynamicImageURL(dynamicImage, contentFormat);
                if (!string.IsNullOrEmpty(url))
                {
                    return url;
                }
                return string.Empty;
            }

            // Is it a dynamic table?
            if (embeddedObject is DynamicTableContent)
            {
                // Dynamic tables produce no text in an SMS body.
                return string.Empty;
            }

            // Is it dynamic content?
            DynamicContent content = embeddedObject as DynamicContent;
            // Anything that is not DynamicContent by this point falls back to the base
            // implementation.
            if (content == null)
            {
                return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
            }

            // If we got here, it must be dynamic content
            bool start = true;
            // start decides whether the next condition opens the chain with IF or continues it
            // with ELSEIF. It turns false once the first non-default item has written its content.
            StringBuilder writer = new StringBuilder(128);

            #region VoyagerDynamic Content

            // Default items are skipped in this loop; only DefaultContent is written, as the ELSE
            // branch after the loop.
            foreach (DynamicContentItem eachItem in content.ContentList)
            {
                if (!eachItem.IsDefault)
                {
                    string STR_Start = "%%[ELSEIF ";
                    if (start)
                    {
                        STR_Start = "%%[IF ";
                    }

                    // Value matching applies in Attribute and DataflowTemplate modes when the item
                    // has values. Rule mode, or an item with no values, goes to the compiled-rule
                    // branch instead.
                    if (content.ContentSelectionMode != DynamicContentMode.Rule && eachItem.AttributeValues.Count > 0)
                    {
                        string destinationName = string.Empty;
                        ColumnDataType dataType = ColumnDataType.String;

                        // Add the attribute(s)
                        if (content.ContentSelectionMode == DynamicContentMode.Attribute)
                        {
                            destinationName = content.AttributeSwitch.DatabaseColumnName;
                            dataType = content.AttributeSwitch.DataType;
                        }
                        else if (content.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
                        {
                            // DataflowTemplate mode compares against the lookup entry stored under
                            // the key OutputName, so the lookup must contain that key.
                            destinationName = "OutputName";
                            dataType = ColumnDataType.String;
                        }

                        // Multiple attributes, write an IIf(a | b)
                        string sqlList = string.Empty;
                        // Each value produces one comparison. The previous comparison is flushed
                        // to its own line before the next is built, and the last one is written
                        // after the loop with THEN, with every comparison after the first joined
                        // by OR. Example: values A and B on a String column mapped to String2 give
                        // the line %%[IF  @String2 == "A" followed by OR  @String2 == "B" THEN]%%.
                        foreach (AttributeConstant value in eachItem.AttributeValues)
                        {
                            if (!string.IsNullOrEmpty(sqlList))
                            {
                                writer.AppendLine(sqlList);
                            }

                            string valueStr = string.Empty;
                            char delimiter = ' ';
                            // Date types are written in the sortable s format,
                            // yyyy-MM-ddTHH:mm:ss, and quoted. Numeric types are surrounded by
                            // spaces rather than quotes. Everything else is quoted text. A null
                            // value leaves valueStr empty, so the comparison is made against an
                            // empty value.
                            switch (dataType)
                            {
                                case ColumnDataType.Date:
                                case ColumnDataType.Time:
                                case ColumnDataType.DateTime:
                                    if (value.Value != null)
                                    {
                                        // The value must be a DateTime here; any other boxed type
                                        // makes the cast throw InvalidCastException.
                                        valueStr = ((DateTime)value.Value).ToString("s");
                                    }
                                    delimiter = '"';
                                    break;
                                case ColumnDataType.Money:
                                case ColumnDataType.Decimal:
                                case ColumnDataType.Integer:
                                case ColumnDataType.BigInteger:
                                    if (value.Value != null)
                                    {
                                        valueStr = value.Value.ToString();
                                    }
                                    break;
                                default:
                                    if (value.Value != null)
                                    {
                                        valueStr = value.Value.ToString();
                                    }
                                    delimiter = '"';
                                    break;
                            }
                            sqlList = string.Format("{0} @{1} == {2}{3}{2}",
                                STR_Start,
                                this._dataExtensionFieldNameLookup[destinationName],
                                delimiter,
                                valueStr);
                            STR_Start = "OR ";
                        }

                        // Write out the whole thing
                        writer.AppendFormat("{0} THEN]%%", sqlList)
                            .AppendLine();
                    }
                    else if (eachItem.Rule != null)
                    {
                        // Compiled rule
                        if (eachItem.Rule is IDatabaseRule rule)
                        {
                            // A compiled rule is tested through the flag column that AttributeFlag
                            // names for that rule, and the condition checks that the column equals
                            // "Y". A rule that is not an IDatabaseRule writes no condition.
                            writer.AppendFormat("{0} @{1} == {2}Y{2} THEN]%%",
                                STR_Start,
                                this._dataExtensionFieldNameLookup[new AttributeFlag(eachItem.Rule.Name, rule).DatabaseColumnName],
                                '"')
                                .AppendLine();
                        }
                    }

                    // Next write the content itself
                    start = false;
                    // Item content is generated recursively with a null content format, so nested
                    // dynamic content produces its own complete IF...ENDIF block.
                    writer.AppendLine(this.GenerateContentTag(eachItem.Content, isHTML, isTestFulfillment, null));
                }
            }

            // The ELSE branch is written only when DefaultContent exists, while ENDIF closes the
            // chain in every case.
            if (content.DefaultContent != null)
            {
                writer.AppendLine("%%[ELSE]%%");
                writer.AppendLine(this.GenerateContentTag(content.DefaultContent, isHTML, isTestFulfillment, null));
            }

            writer.AppendLine("%%[ENDIF]%%");

            #endregion VoyagerDynamic Content

            return writer.ToString();
        }

        /// <summary>
        /// Adds the import definition key from the batch path to the base record. When the key is
        /// null, XElement.SetAttributeValue removes the attribute instead of writing it empty.
        /// </summary>
        protected override XElement ExecutionRecordDetails
        {
            get
            {
                XElement recordDetails = base.ExecutionRecordDetails;

                recordDetails.SetAttributeValue("importDefinitionKey", this.ImportDefinitionKey);

                return recordDetails;
            }
        }

        /// <summary>
        /// Picks the singular or plural localized message by whether _rowCount is exactly 1; zero
        /// or anything above one uses the plural form. The workflow type is lowercased before
        /// formatting.
        /// </summary>
        protected override string GetPulseMessage()
        {
            ActionChannelExecution action = ProcessAction as ActionChannelExecution;
            if (this._rowCount == 1)
            {
                return string.Format(Shared.SMSMessageHasBeenSentViaChannelAsPartOfOfferByActivity,
                    this._rowCount,
                    action.Channel.Name,
                    action.OfferName,
                    action.ActivityName,
                    ((IProcessInstanceDataflow)this.ProcessInstance).InteractionName,
                    ((IProcessInstanceDataflow)this.ProcessInstance).WorkflowType.ToLower());
            }
            else
            {
                return string.Format(Shared.SMSMessagesHaveBeenSentViaChannelAsPartOfOfferByActivity,
                    this._rowCount,
                    action.Channel.Name,
                    action.OfferName,
                    action.ActivityName,
                    ((IProcessInstanceDataflow)this.ProcessInstance).InteractionName,
                    ((IProcessInstanceDataflow)this.ProcessInstance).WorkflowType.ToLower());
            }
        }

        /// <summary>
        /// Persists _dataExtensionFieldNameLookup inside the properties XML as fkv elements with k
        /// and v attributes, one element per entry, so the lookup survives a reload of the
        /// instance.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                var xml = base.PropertiesXML;

                // Note that we write out the dictionary either as a part
                // of properties because the instance won't actually load otherwise.
                if (this._dataExtensionFieldNameLookup != null)
                {
                    // Example: an entry mapping the column CUST_NAME to String1 is written as <fkv
                    // k="CUST_NAME" v="String1" />.
                    foreach (var kv in this._dataExtensionFieldNameLookup)
                    {
                        var e = new XElement("fkv");
                        e.SetAttributeValue("k", kv.Key);
                        e.SetAttributeValue("v", kv.Value);
                        xml.Add(e);
                    }
                }

                return xml;
            }
            set
            {
                // The setter always replaces the lookup with a new dictionary, so after a load the
                // lookup is non-null even when there are no fkv elements. Elements missing k or v
                // are skipped, and a repeated k makes Dictionary.Add throw ArgumentException.
                base.PropertiesXML = value;
                this._dataExtensionFieldNameLookup = new Dictionary<string, string>();

                // Note that we write out the dictionary either as a part
                // of properties because the instance won't actually load otherwise.
                foreach (var x in value.Elements("fkv"))
                {
                    var xk = x.Attribute("k");
                    var xv = x.Attribute("v");
                    if (xk != null && xv != null)
                    {
                        this._dataExtensionFieldNameLookup.Add(xk.Value, xv.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the data extension whose CustomerKey equals the channel's DataExtensionKey. It
        /// then rebuilds _dataExtensionFieldNameLookup from the export template and sends one typed
        /// field per mapped attribute to that extension. The retrieved object is returned and later
        /// serves as the import destination.
        /// </summary>
        public ExactTargetClient.DataExtension UpdateDataExtension(ExactTargetClient.SoapClient client, ChannelExactTargetSMS_MT channel, ActionChannelExecution action)
        {
            try
            {
                ((InstanceBase)this).LogCurrentActivity(Shared.UpdatingSMSDataExtension);

                // Begin by fetching the data extension so we can
                // append or update the fields on it
                string[] propsToFetch = new string[] {
                    "ObjectID", // 0
                    "Name",
                    "Description",
                    "CustomerKey"};
                // Only ObjectID, Name, Description and CustomerKey are requested, and the filter
                // matches the key exactly.
                RetrieveRequest retrieveRequest = new RetrieveRequest();
                retrieveRequest.ObjectType = "DataExtension";
                retrieveRequest.Properties = propsToFetch;
                retrieveRequest.Filter = new SimpleFilterPart()
                {
                    Property = "CustomerKey",
                    SimpleOperator = SimpleOperators.equals,
                    Value = new string[]
                    {
                            channel.DataExtensionKey
                    },
                };
                ExactTargetHelper.PerformRetrieveRequest(
                    this,
                    client,
                    retrieveRequest,
                    1,
                    channel.APICallRetryPeriod,
                    "Data extension",
                    out APIObject[] de_retrieveResult);
                DataExtension de_extension;
                // A null or empty result stops the run with DataExtensionNotFound. When there are
                // several matches, the first one is used.
                if (de_retrieveResult != null && de_retrieveResult.Any())
                {
                    de_extension = de_retrieveResult.First() as DataExtension;
                }
                else
                {
                    throw ExactTargetUserException.DataExtensionNotFound(channel.DataExtensionKey);
                }

                // Now setup the column fields
                this._dataExtensionFieldNameLookup = new Dictionary<string, string>();
                // Each type family has its own counter, so field names are generic and positional.
                // Example: template attributes FirstName (String), Balance (Money), Joined (Date)
                // and LastName (String) map to String1, Decimal1, Date1 and String2.
                int stringIndex = 0, intIndex = 0, decimalIndex = 0, dateIndex = 0;
                List<DataExtensionField> fields = new List<DataExtensionField>();
                foreach (var mapping in base.ExportDetails.Template.Attributes)
                {
                    // The contact key attribute and RPContactID, compared without case, are left
                    // out. The contact key reaches the extension through the phone and subscriber
                    // key field maps built in CreateImportDefinition.
                    if (mapping.Attribute.Name == this.InstanceContactKey.Name ||
                        string.Equals(mapping.Attribute.Name, "RPContactID", StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }

                    string columnName;
                    switch (mapping.Attribute.DataType)
                    {
                        case ColumnDataType.Date:
                        case ColumnDataType.Time:
                        case ColumnDataType.DateTime:
                            dateIndex++;
                            columnName = $"Date{dateIndex}";
                            break;
                        case ColumnDataType.Decimal:
                        case ColumnDataType.Money:
                            decimalIndex++;
                            columnName = $"Decimal{decimalIndex}";
                            break;
                        case ColumnDataType.Integer:
                        case ColumnDataType.BigInteger:
                            intIndex++;
                            columnName = $"Integer{intIndex}";
                            break;
                        case ColumnDataType.String:
                            stringIndex++;
                            columnName = $"String{stringIndex}";
                            break;
                        // Attributes of any other data type get no lookup entry and no field.
                        default:
                            continue;
                    }

                    // Add throws if two template attributes share a DatabaseColumnName.
                    this._dataExtensionFieldNameLookup.Add(mapping.Attribute.DatabaseColumnName, columnName);

                    AddDataExtensionFields(fields, columnName, mapping.Attribute.DataType);
                }

                // Update the data extension one field at a time
                foreach (var field in fields)
                {
                    // The retrieved object is reused, with Fields replaced by a one-element array
                    // on each call, so after the loop it carries only the last field. When there
                    // are no fields, no update request is made.
                    de_extension.Fields = new[] { field };
                    ExactTargetHelper.PerformUpdateRequest(
                        this,
                        client,
                        new[] { de_extension },
                        1,
                        channel.APICallRetryPeriod);
                }

                ((InstanceBase)this).LogCurrentActivity(string.Format(Shared.UpdatedEmailDataExtension, de_extension.CustomerKey));

                return de_extension;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends one field whose service type matches the column type. FieldTypeSpecified must be
        /// true for the SOAP serializer to send FieldType at all. The caller reaches this method
        /// only for the four handled type families.
        /// </summary>
        private static void AddDataExtensionFields(List<DataExtensionField> fields, string fieldName, ColumnDataType dataType)
        {
            // Configure field
            var field = new DataExtensionField()
            {
                Name = fieldName
            };
            switch (dataType)
            {
                case ColumnDataType.Date:
                case ColumnDataType.Time:
                case ColumnDataType.DateTime:
                    field.FieldType = DataExtensionFieldType.Date;
                    break;
                case ColumnDataType.Decimal:
                case ColumnDataType.Money:
                    field.FieldType = DataExtensionFieldType.Decimal;
                    break;
                case ColumnDataType.Integer:
                case ColumnDataType.BigInteger:
                    field.FieldType = DataExtensionFieldType.Number;
                    break;
                case ColumnDataType.String:
                    field.FieldType = DataExtensionFieldType.Text;
                    break;
            }
            field.FieldTypeSpecified = true;
            fields.Add(field);
        }

        /// <summary>
        /// Create Import Definition
        /// </summary>
        private ExactTargetClient.ImportDefinition CreateImportDefinition(ExactTargetClient.SoapClient client, ChannelExactTargetSMS_MT channel, ActionChannelExecution action, ExactTargetClient.DataExtension dataExtension)
        {
            // Creates a new import definition that loads the uploaded tab-separated file, with one
            // header line, into the data extension by column position, overwriting rows and
            // allowing errors. Name and CustomerKey share one fresh GUID, so each run creates a
            // distinct definition. The field maps come from _dataExtensionFieldNameLookup, which
            // UpdateDataExtension must already have built.
            try
            {
                ((InstanceBase)this).LogCurrentActivity(Shared.CreatingImportDefinition);

                //Create an Import Definition
                FileTransferLocation fLoc = ExactTargetHelper.GetDataTransferFTPLocation(channel);
                string importDefinitionName = Guid.NewGuid().ToString();
                ExactTargetClient.ImportDefinition importDefinition = new ExactTargetClient.ImportDefinition()
                {
                    Name = importDefinitionName,
                    CustomerKey = importDefinitionName,
                    Description = $"Activity: {action.ActivityName}  Offer:{action.OfferName}/{action.Name}",
                    AllowErrors = true,
                    AllowErrorsSpecified = true,
                    DestinationObject = dataExtension,
                    RetrieveFileTransferLocation = fLoc,
                    UpdateType = ImportDefinitionUpdateType.Overwrite,
                    UpdateTypeSpecified = true,
                    FieldMappingType = ImportDefinitionFieldMappingType.MapByOrdinal,
                    FieldMappingTypeSpecified = true,
                    FileSpec = this.ExportFileName,
                    FileType = FileType.TAB,
                    FileTypeSpecified = true,
                    HeaderLines = 1,
                    HeaderLinesSpecified = true
                };

                // Add the field mappings. We have to add magic for the contact ID
                // and subscriber key fields
                var fieldMappings = new FieldMap[base.ExportDetails.Template.Attributes.Count + 1];
                // fieldMappingIndex counts every template attribute, including the skipped
                // RPContactID, so each map's Item is the attribute's 1-based position in the
                // template list. fieldMappingWriteIndex counts the maps actually written, and the
                // array has one spare slot because the contact key produces two maps. Example:
                // ContactKey, RPContactID and FirstName give phone field←1, subscriber key field←1
                // and String1←3, so three maps are written and the array is resized from 4 to 3.
                int fieldMappingWriteIndex = 0, fieldMappingIndex = 0;
                foreach (var attribute in base.ExportDetails.Template.Attributes)
                {
                    fieldMappingIndex++;
                    var mapping = new FieldMap();
                    // The contact key column feeds two fields from the same ordinal: the channel's
                    // phone field and its subscriber key field.
                    if (attribute.Attribute.Name == this.InstanceContactKey.Name)
                    {
                        mapping.DestinationName = channel.PhoneDataExtensionFieldName;
                        mapping.Item = fieldMappingIndex.ToString();
                        fieldMappings[fieldMappingWriteIndex] = mapping;
                        fieldMappingWriteIndex++;

                        mapping = new FieldMap()
                        {
                            DestinationName = channel.SubscriberKeyDataExtensionFieldName
                        };
                    }
                    else if (attribute.Attribute.Name == "RPContactID")
                    {
                        continue;
                    }
                    else
                    {
                        mapping.DestinationName = this._dataExtensionFieldNameLookup[attribute.Attribute.DatabaseColumnName];
                    }
                    mapping.Item = fieldMappingIndex.ToString();
                    fieldMappings[fieldMappingWriteIndex] = mapping;
                    fieldMappingWriteIndex++;
                }
                // Trims the unused slots so no null map is sent.
                Array.Resize(ref fieldMappings, fieldMappingWriteIndex);
                importDefinition.FieldMaps = fieldMappings;

                // The definition is only created here; ImportDataToExtension is what starts it.
                ExactTargetClient.CreateResult[] results = ExactTargetHelper.PerformCreateRequest(this,
                    client,
                    new[] { importDefinition },
                    1, channel.APICallRetryPeriod, out string errorCode, out string requestId);
                ExactTargetHelper.HandleExactTargetError(errorCode, results, "creating inport definition");
                ((InstanceBase)this).LogCurrentActivity(string.Format(Shared.CreatedImportDefinition, importDefinition.CustomerKey));

                return importDefinition;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Uploads the local export file to the channel's FTP host and records its remote path for
        /// TidyUp.
        /// </summary>
        private void TransferFileToFTP(ChannelExactTargetSMS_MT channel)
        {
            try
            {
                this.ProcessInstance.LogCurrentActivity(Shared.StartingFileTransferToSMSServer);

                string destinationFolder = string.Empty;
                // The /Import folder is used unless the external data transfer FTP is switched on
                // with both SecureFTPHost and ExternalDataTransferFTPKey set. In that case
                // DestinationFolder stays empty.
                if (!channel.UseExternalDataTransferFTP ||
                    string.IsNullOrEmpty(channel.SecureFTPHost) ||
                    string.IsNullOrEmpty(channel.ExternalDataTransferFTPKey))
                {
                    destinationFolder = "/Import";
                }

                SendToSFTPCommand ftpCmd = new SendToSFTPCommand(false, this.ProcessInstance?.OutputWriter, this.ExportFilePath);
                ftpCmd.Host = ExactTargetHelper.GetFTPHost(channel);
                ftpCmd.UserName = ExactTargetHelper.GetFTPUser(channel);
                ftpCmd.Password = ExactTargetHelper.GetFTPPassword(channel);
                ftpCmd.LocalFilePath = this.ExportFilePath;
                ftpCmd.DestinationFolder = destinationFolder;
                ftpCmd.DestinationFileName = this.ExportFileName;
                // The path is recorded only after this call returns without throwing, so an upload
                // that throws adds nothing to clean up.
                ExactTargetHelper.RequestWorkflowCommand(this, this.ProcessInstance, ftpCmd, ExactTargetHelper.RetryAttemptStart, out _);
                // Example: folder /Import and file sms.txt record /Import/sms.txt; with an empty
                // folder the record is /sms.txt.
                this._cleanUpFiles.Add(string.Format("{1}/{0}", this.ExportFileName, destinationFolder));
                this.ProcessInstance.LogCurrentActivity(string.Format(Shared.FileTransferCompleteFileCopiedTo, this.ExportFileName, destinationFolder));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Imports a set of records into an extension.
        /// </summary>
        public void ImportDataToExtension(ExactTargetClient.SoapClient client, ChannelExactTargetSMS_MT channel, ExactTargetClient.ImportDefinition importDefinition, DataExtension dataExtension)
        {
            // Starts the import definition as a task, then polls the ImportResultsSummary for that
            // task's ID every 10 seconds until the status reads completed, ignoring case. An error
            // status, an empty poll result or more than 12 hours since polling began each throw.
            // The final counts are logged once the loop ends.
            try
            {
                this.LogCurrentActivity_FlushOnLargeOutput(Shared.StartingDataImportJob, 1000);

                // Start the import job running
                ExactTargetClient.PerformResult[] result = ExactTargetHelper.PerformTaskStartRequest(
                    this,
                    client,
                    new[] { importDefinition },
                    "start",
                    1,
                    channel.APICallRetryPeriod,
                    false,
                    out string errorCode,
                    out string errorMessage,
                    out string requestId);
                ExactTargetHelper.HandleExactTargetError(errorCode, result, "performing import", errorMessage);
                // The task ID returned by the start call ties the polling filter to this
                // particular import.
                string importID = result[0].Task.ID;

                // Check the status of the import, not sure how often you should do this
                SimpleFilterPart filter = new SimpleFilterPart()
                {
                    Property = "TaskResultID",
                    SimpleOperator = ExactTargetClient.SimpleOperators.equals,
                    Value = new string[]
                    {
                        importID
                    },
                };
                RetrieveRequest request = new RetrieveRequest()
                {
                    ObjectType = "ImportResultsSummary",
                    Filter = filter,
                    Properties = new string[]
                    {
                        "ImportDefinitionCustomerKey",
                        "ImportType",
                        "ImportStatus",
                        "ID",
                        "ObjectID",
                        "NumberDuplicated",
                        "NumberErrors",
                        "NumberSuccessful",
                        "DestinationID",
                        "TaskResultID",
                    },
                };

                // Now poll for completion or error
                string jobStatus = "Starting";
                DateTime jobStart = DateTime.Now;
                ImportResultsSummary irs_result = null;
                while (!string.Equals(jobStatus, "completed", StringComparison.InvariantCultureIgnoreCase))
                {
                    ExactTargetHelper.PerformRetrieveRequest(
                        this,
                        client,
                        request,
                        1,
                        channel.APICallRetryPeriod,
                        "Import results summary",
                        out var irs_retrieveResult);
                    // A result that is not an ImportResultsSummary leaves jobStatus unchanged, so
                    // the loop waits and polls again.
                    if (irs_retrieveResult != null && irs_retrieveResult.Any())
                    {
                        irs_result = irs_retrieveResult[0] as ImportResultsSummary;
                        if (irs_result != null)
                        {
                            jobStatus = irs_result.ImportStatus;
                        }
                    }
                    else
                    {
                        throw ExactTargetPelneRexException.NoImportResultsFound(importDefinition.Name, dataExtension.Name);
                    }

                    if (string.Equals(jobStatus, "error", StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw ExactTargetPelneRexException.ErrorImportingData(importDefinition.Name, dataExtension.Name);
                    }

                    if (!string.Equals(jobStatus, "completed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Sleep for 10 seconds
                        Thread.Sleep(10000);
                    }

                    // If it's been 12 hours, suggests that ET's import server might not be working
                    if (DateTime.Now > jobStart.AddHours(12))
                    {
                        throw ExactTargetPelneRexException.ImportTimedOut(importDefinition.Name, dataExtension.Name);
                    }
                }

                // Log the final result
                StringBuilder outputMessage = new StringBuilder(128);
                // The loop can only exit after a poll has set jobStatus from a non-null summary,
                // so irs_result holds that last summary here.
                if (irs_result != null)
                {
                    outputMessage.AppendLine("ImportStatus: " + irs_result.ImportStatus);
                    outputMessage.AppendLine("NumberDuplicated: " + irs_result.NumberDuplicated);
                    outputMessage.AppendLine("NumberErrors: " + irs_result.NumberErrors);
                    outputMessage.AppendLine("NumberSuccessful: " + irs_result.NumberSuccessful);
                    outputMessage.AppendLine("DestinationID: " + irs_result.DestinationID);
                    outputMessage.AppendLine("TaskResultID: " + irs_result.TaskResultID);
                }
                ((InstanceBase)this).LogCurrentActivity(outputMessage.ToString());
                ((InstanceBase)this).LogCurrentActivity(Shared.DataImportComplete);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the batch message body and creates one triggered send for it under the batch
        /// definition key. The body opens with a script block that declares a variable per lookup
        /// field and fills each one by looking that field up in the data extension row whose
        /// SubscriberKey matches MOBILE_NUMBER. The template text follows, and its attribute tags
        /// refer to those variables.
        /// </summary>
        private void CreateSMSSendDefinition(ExactTargetClient.SoapClient client, ChannelExactTargetSMS_MT channel, SMSTemplate template, bool isTestFulfillment)
        {
            try
            {
                ((InstanceBase)this).LogCurrentActivity(Shared.CreatingSMSSendDefinition);

                // Start with the message. We must prefix with "Var" statements that declare each
                // of the columns in the data extension as a variable. That way we can adjust things
                // like the message type, depending on how they responded.
                StringBuilder content = new StringBuilder(128);
                if (this._dataExtensionFieldNameLookup.Count > 0)
                {
                    content.AppendLine("%%[/* 101 */ Var");
                    bool first = true;
                    // Example: the lookup values String1 and Date1 produce the declaration Var
                    // followed by @String1, @Date1.
                    foreach (var fieldMapping in _dataExtensionFieldNameLookup)
                    {
                        if (!first)
                        {
                            content.Append(", ");
                        }
                        first = false;
                        content.AppendFormat("@{0}", fieldMapping.Value);
                    }
                    content.AppendLine("");
                    foreach (var fieldMapping in _dataExtensionFieldNameLookup)
                    {
                        // {0} is the field name, {1} a double quote and {2} the data extension
                        // key. Each statement therefore reads Set @String1 =
                        // Lookup("key","String1","SubscriberKey",MOBILE_NUMBER), with the
                        // channel's key in place of key.
                        content.AppendFormat("Set @{0} = Lookup({1}{2}{1},{1}{0}{1},{1}SubscriberKey{1},MOBILE_NUMBER)",
                        fieldMapping.Value, '"', channel.DataExtensionKey);
                    }
                    content.AppendLine("/* 101 */]%%");
                }

                // A template without text content yields only the script block. The marketing help
                // text is appended after everything, including the script block.
                if (template.TextContent != null)
                {
                    content.Append(template.TextContent.GetChannelContent(this, false, isTestFulfillment));
                }

                string contentText = content.ToString();
                if (template.SMSMessageType == MessageType.Marketing)
                {
                    contentText += channel.MarketingHelpMessage;
                }

                // Now build the actual send definition set.
                ExactTargetClient.SMSTriggeredSend message = new ExactTargetClient.SMSTriggeredSend()
                {
                    CustomerKey = Guid.NewGuid().ToString(),
                    IDSpecified = true,
                    Message = contentText,
                    SMSTriggeredSendDefinition = new ExactTargetClient.SMSTriggeredSendDefinition()
                    {
                        CustomerKey = channel.TriggeredSendDefinitionKey_Batch
                    },
                };

                ExactTargetClient.CreateResult[] results = ExactTargetHelper.PerformCreateRequest(this,
                    client,
                    new[] { message },
                    1, channel.APICallRetryPeriod, out string errorCode, out string requestId);
                ExactTargetHelper.HandleExactTargetError(errorCode, results, "performing import");
                // The object returned by the create call replaces the local one, so the key that
                // gets logged is the one the service reports.
                message = results.First().Object as SMSTriggeredSend;
                ((InstanceBase)this).LogCurrentActivity(string.Format(Shared.CreatedSMSSend, message.CustomerKey));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends one triggered send per contact message and then one per seed, each in its own
        /// create request under the single-send definition key, counting failures instead of
        /// stopping. Contact messages come from the channel, keyed by subscriber key. A test
        /// fulfillment instance skips contacts entirely but still sends seeds.
        /// </summary>
        private void SendSerialSMS(ExactTargetClient.SoapClient client, ActionChannelExecution action, ChannelExactTargetSMS_MT channel, IProcessInstanceDataflow dataflowInstance)
        {
            try
            {
                // Get the number of records being processed
                // Perform any SMS validation
                long badContactCount = 0;
                long errorCount = 0;
                Dictionary<string, string> messages;
                // Length is validated across the whole built message set before anything is sent,
                // and a failure throws without sending anything.
                if (!this._isTestFulfillmentInstance)
                {
                    messages = channel.GetMessageContent(channel, action, this, dataflowInstance, true, out badContactCount);
                    if (!channel.IsContentLengthValid(messages))
                    {
                        throw ExactTargetUserException.SMSMessageFailedValidationTheLengthExceeded160Characters();
                    }
                }
                else
                {
                    messages = new Dictionary<string, string>();
                }

                // Send messages (for each we need to create the message and then send)
                foreach (var message in messages)
                {
                    // An empty message counts as a bad contact, and no request is made for it.
                    if (string.IsNullOrEmpty(message.Value))
                    {
                        badContactCount++;
                        continue;
                    }

                    // Note that when ChannelExactTargetSMS has "SendOneAtATime" true, we're simply sending
                    // in a serial fashion. The important decision here is how many calls we should make
                    // to ET at a time in this mode. The answer is just one call (for now). Other
                    // plugins can override the trigger request count as appropriate.
                    var trigger = new ExactTargetClient.SMSTriggeredSend()
                    {
                        Message = message.Value,
                    };
                    if (!string.IsNullOrEmpty(channel.TriggeredSendPhoneNumber))
                    {
                        trigger.Number = channel.TriggeredSendPhoneNumber;
                    }
                    trigger.SMSTriggeredSendDefinition = new ExactTargetClient.SMSTriggeredSendDefinition()
                    {
                        CustomerKey = channel.TriggeredSendDefinitionKey_Single
                    };
                    trigger.Subscriber = new Subscriber()
                    {
                        SubscriberKey = message.Key
                    };
                    ExactTargetClient.CreateResult[] results;
                    try
                    {
                        results = ExactTargetHelper.PerformCreateRequest(this,
                            client,
                            new[] { trigger },
                            1, channel.APICallRetryPeriod, out string errorCode, out string requestId);
                        // A code other than ok, compared without case, or an empty result marks
                        // the contact as bad but does not stop the loop.
                        if (!string.Equals(errorCode, "ok", StringComparison.InvariantCultureIgnoreCase) || !results.Any())
                        {
                            badContactCount++;
                        }
                    }
                    catch (Exception ex)
                    {
                        badContactCount++;
                        errorCount++;

                        // errorCount is shared by the contact and seed loops, so the logging cap
                        // applies across both. Example: with 12 exceptions, the first 10 are
                        // logged in detail, the 11th logs the cap notice and the 12th logs
                        // nothing.
                        if (errorCount <= 10)
                        {
                            LoggerHelper.Log("Error sending to number " + message.Key + ", " + ex.Message, TraceEventType.Information,"Business Error");
                        }
                        else if (errorCount == 11)
                        {
                            LoggerHelper.Log(Shared.MaxNumberOfSMSSendErrorsReachedNoMoreWillBeLogged, TraceEventType.Information, "Business Error");
                        }
                    }
                }

                // Send seeds in a similar fashion
                Dictionary<string, string> seeds = channel.GetSeedMessageContent(channel, action, dataflowInstance, true, out long badSeedCount, out int totalSeedCount);
                // SeedCount is set from the total the channel reports, not from seeds.Count.
                base.SeedCount = totalSeedCount;
                foreach (var seed in seeds)
                {
                    // Note that when ChannelExactTargetSMS has "SendOneAtATime" true, we're simply sending
                    // in a serial fashion. The important decision here is how many calls we should make
                    // to ET at a time in this mode. The answer is just one call (for now). Other
                    // plugins can override the trigger request count as appropriate.
                    var trigger = new ExactTargetClient.SMSTriggeredSend()
                    {
                        Message = seed.Value,
                    };
                    if (!string.IsNullOrEmpty(channel.TriggeredSendPhoneNumber))
                    {
                        trigger.Number = channel.TriggeredSendPhoneNumber;
                    }
                    trigger.SMSTriggeredSendDefinition = new ExactTargetClient.SMSTriggeredSendDefinition()
                    {
                        CustomerKey = channel.TriggeredSendDefinitionKey_Single
                    };
                    trigger.Subscriber = new Subscriber()
                    {
                        SubscriberKey = seed.Key
                    };
                    try
                    {
                        ExactTargetClient.CreateResult[] results = ExactTargetHelper.PerformCreateRequest(this,
                            client,
                            new[] { trigger },
                            1, channel.APICallRetryPeriod, out string errorCode, out string requestId);
                        // Failures here add to badSeedCount rather than badContactCount.
                        if (!string.Equals(errorCode, "ok", StringComparison.InvariantCultureIgnoreCase) || results.Length == 0)
                        {
                            badSeedCount++;
                        }
                    }
                    catch (Exception ex)
                    {
                        badSeedCount++;
                        errorCount++;

                        if (errorCount <= 10)
                        {
                            LoggerHelper.Log(string.Format("Error sending to number {0}, {1}", seed.Key, ex.Message), TraceEventType.Information, "Business Error");
                        }
                        else if (errorCount == 11)
                        {
                            LoggerHelper.Log(Shared.MaxNumberOfSMSSendErrorsReachedNoMoreWillBeLogged, TraceEventType.Information, "Business Error");
                        }
                    }
                }

                // The row count is the number of contact messages built, whether or not each was
                // delivered. Example: 3 messages, of which 1 was empty and 1 failed, still give
                // _rowCount 3, with badContactCount 2.
                this._rowCount = messages.Count;

                // Log the row count
                ((InstanceBase)this).LogCurrentActivity(string.Format(
                    Shared.SMSSHaveBeenSent,
                    messages.Count));
                ((InstanceBase)this).LogCurrentActivity(string.Format(
                    Shared.SeedSMSSHaveBeenSent,
                    seeds.Count));
                ((InstanceBase)this).LogCurrentActivity(string.Format(
                    Shared.InvalidSMSNumbers,
                    badContactCount));
                ((InstanceBase)this).LogCurrentActivity(string.Format(
                    Shared.InvalidSeedSMSNumbers,
                    badSeedCount));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex,"Business Error");
                throw;
            }
        }

        /// <summary>
        /// Serialized under idK. The setter raises a change notification only when the value
        /// actually changes.
        /// </summary>
        [SerializorProperty("idK")]
        public string ImportDefinitionKey
        {
            get { return this._importDefinitionKey; }
            set
            {
                if (this._importDefinitionKey == value)
                    return;
                this._importDefinitionKey = value;
                RaisePropertyChanged("ImportDefinitionKey");
            }
        }
        /// <summary>
        /// Starts null, and within this class it is set only by the batch path of
        /// ExecuteFufillment.
        /// </summary>
        private string _importDefinitionKey = null;

        /// <summary>
        /// Files that have been copied to legacy FTP, which need to be removed when
        /// TidyUp is run.
        /// </summary>
        [SerializorProperty("cUF")]
        public List<string> CleanUpFiles
        {
            // Serialized under cUF; TidyUp and the upload code use the backing list directly.
            get { return this._cleanUpFiles; }
            set
            {
                if (this._cleanUpFiles == value)
                    return;
                this._cleanUpFiles = value;
                RaisePropertyChanged("CleanUpFiles");
            }
        }
        /// <summary>
        /// Starts as an empty list, and both fulfillment methods replace it with a new list. TidyUp
        /// still checks for null because the setter accepts null.
        /// </summary>
        private List<string> _cleanUpFiles = new List<string>();

        /// <summary>
        /// Maps attribute database column names to data extension field names. Only
        /// fields that are imported into the data extension are mapped.
        /// </summary>
        private Dictionary<string, string> _dataExtensionFieldNameLookup = null;
    }
}
