/*
 * Uploads contact rows and seed records into a Salesforce Marketing Cloud (ExactTarget) data
 * extension through the SOAP client, and creates the email definition there. UploadDataViaAPI
 * reads dataflow rows from an offer data sampler and turns each attribute into a string property.
 * It drops rows whose contact key is not a valid email address, then adds the seed records and
 * sends every object in one create request. Row addresses that match a seed contact are collected
 * in the first pass so that seeds with the same address are left out in the second. CreateEmail
 * builds the HTML, text and subject parts through BuildMessageContent, adds an open-tracking tag
 * and an optional footer, and derives a cleaned name. It stores the created email in _email, with
 * EmailKey as its customer key. Both methods log through LoggerHelper and rethrow on failure.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Globalization = PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ActionInstanceExactTargetEmail : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Returns the number of objects sent to the data extension: valid dataflow rows plus kept
        /// seeds. It returns 0 when nothing was sent. It reads the instance fields
        /// _dataExtensionKey, used as each object's customer key, and _personalizeLinkParameters,
        /// which supply link defaults during value conversion.
        /// </summary>
        private int UploadDataViaAPI(ExactTargetClient.SoapClient client, ChannelExactTargetEmail channel)
        {
            // Declared outside the try block so the catch handler can still close a reader that
            // was left open when an exception was thrown.
            OfferDataSampler? sampler = null;

            try
            {
                // The direct cast throws InvalidCastException if ProcessAction is not an
                // ActionChannelExecution; the action also supplies the offer template used for
                // seed personalization.
                var action = (ActionChannelExecution)ProcessAction;

                //Create the data extension
                var apiObjs = new List<ExactTargetClient.APIObject>();

                // Counts dataflow rows dropped because their contact key value is not a valid
                // email address.
                var ignoredRowsNum = 0;
                var exportedAttrs = this.ExportedAttributes?.ToArray();
                // GetSeedContacts returns contact address strings and, through seeds, the seed
                // records to append after the dataflow rows. The strings are compared
                // case-insensitively with row addresses below.
                var contacts = PluginSeedHelper.GetSeedContacts(action, InstanceContactKey, ProcessInstance.OperationalDatabase.ConnectionString, exportedAttrs,
                           out var seeds);
                // Filled during the dataflow pass and read during the seed pass to drop seeds
                // whose address is already present as a row.
                List<string> invalidSeedMatchedContact = new List<string>();

                // Without a dataflow template the whole first pass is skipped, and only seeds can
                // end up in the upload.
                if (HasDataflowTemplate)
                {
                    LogCurrentActivity_FlushOnLargeOutput(Globalization.Shared.GettingEmailContactList, 1000);
                    sampler = GetOfferDataSampler();
                    // An empty list returns 0 at once, so in that case no seed is processed and no
                    // request is sent.
                    if (!sampler.OpenReader())
                    {
                        LogCurrentActivity(Globalization.Shared.EmailListIsEmpty);
                        return 0;
                    }
                    LogCurrentActivity_FlushOnLargeOutput(Globalization.Shared.AboutToUploadDataToTheDataExtension, 1000);
                    // ReadNextRow returns null after the last row, which ends the loop.
                    var attributes = sampler.ReadNextRow();
                    while (attributes != null)
                    {
                        // A fresh object per row; it is set to null further down when the row must
                        // be dropped.
                        var dataExtensionObject = new ExactTargetClient.DataExtensionObject();
                        var props = new List<ExactTargetClient.APIProperty>();
                        foreach (var a in attributes)
                        {
                            // Null attributes contribute no property at all rather than an empty
                            // one.
                            if (a == null)
                            {
                                continue;
                            }

                            var prop = new ExactTargetClient.APIProperty();
                            var attributeName = a.DatabaseColumnName;
                            // When InstanceContactKey is null, no row is validated or dropped.
                            if (InstanceContactKey != null)
                            {
                                // Only the contact key column is checked as an email. A row whose
                                // address fails validation is dropped whole: setting dataExtensionObject to null
                                // marks it as ignored, and break stops building its properties.
                                if (a.DatabaseColumnName == InstanceContactKey.DatabaseColumnName)
                                {
                                    if (!ChannelEmailBase.IsEmailAddressValid(a.Value?.ToString()))
                                    {
                                        ignoredRowsNum++;
                                        dataExtensionObject = null;
                                        break;
                                    }
                                    else if (a.Value is string emailAddressString && contacts.Any(rec => rec.Equals(emailAddressString, StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        // The address is valid but also appears among the seed
                                        // contacts, so the matching seed will be skipped later to
                                        // avoid sending to it twice.
                                        invalidSeedMatchedContact.Add(emailAddressString);
                                    }
                                }
                            }

                            // Replace whitespace(s) with underscore
                            if (attributeName?.Contains(' ') == true)
                            {
                                // Replace swaps every space, so "Home Zip Code" becomes
                                // "Home_Zip_Code", which is the column name the property is sent
                                // under.
                                attributeName = attributeName.Replace(' ', '_');
                            }
                            prop.Name = attributeName;

                            // The branch is chosen by the value's runtime type; the declared
                            // DataType only refines the formatting inside each case.
                            switch (a.Value)
                            {
                                case string:
                                    if (a.DataType == ColumnDataType.Date || a.DataType == ColumnDataType.DateTime)
                                    {
                                        // A parsable string is rewritten in the round-trip "o"
                                        // pattern (ISO 8601 with fraction and offset). If parsing
                                        // fails, the raw string is sent unchanged.
                                        prop.Value = ProcessInstance.QueryGenerator.TryParseFormattedDatetime(a.Value as string)?.ToString("o") ?? (a.Value as string);
                                    }
                                    else
                                    {
                                        // Other strings go through TryGetLinkParameterDefaultValue
                                        // with the property name, so personalized link parameters
                                        // can supply the value sent.
                                        prop.Value = ExactTargetHelper.TryGetLinkParameterDefaultValue(_personalizeLinkParameters, prop.Name, a.Value)?.ToString();
                                    }
                                    break;
                                case DateTime datetime:
                                    if (a.DataType == ColumnDataType.Date || a.DataType == ColumnDataType.DateTime)
                                    {
                                        prop.Value = datetime.ToString("o");
                                    }
                                    else if (a.DataType == ColumnDataType.Time)
                                    {
                                        // Time columns keep only the 24-hour clock part, for
                                        // example 14:05:09, and drop the date.
                                        prop.Value = datetime.ToString("HH:mm:ss");
                                    }
                                    else
                                    {
                                        prop.Value = ExactTargetHelper.TryGetLinkParameterDefaultValue(_personalizeLinkParameters, prop.Name, a.Value)?.ToString();
                                    }
                                    break;
                                case double double_value:
                                    if (a.DataType == ColumnDataType.Decimal)
                                    {
                                        // With "#.00", 1234.567 is sent as "1234.57", and 0.5 as
                                        // ".50" because # prints no digit for a leading zero.
                                        prop.Value = double_value.ToString("#.00");
                                    }
                                    else
                                    {
                                        prop.Value = ExactTargetHelper.TryGetLinkParameterDefaultValue(_personalizeLinkParameters, prop.Name, a.Value)?.ToString();
                                    }
                                    break;
                                case decimal decimal_value:
                                    if (a.DataType == ColumnDataType.Decimal)
                                    {
                                        prop.Value = decimal_value.ToString("#.00");
                                    }
                                    else
                                    {
                                        prop.Value = ExactTargetHelper.TryGetLinkParameterDefaultValue(_personalizeLinkParameters, prop.Name, a.Value)?.ToString();
                                    }
                                    break;
                                // Collection values are sent as empty strings. A string never
                                // reaches this case because the string case above matches first.
                                case IEnumerable<object> _:
                                    prop.Value = string.Empty;
                                    break;
                                default:
                                    prop.Value = ExactTargetHelper.TryGetLinkParameterDefaultValue(_personalizeLinkParameters, prop.Name, a.Value)?.ToString();
                                    break;
                            }
                            props.Add(prop);
                        }
                        // Only rows that passed the address check are added; a dropped row's
                        // partly built props list is discarded.
                        if (dataExtensionObject != null) // dataExtensionObject = null, if ignored row(no valid email address).
                        {
                            // The customer key ties each row object to the target data extension.
                            dataExtensionObject.CustomerKey = _dataExtensionKey;
                            dataExtensionObject.Properties = props.ToArray();
                            apiObjs.Add(dataExtensionObject);
                        }
                        attributes = sampler.ReadNextRow();
                    }
                    // Closing and then nulling the sampler keeps the catch handler from closing
                    // the same reader a second time.
                    sampler.CloseReader();
                    sampler = null;

                    // Counts valid rows only; seeds are added to apiObjs after this count is
                    // taken.
                    var insertCount = apiObjs.Count;
                    if (ignoredRowsNum > 0)
                    {
                        LogCurrentActivity(string.Format(Globalization.Shared.SkippedInvalidEmailAddress, ignoredRowsNum));
                        // Recording the skipped-row count is best effort: any failure is traced
                        // and swallowed so the upload still goes ahead.
                        try
                        {
                            using (var ctx = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString, false))
                            {
                                var ex = GetChannelExecutionObject(ctx);
                                if (ex != null)
                                {
                                    // Stores the number of rejected addresses under a fixed state
                                    // identifier and the "Invalid Addresses" label, together with
                                    // the channel's name.
                                    PlanFulfillmentHelper.UpdateStateResults(ctx,
                                                                         ex,
                                                                         new Guid("bf729aaf-1afb-4aa2-be33-fe376cc117e7"),
                                                                         "Invalid Addresses",
                                                                         channel.Name,
                                                                         ignoredRowsNum);
                                    // Nothing is persisted until SubmitChanges runs on the data
                                    // context.
                                    ctx.SubmitChanges();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError(typeof(ActionInstanceExactTargetEmail).FullName + Environment.NewLine + ex);
                        }
                    }
                    // Logs the row count about to be uploaded, or a no-valid-addresses message
                    // when every row was dropped or the list had no rows.
                    if (insertCount > 0)
                    {
                        LogCurrentActivity(string.Format(Globalization.Shared.UploadingRecordsToTheDataExtension,
                                                         insertCount));
                    }
                    else
                    {
                        LogCurrentActivity(Globalization.Shared.NoValidEmailAddressesFoundToUploadToSalesforceMarketingCloud);
                    }
                }
                ignoredRowsNum = 0;
                // Seed counters. This one covers seeds with an invalid address and seeds that end
                // up with no contact key value.
                var ignoredSeedWithInvalidEmailAddress = 0;
                // Seeds dropped because their address already appears as a dataflow row.
                var invalidSeedMatchedWithContact = 0;
                var seedsProcessed = 0;
                foreach (var seed in seeds)
                {
                    var dataExtensionObject = new ExactTargetClient.DataExtensionObject();
                    var props = new List<ExactTargetClient.APIProperty>();
                    // Set to true only when the seed's contact key value passes both checks below;
                    // if it is still false after the attribute loop, the seed is dropped.
                    bool shouldSkip = false;

                    foreach (var a in ExportedAttributes)
                    {
                        // Starts as an empty string, which only survives when a date value cannot
                        // be parsed.
                        var prop = new ExactTargetClient.APIProperty
                        {
                            Name = ReformatAttributeName(a),
                            Value = string.Empty
                        };
                        // Attributes the seed does not contain add no property, because props.Add
                        // runs only inside this block.
                        if (PluginSeedHelper.SeedContainsAttribute(seed, a, out var valObj))
                        {
                            if (InstanceContactKey != null)
                            {
                                if (a.DatabaseColumnName == InstanceContactKey.DatabaseColumnName)
                                {
                                    // Example: a seed whose contact key value is "bob@" fails
                                    // validation and is counted as invalid. The break stops
                                    // building its properties.
                                    if (!ChannelEmailBase.IsEmailAddressValid(valObj.ToString()))
                                    {
                                        ignoredSeedWithInvalidEmailAddress++;
                                        dataExtensionObject = null;
                                        break;
                                    }
                                    else if (invalidSeedMatchedContact.Any(rec => rec.Equals(valObj.ToString(), StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        // The seed's address, compared without regard to case, was
                                        // already uploaded as a dataflow row. It is dropped and
                                        // counted separately from invalid addresses.
                                        invalidSeedMatchedWithContact++;
                                        dataExtensionObject = null;
                                        break;
                                    }
                                    else
                                    {
                                        shouldSkip = true;
                                    }
                                }
                            }
                            var strVal = valObj?.ToString();

                            // Unlike the dataflow pass, seed values are converted by the
                            // attribute's declared DataType, not by their runtime type.
                            switch (a.DataType)
                            {
                                case ColumnDataType.BigInteger:
                                    // Unparsable text falls back to "0"; for example, "12abc" is
                                    // sent as "0".
                                    prop.Value = "0";

                                    if (long.TryParse(strVal, out long long_val))
                                    {
                                        prop.Value = long_val.ToString();
                                    }
                                    break;
                                case ColumnDataType.Integer:
                                    // A value beyond the int range, such as "3000000000", fails
                                    // int.TryParse and is sent as "0".
                                    prop.Value = "0";
                                    if (int.TryParse(strVal, out int int_val))
                                    {
                                        prop.Value = int_val.ToString();
                                    }
                                    break;
                                case ColumnDataType.Date:
                                case ColumnDataType.DateTime:
                                case ColumnDataType.Time:
                                    // A DateTime value is formatted directly; any other value is
                                    // parsed from its text. If parsing fails, the value stays the
                                    // empty string from the initializer.
                                    if (valObj is DateTime val_datetime)
                                    {
                                        prop.Value = val_datetime.ToString("o");
                                    }
                                    else if (DateTime.TryParse(strVal, out var datetime_val))
                                    {
                                        prop.Value = datetime_val.ToString("o");
                                    }
                                    break;
                                case ColumnDataType.Decimal:
                                case ColumnDataType.Double:
                                    // "0.00" is the fallback. Typed decimal and double values are
                                    // tried before text parsing, so "3.14159" is sent as "3.14"
                                    // and "abc" as "0.00".
                                    prop.Value = "0.00";
                                    if (valObj is decimal val_decimal)
                                    {
                                        prop.Value = val_decimal.ToString("#.00");
                                    }
                                    else if (valObj is double val_double)
                                    {
                                        prop.Value = val_double.ToString("#.00");
                                    }
                                    else if (decimal.TryParse(strVal, out var decimal_val))
                                    {
                                        prop.Value = decimal_val.ToString("#.00");
                                    }
                                    else if (double.TryParse(strVal, out var double_val))
                                    {
                                        prop.Value = double_val.ToString("#.00");
                                    }
                                    break;
                                case ColumnDataType.Bool:
                                case ColumnDataType.String:
                                case ColumnDataType.GUID:
                                    // The text is sent as-is; strVal is null when the seed holds a
                                    // null value.
                                    prop.Value = strVal;
                                    break;
                                default:
                                    prop.Value = string.Empty;
                                    break;
                            }
                            props.Add(prop);
                        }
                    }

                    // A seed with no validated contact key value, which includes every seed when
                    // InstanceContactKey is null, is dropped. It is counted as invalid unless a
                    // break above already dropped and counted it.
                    if (shouldSkip == false)
                    {
                        if (dataExtensionObject != null) // dataExtensionObject = null, if ignored row(no valid email address).
                        {
                            ignoredSeedWithInvalidEmailAddress++;
                        }
                        dataExtensionObject = null;
                    }


                    // The following section may override existing parameter value.
                    foreach (var param in action.OfferTemplate.ProcessPersonalizeContentInsert(seed, ExportedAttributes, this))
                    {
                        // Personalization values are appended after the attribute properties. They
                        // are computed even for a seed that was dropped above.
                        var p = new ExactTargetClient.APIProperty();
                        // ReformatAttributeName is applied here too, so inserted fields are named
                        // the same way as exported attributes.
                        var reformattedAttrName = ReformatAttributeName(param.Key);
                        p.Name = reformattedAttrName;
                        p.Value = param.Value;
                        props.Add(p);
                    }
                    // Only kept seeds are added to the upload and counted as processed.
                    if (dataExtensionObject != null)
                    {
                        dataExtensionObject.CustomerKey = _dataExtensionKey;
                        dataExtensionObject.Properties = props.ToArray();

                        apiObjs.Add(dataExtensionObject);
                        seedsProcessed++;
                    }
                }
                // Each non-zero counter gets its own log line.
                if (ignoredSeedWithInvalidEmailAddress > 0)
                {
                    LogCurrentActivity(string.Format(Globalization.Shared.SkippedInvalidSeedEmailAddress, ignoredSeedWithInvalidEmailAddress));
                }
                if (invalidSeedMatchedWithContact > 0)
                {
                    LogCurrentActivity(string.Format("Skip seed email(s): {0}", invalidSeedMatchedWithContact));
                }
                if (seedsProcessed > 0)
                {
                    LogCurrentActivity(string.Format(Globalization.Shared.UploadingSeedToTheDataExtension, seedsProcessed));
                }

                // In a test fulfillment that has seeds but kept none, the run fails. For example,
                // 2 invalid seeds give "No valid seed contact to send. Invalid seed email(s): 2".
                if ((IsTestFulfillmentInstance) &&
                    seeds.Any() && seedsProcessed == 0)
                {
                    var logMessage = string.Empty;
                    if (ignoredSeedWithInvalidEmailAddress > 0)
                    {
                        logMessage += $"Invalid seed email(s): {ignoredSeedWithInvalidEmailAddress}";
                    }
                    logMessage = $"No valid seed contact to send. {logMessage}";
                    // The throw happens before any request, so dataflow rows gathered so far are
                    // not uploaded either.
                    throw ExactTargetPelneRexException.WithMessage(logMessage);
                }


                // The combined number of dataflow rows and seeds, which is also the method's
                // return value.
                var count = apiObjs.Count;
                if (count > 0)
                {
                    Stopwatch? _responseTimer = null;
                    try
                    {
                        _responseTimer = new Stopwatch();
                        _responseTimer.Start();
                        // All objects go in a single create request, using the channel's retry
                        // period and its asynchronous-processing setting. The status code and
                        // request id come back through the out parameters.
                        var results = ExactTargetHelper.PerformCreateRequest(this,
                                                                             client,
                                                                             apiObjs.ToArray(),
                                                                             1,
                                                                             channel.APICallRetryPeriod,
                                                                             channel.EnableAsynchronousProcessing,
                                                                             out var statusCode,
                                                                             out var requestId);
                        // The status and per-object results are passed to HandleExactTargetError
                        // under the label "adding data extension objects".
                        ExactTargetHelper.HandleExactTargetError(statusCode,
                                                                 results,
                                                                 "adding data extension objects");

                        // In asynchronous mode the create call only queues the work. The request
                        // id is polled using the channel's retry period and polling timeout before
                        // the upload is logged as complete.
                        if (channel.EnableAsynchronousProcessing)
                        {
                            // Ensure the request finished
                            ExactTargetHelper.MonitorAsyncRequest(requestId,
                                                                  this,
                                                                  client,
                                                                  ExactTargetHelper.RetryAttemptStart,
                                                                  channel.APICallRetryPeriod,
                                                                  channel.AsynchronousCallPollingTimeout,
                                                                  "Data extension objects");
                        }

                        LogCurrentActivity(Globalization.Shared.UploadComplete);
                    }
                    finally
                    {
                        if (_responseTimer != null)
                        {
                            _responseTimer.Stop();
                            var ts = _responseTimer.Elapsed;
                            string.Format(
                                                       "{3:d}:{0:00}:{1:00}:{2:00}",
                                                       ts.Hours,
                                                       ts.Minutes,
                                                       ts.Seconds,
                                                       ts.Days);
                        }
                    }
                }
                // Returns 0 when neither rows nor seeds survived, and no request is made in that
                // case.
                return count;
            }
            catch (Exception ex)
            {
                try
                {
                    // The sampler is non-null here only if the exception came while its reader was
                    // still open.
                    sampler?.CloseReader();
                }
                catch (Exception closeException)
                {
                    // Failures while closing are only traced, so the original exception is the one
                    // rethrown.
                    Trace.TraceError(typeof(ActionInstanceExactTargetEmail).FullName + Environment.NewLine + closeException);
                }
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw rethrows with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Builds the HTML, text and subject content for the template, then creates the email
        /// through one create request. It sets EmailKey and leaves the created email in _email. The
        /// isTest flag and chExecution are passed through to BuildMessageContent, and action only
        /// affects the generated name.
        /// </summary>
        private void CreateEmail(ExactTargetClient.SoapClient client,
                                 ChannelExactTargetEmail channel,
                                 EmailTemplate template,
                                 bool isTest,
                                 ActionChannelExecution? action,
                                 ChannelExecution chExecution)
        {
            try
            {
                //Build HTML Body
                var htmlBody = string.Empty;
                var textBody = string.Empty;
                // Missing exported attributes are only logged; content building continues.
                if (ExportedAttributes == null)
                {
                    LogCurrentActivity("No exported attributes");
                }
                // The HTML part is built only when the template has non-empty HTML content and its
                // mode is not TextOnly.
                if (!string.IsNullOrEmpty(template.HTMLContent?.Content) && template.ContentMode != MultiPartMode.TextOnly)
                {
                    htmlBody = BuildMessageContent(chExecution,
                                                 channel,
                                                 template.HTMLContent,
                                                 isTest);
                    var match = false;
                    // Find last occurrence of "</body>
                    var position = htmlBody.ToLower().LastIndexOf("</body>", StringComparison.InvariantCultureIgnoreCase);
                    // Inserts the open-tracking tag in front of each "</body>", working from the
                    // last one backward. For example, "<html><body>Hi</body></html>" has "</body>"
                    // at index 14, and the tag is inserted there, just before it.
                    while (position >= 0)
                    {
                        // The tag is inserted at the "<" of the closing tag, just ahead of it.
                        // Position 0 is clamped so the insert cannot go negative.
                        if (position < 0)
                        {
                            position = 0;
                        }
                        htmlBody = htmlBody.Insert(position, "<custom name=" + '"' + "opencounter" + '"' + " type=" + '"' + "tracking" + '"' + "/>");
                        match = true;

                        // This searches backward from the insert point. The search window ends
                        // inside the inserted tag, so the same "</body>" is not found again, and
                        // the loop stops at -1.
                        position = htmlBody.ToLower().LastIndexOf("</body>", position, StringComparison.InvariantCulture);
                    }

                    // If we didn't find a body tag, find last occurrence of "</html>
                    if (!match)
                    {
                        // Used only when there is no "</body>"; the tag goes in front of the first
                        // "</html>", searched in the lower-cased copy.
                        position = htmlBody.ToLower().IndexOf("</html>", StringComparison.InvariantCulture);
                        if (position >= 0)
                        {
                            if (position < 0)
                            {
                                position = 0;
                            }
                            htmlBody = htmlBody.Insert(position, "<custom name=" + '"' + "opencounter" + '"' + " type=" + '"' + "tracking" + '"' + "/>");
                            match = true;
                        }
                    }

                    // If we still didn't find it, just add to the end
                    if (!match)
                    {
                        // With neither closing tag present, the tag is appended at the very end of
                        // the HTML.
                        htmlBody = htmlBody.Insert(htmlBody.Length, "<custom name=" + '"' + "opencounter" + '"' + " type=" + '"' + "tracking" + '"' + "/>");
                    }
                }
                // The text part is built only when text content exists and the mode is not
                // HTMLOnly.
                if (template.TextContent != null && template.ContentMode != MultiPartMode.HTMLOnly)
                {
                    textBody = BuildMessageContent(chExecution,
                                                 channel,
                                                 template.TextContent,
                                                 isTest);

                    // The footer is appended unless the channel turns it off.
                    if (channel.RemoveDefaultTextFooter == false)
                    {
                        var sb = new System.Text.StringBuilder(textBody);
                        sb.AppendLine("");

                        sb.AppendLine("");
                        sb.AppendLine("");
                        // The %%...%% tokens are appended after BuildMessageContent has run, so
                        // they reach the email as literal text.
                        sb.AppendLine("This email was sent to: %%emailaddr%%");
                        sb.AppendLine("");
                        sb.AppendLine("This email was sent by:");
                        sb.AppendLine("%%Member_Busname%%");
                        sb.AppendLine("%%Member_Addr%%");
                        sb.AppendLine("%%Member_City%%, %%Member_State%%, %%Member_PostalCode%%, %%Member_Country%%");
                        sb.AppendLine("");
                        sb.AppendLine("Update Profile: %%profile_center_url%%");
                        sb.AppendLine("");
                        sb.AppendLine("Unsubscribe: %%subscription_center_url%%");
                        textBody = sb.ToString();
                    }
                }
                // The subject stays empty when the template has none.
                var subject = string.Empty;
                if (template.Subject != null)
                {
                    subject = BuildMessageContent(chExecution,
                                                    channel,
                                                    template.Subject,
                                                    isTest);
                }

                // EmailKey becomes the email's CustomerKey below and is appended to the generated
                // name.
                EmailKey = ExpectedEmailKeyName;

                // Generate name
                var name = EmailKey;
                // Without an action, the name is just EmailKey.
                if (action != null)
                {
                    var definedInteractionName = action.ActivityName;
                    // For a dataflow process instance, its interaction name replaces the activity
                    // name as the prefix.
                    if (ProcessInstance is IProcessInstanceDataflow dataflow)
                    {
                        definedInteractionName = dataflow.InteractionName;
                    }
                    // A blank prefix, or one equal to the activity name, leaves only the activity
                    // name.
                    if (string.IsNullOrWhiteSpace(definedInteractionName)
                        || definedInteractionName == action.ActivityName)
                    {
                        name = action.ActivityName;
                    }
                    else
                    {
                        // Example: interaction "Spring Sale!" and activity "Send #1" give "Spring
                        // Sale!-Send #1", which the removal steps below turn into "Spring
                        // Sale-Send 1".
                        name = $"{definedInteractionName}-{action.ActivityName}";
                    }

                    // First pass: removes the listed punctuation and symbols.
                    var illegalCharRemover = new System.Text.RegularExpressions.Regex(@"[\\/:.*?""<>|()=\[\],;%!^{}#$@+]");
                    name = illegalCharRemover.Replace(name, "");
                    // Second pass: keeps only ASCII letters, digits, spaces and hyphens, so
                    // "Q3_promo" becomes "Q3promo".
                    var nameCharRemover = new System.Text.RegularExpressions.Regex(@"[^a-zA-Z0-9 -]");
                    name = nameCharRemover.Replace(name, "");
                    // The 63-character cap applies before the space and EmailKey are added, so the
                    // final name can be longer than 63.
                    if (name.Length > 63)
                    {
                        name = name[..63];
                    }

                    name += " " + EmailKey;
                }

                // IsActiveSpecified and IDSpecified are set so the SOAP serializer includes
                // IsActive and ID in the request.
                _email = new ExactTargetClient.Email
                {
                    Name = name,
                    HTMLBody = htmlBody,
                    TextBody = textBody,
                    IsActive = true,
                    IsActiveSpecified = true,
                    Subject = subject,
                    CustomerKey = EmailKey,
                    IDSpecified = true
                };
                // set content char encoding
                if (!string.IsNullOrEmpty(channel.ContentCharacterSet))
                {
                    // The character set is set only when the channel defines one.
                    _email.CharacterSet = channel.ContentCharacterSet;
                }

                // A template without HTML content, or in TextOnly mode, is created as "Text Only"
                // with IsHTMLPaste set.
                if (template.HTMLContent == null || template.ContentMode == MultiPartMode.TextOnly)
                {
                    _email.EmailType = "Text Only";
                    _email.IsHTMLPaste = true;
                    _email.IsHTMLPasteSpecified = true;
                }
                else if (template.IsChannelHTMLFormattingDisabled)
                {
                    // Templates with channel HTML formatting disabled keep their email type but
                    // are also marked as pasted HTML.
                    _email.IsHTMLPaste = true;
                    _email.IsHTMLPasteSpecified = true;
                }

                // SOAP tracing follows the channel setting. The built bodies are written through
                // TraceVerboseInformation only when they are non-empty.
                channel.TraceEnabled = channel.IsSoapTracingEnabled;
                if (!string.IsNullOrEmpty(htmlBody))
                {
                    PluginLoggerHelper.TraceVerboseInformation(channel, htmlBody);
                }
                if (!string.IsNullOrEmpty(textBody))
                {
                    PluginLoggerHelper.TraceVerboseInformation(channel, textBody);
                }

                // The email is created alone in a single create request, using the channel's retry
                // period and asynchronous setting.
                var results = ExactTargetHelper.PerformCreateRequest(this,
                                                                     client,
                                                                     new ExactTargetClient.APIObject[] { _email },
                                                             1,
                                                             channel.APICallRetryPeriod,
                                                             channel.EnableAsynchronousProcessing,
                                                             out string statusCode,
                                                             out string requestId);
                ExactTargetHelper.HandleExactTargetError(statusCode,
                                                         results,
                                                         "creating email");

                // In synchronous mode, _email is replaced by the first returned object as Email.
                // First throws if the results are empty, and the as-cast yields null for any other
                // type.
                if (!channel.EnableAsynchronousProcessing)
                {
                    _email = results.First().Object as ExactTargetClient.Email;
                }
                else
                {
                    // In asynchronous mode, the created email is looked up by request id and
                    // customer key, within the channel's retry period and polling timeout.
                    _email = ExactTargetHelper.TryRetrieveEmail(requestId,
                                                                _email.CustomerKey,
                                                                this,
                                                                client,
                                                                channel.APICallRetryPeriod,
                                                                channel.AsynchronousCallPollingTimeout);
                }

                // _email can be null at this point, so the name is read with a null-conditional.
                LogCurrentActivity(string.Format(Globalization.Shared.CreatedEmail, _email?.Name));
            }
            catch (Exception ex)
            {
                // Errors are logged through LoggerHelper and rethrown with their original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
