/*
 * Creates, extends and loads ExactTarget data extensions for an email data-transfer action, making
 * every SOAP call through ExactTargetHelper. The test path, CreateOrUpdateTestDataExtension,
 * builds field definitions from preview parameters and upserts one row per test address. The
 * fulfilment path first pushes the export file with TransferFileToFTP. It then defines columns
 * from the export template with CreateDataExtension or TryUpdateDataExtension, and loads the file
 * with CreateImportDefinition and ImportDataToExtension. IsDataExtensionExists probes either by
 * customer key or by name, and GetDataExtensionFields fills the shared _dataExtensionFields list
 * that both extend paths use to skip columns already present. VerifyDataExtensionCreated
 * coordinates concurrent operational runs through the static QueueExecution map before any data
 * extension work starts.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DataExtension = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DataExtension;
using DataExtensionField = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DataExtensionField;
using DataExtensionFieldType = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DataExtensionFieldType;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer
{
    using Attribute = PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Attribute;
    using Shared = PelneRex.Plugins.Globalization.Shared;

    public partial class ActionInstanceEmailDataTransfer
    {
        /// <summary>
        /// Builds or extends the test data extension from the preview parameters, then upserts one
        /// row per test address. Slot 0 of each field and property array is reserved for the email
        /// address, so each array has one slot more than there are preview parameters.
        /// </summary>
        public DataExtension CreateOrUpdateTestDataExtension(List<PreviewParameter> previewParameters, List<string> testEmailAddresses)
        {
            // The catch below logs the failure as a business error and rethrows it unchanged, so
            // the caller still sees the original exception; most methods in this class follow the
            // same pattern.
            try
            {

                // Stays null when an existing data extension is being extended, so slot 0 of the
                // field array is then left empty and no second email column is requested.
                DataExtensionField subscriberKeyField = null;

                // Don't lock this since Test activities don't allow multiple test sends.

                // Get Email action.
                var processAction = (ActionChannelExecution)ProcessAction;

                // Get email transfer channel.
                var channel = (ChannelEmailDataTransfer)processAction.Channel;
                // The template supplies the update type, kept in _updateType for the save-option
                // switch further down, and the email name, which is persisted through EmailName.
                var template = (EmailDataTransferTemplate)processAction.OfferTemplate;
                _updateType = template.UpdateType;
                EmailName = template.EmailNameFormattedName;

                // This client serves every call in the method except the suffix probe,
                // IsDataExtensionExists(string, channel), which obtains its own client.
                var client = ExactTargetHelper.GetExactTargetClient(channel);
                bool isDataExtensionExists = false;
                DataExtension dataExtension;

                // Extends only when the template asks to append, a data extension with exactly
                // this Name is found, and it carries a customer key; in every other case a new one
                // is built, even if a same-named one already exists.
                if (template.AppendToExisting && IsDataExtensionExists(channel, client, template.DataExtensionNameFormattedName, out dataExtension) && !string.IsNullOrEmpty(dataExtension?.CustomerKey))
                {
                    isDataExtensionExists = true;
                    LogCurrentActivity(Shared.UpdatingEmailDataExtension);
                    // The loaded names are compared case-insensitively in the parameter loop, so a
                    // preview parameter whose column already exists is not sent again.
                    _dataExtensionFields = GetDataExtensionFields(channel, client, dataExtension.CustomerKey);
                }
                else
                {
                    // Dataextension does not exists. create new
                    LogCurrentActivity(Shared.CheckingExistingDataExtensionName);
                    // Starts from the template name and replaces it with the first free candidate
                    // found by the loop below.
                    string dataExtensionIncrementalName = template.DataExtensionNameFormattedName;
                    bool isExists = true;
                    int retryCount = 0;
                    // Probes the base name first, then base_1, base_2 and so on, by customer key,
                    // until a free one is found. For example, with Promo and Promo_1 taken,
                    // retryCount reaches 2 and Promo_2 is chosen. Each try is one API call, and
                    // the loop has no upper bound.
                    while (isExists)
                    {
                        string trialName = template.DataExtensionNameFormattedName;
                        if (retryCount > 0)
                        {
                            trialName = $"{template.DataExtensionNameFormattedName}_{retryCount}";
                        }

                        isExists = IsDataExtensionExists(trialName, channel);
                        if (!isExists)
                        {
                            dataExtensionIncrementalName = trialName;
                            break;
                        }

                        retryCount++;
                    }

                    // The new data extension gets the same string as Name and CustomerKey, so the
                    // customer-key probe above also catches name clashes among data extensions
                    // created this way.
                    LogCurrentActivity(Shared.CreatingEmailDataExtension);

                    // Create email data extension.
                    dataExtension = new DataExtension
                    {
                        Name = dataExtensionIncrementalName,
                        CustomerKey = dataExtensionIncrementalName,
                        Description = string.Format(Shared.ActivityOfferWithFormats, processAction.ActivityName, processAction.OfferName, processAction.Name),
                    };

                    // Define Email Address column
                    DataExtensionField emailAddressDeField = new DataExtensionField
                    {
                        CustomerKey = Guid.NewGuid().ToString(),
                        Name = "EmailAddress",
                        FieldType = DataExtensionFieldType.EmailAddress,
                        FieldTypeSpecified = true,
                        IsRequired = true,
                        IsRequiredSpecified = true,
                        IsPrimaryKey = true,
                        IsPrimaryKeySpecified = true,
                    };

                    // The email column is required and is the primary key. It becomes the sendable
                    // field only when the channel has no subscriber key; otherwise the
                    // subscriber-key field found in the parameter loop takes that role.
                    subscriberKeyField = emailAddressDeField;

                    if (channel.SubscriberKey == null)
                    {
                        dataExtension.SendableDataExtensionField = subscriberKeyField;
                    }
                }
                

                // Define separate list to hold unique preview parameters.
                var uniquePreviewParameters = new List<PreviewParameter>();
                // Keeps the first preview parameter for each DatabaseColumnName, compared
                // case-insensitively. A parameter whose Attribute is null matches nothing, so it
                // is always added.
                foreach (var previewParameter in previewParameters)
                {
					if (!uniquePreviewParameters.Where(uniquePreviewParameter => 
						previewParameter.Attribute != null && 
						uniquePreviewParameter.Attribute != null &&
						string.Equals(previewParameter.Attribute.DatabaseColumnName, uniquePreviewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
					{
						uniquePreviewParameters.Add(previewParameter);
					}
				}

				// Define array with total number of assets
				var dedResult = new DataExtensionField[uniquePreviewParameters.Count + 1];

				// ExactTarget Requires at least one field to be primary key.
                if (!channel.ExcludeEmailInDataExtension && subscriberKeyField != null)
                {
                    // Slot 0 is filled only for a new data extension that includes the email
                    // column. Otherwise it stays null and is dropped by the null filter before the
                    // request is built.
                    dedResult[0] = subscriberKeyField;
                }

				// Define the number of successfully added dataextension field
				int isSuccess = 1;

                // isSuccess is the next free slot, starting at 1 because slot 0 is reserved.
                // Skipped parameters don't advance it, so trailing slots may stay null. For
                // example, three unique parameters give four slots; if one is skipped, slots 1 and
                // 2 are filled and slot 3 stays null.
                foreach (var previewParameter in uniquePreviewParameters)
                {
                    // Fetch the column inforamtion (special case is the select option, so needs special handling in another place)
                    var attribute = previewParameter.Attribute;

                    // Get Field name
                    var fieldName = ReformatAttributeName(attribute, channel.UseColumnNamesInDataExtension ?? false);

                    // if development check is enabled we need to avoid the existing field creation
					if (isDataExtensionExists && _dataExtensionFields.Any(deFldName => deFldName.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // When appending, a column that already exists in the data extension is
                        // not requested again.
                        continue;
                    }

                    // Exclude existing email address field to avoid the additional duplicate email address field.
                    if (string.Equals(fieldName, "EmailAddress", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A parameter that maps to EmailAddress is dropped because slot 0, or the
                        // existing data extension, already carries that column.
                        continue;
                    }

                    var field = new DataExtensionField
                    {
                        Name = fieldName,
                        CustomerKey = Guid.NewGuid().ToString(),
                    };

                    // Maps the attribute's column type to a data extension field type. Date,
                    // DateTime and Time all collapse to Date, and only the decimal-like types set
                    // precision and scale.
                    switch(attribute.DataType)
                    {
                        case ColumnDataType.DateTime:
                        case ColumnDataType.Date:
                        case ColumnDataType.Time:
                            field.FieldType = DataExtensionFieldType.Date;
                            break;
                        case ColumnDataType.Decimal:
                            int precision;
                            int scale;
                            // Decimal precision and scale come from the attribute itself, resolved
                            // through the process instance's query generator.
                            attribute.GetPrecisionAndScale(ProcessInstance.QueryGenerator, out precision, out scale);
                            field.FieldType = DataExtensionFieldType.Decimal;
                            field.Precision = precision;
                            field.PrecisionSpecified = true;
                            field.Scale = scale;
                            field.ScaleSpecified = true;
                            break;
                        case ColumnDataType.Money:
                            field.FieldType = DataExtensionFieldType.Decimal;
                            // Money is sent as a fixed Decimal(16,2).
                            field.Precision = 16;
                            field.PrecisionSpecified = true;
                            field.Scale = 2;
                            field.ScaleSpecified = true;
                            break;
                        case ColumnDataType.Integer:
                            field.FieldType = DataExtensionFieldType.Number;
                            break;
                        case ColumnDataType.BigInteger:
                            field.FieldType = DataExtensionFieldType.Decimal;
                            // BigInteger is sent as Decimal(19,0), because 19 digits cover the
                            // whole signed 64-bit range, which a plain Number field is not given
                            // here.
                            field.Precision = 19;
                            field.PrecisionSpecified = true;
                            field.Scale = 0;
                            field.ScaleSpecified = true;
                            break;
                        case ColumnDataType.String:
                            field.FieldType = DataExtensionFieldType.Text;
                            break;
                        case ColumnDataType.Bool:
                            field.FieldType = DataExtensionFieldType.Boolean;
                            break;
                        default:
                            // Other known data types are added without a specific field type; unknown ones are skipped.
                            if (!Enum.IsDefined(typeof(ColumnDataType), attribute.DataType))
                            {
                                continue;
                            }
                            break;
                    }

                    // The subscriber-key column is renamed to the channel's SubscriberKey.Name and
                    // made required, primary key, at most 100 characters and the sendable field.
                    // Because of this rename, the row properties below must apply the same rename,
                    // or values would target a column that doesn't exist.
                    if (IsFieldSubscriberKey(channel, fieldName))
                    {
                        dataExtension.SendableDataExtensionField = field;

                        field.Name = channel.SubscriberKey.Name;
                        field.IsRequired = true;
                        field.IsRequiredSpecified = true;
                        field.IsPrimaryKey = true;
                        field.IsPrimaryKeySpecified = true;
                        field.MaxLength = 100;
                        field.MaxLengthSpecified = true;

						// We don't have to add again once added the subscriber key as datafield already.
						if (isDataExtensionExists == true)
						{
							continue;
						}
                    }

                    // The Specified flags follow the XmlSerializer pattern: a value-type member is
                    // serialized only when its matching flag is true.
                    field.FieldTypeSpecified = true;


                    // Add defined field to the fields collection.
                    dedResult[isSuccess] = field;

					// Advances only after a field is stored, so fields stay packed from slot 1
					// upward.
					isSuccess = isSuccess + 1;
				}

                // Assign subscribablefield click here
                dataExtension.SendableSubscriberField = new Attribute()
                {
                    Name = channel.SubscriberKey != null ? channel.SubscriberKey.Name : "Email Address",
                };

                // Marking the data extension sendable, together with the SendableSubscriberField
                // set just above, links each row to a subscriber through either the channel's
                // subscriber key name or "Email Address".
                dataExtension.IsSendable = true;
                dataExtension.IsSendableSpecified = true;

                // Fields is assigned only when at least one field survives. An existing data
                // extension with nothing new therefore keeps Fields null, and the update request
                // below is skipped.
                var definedFields = dedResult.Where(de => de != null).ToArray();
                if (definedFields.Any())
                {
                    dataExtension.Fields = definedFields.ToArray();
                    dataExtension.IDSpecified = true;
                }

                // When the channel has a selected data extension folder, the folder id is sent as
                // CategoryID so the data extension is stored there.
                var dataFolder = channel.SelectedDataExtensionDataFolder as DataExtensionDataFolder;
                if (dataFolder != null)
                {
                    dataExtension.CategoryID = dataFolder.FolderId;
                    dataExtension.CategoryIDSpecified = true;

                    LogCurrentActivity(string.Format("Data extension '{0}' will be saved to '{1}' data folder", dataExtension.Name, channel.SelectedDataExtensionDataFolderFormattedName));
                }

                // The same retry period is passed to every helper call in this method.
                var retryPeriod = channel.APICallRetryPeriod;
                string _requestStatus;

                // A new data extension is created with the gathered fields. An existing one is
                // sent an update only when there are new fields to add.
                if (!isDataExtensionExists)
                {
                    // Perform 'create' only if the dataextension with given name does not exists.
                    var createResult = ExactTargetHelper.PerformCreateRequest(this, client, new APIObject[] { dataExtension }, overwriteExitingEnabled: 1, apiCallRetryPeriod: retryPeriod, out _requestStatus, out _);

                    ExactTargetHelper.HandleExactTargetError(_requestStatus, createResult, "data extension creation");

                    // The server's returned object replaces the local one only on an "ok" status
                    // with a non-empty result; otherwise the locally built object is kept. An `as`
                    // cast that fails also yields null, which the null-conditional access below
                    // tolerates.
                    if (string.Equals("ok", _requestStatus, StringComparison.InvariantCultureIgnoreCase) && createResult != null && createResult.Any())
                    {
                        dataExtension = createResult[0].Object as DataExtension;
                    }
                }
                else if (dataExtension.Fields != null && dataExtension.Fields.Any())
                {
                    // Add the missing fields to the existing dataextension.
                    var updateFieldsResult = ExactTargetHelper.PerformUpdateRequest(this, client, new APIObject[] { dataExtension }, overwriteExitingEnabled: 1, apiCallRetryPeriod: retryPeriod, out _requestStatus);

                    ExactTargetHelper.HandleExactTargetError(_requestStatus, updateFieldsResult, "data extension update");

                    if (string.Equals("ok", _requestStatus, StringComparison.InvariantCultureIgnoreCase) && updateFieldsResult != null && updateFieldsResult.Any())
                    {
                        // Same replacement rule as the create branch: the server copy is used only
                        // on an "ok" status with a result.
                        dataExtension = updateFieldsResult[0].Object as DataExtension;
                    }
                }


                #region  Push Rows into New Dataextension as subscribers - these are used for test send

                // Convert dt to a list of properties (APIObject collection)
                var properties = new APIObject[testEmailAddresses.Count];
                // Index into properties; it ends equal to testEmailAddresses.Count, so every slot
                // is filled.
                int count = 0;


                // One DataExtensionObject per test address. All rows carry the same preview values
                // and differ only in the email property.
                foreach (var testEmailAddress in testEmailAddresses)
                {
                    var subscriber = new Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DataExtensionObject();

                    // Sized like the field array, with slot 0 reserved for the email address and
                    // preview values starting at 1.
                    var customApiProperties = new APIProperty[uniquePreviewParameters.Count + 1];

                    // Append the subscribers' email address attribute
                    if (!channel.ExcludeEmailInDataExtension)
                    {
                        // When the channel excludes email, slot 0 stays null and is dropped by the
                        // filter below.
                        customApiProperties[0] = new APIProperty { Name = "EmailAddress", Value = testEmailAddress };
                    }

                    // technically the first element has already created
                    int isSuccess_InPreview = 1;
                    foreach (var previewParameter in uniquePreviewParameters)
                    {
                        // Applies the same naming rule and subscriber-key rename as the field
                        // definitions, so each property name matches a column that was defined or
                        // already exists.
                        var fieldName = ReformatAttributeName(previewParameter.Attribute, channel.UseColumnNamesInDataExtension ?? false);

                        if (IsFieldSubscriberKey(channel,fieldName))
                        {
                            fieldName = channel.SubscriberKey.Name;
                        }

						// Append the rest of attributes as custom / extended attributes

						if (fieldName != "EmailAddress")
                        {
							// GetDisplayValue is given the "yyyy/MM/dd HH:mm:ss" pattern to format
							// date and time values. Unlike the field loop, this loop doesn't skip
							// columns that already existed, so values are sent for them too.
							var previewAttribute = new APIProperty { Name = fieldName, Value = previewParameter.GetDisplayValue("yyyy/MM/dd HH:mm:ss") };
							// Add the attribute into the array
							customApiProperties[isSuccess_InPreview] = previewAttribute;
							// Advances only after a value is stored; parameters mapped to
							// EmailAddress leave their slot null.
							isSuccess_InPreview = isSuccess_InPreview + 1;
						}
					}

                    // Each row names its target data extension by customer key; if the data
                    // extension object is null, the key is null too.
                    subscriber.CustomerKey = dataExtension?.CustomerKey;
                    // Null slots, from an excluded email or from skipped EmailAddress parameters,
                    // are removed before sending.
                    subscriber.Properties = customApiProperties.Where(p => p != null).ToArray();

                    properties[count] = subscriber;
                    ++count;
                }


                #region Properly Set Save Options
                // A single save option with PropertyName "*" applies the chosen save action to
                // every property of every row.
                var updateOptions = new UpdateOptions();
                updateOptions.SaveOptions = new SaveOption[1];
                updateOptions.SaveOptions[0] = new SaveOption();
                updateOptions.SaveOptions[0].PropertyName = "*";
                // Maps the template's import update type to a row save action: AddAndDoNotUpdate
                // becomes AddOnly, UpdateButDoNotAdd becomes UpdateOnly, and the four listed
                // merge-style types become UpdateAdd. Any other value leaves SaveAction at its
                // default.
                switch (_updateType)
                {
                    case ImportDefinitionUpdateType.AddAndDoNotUpdate:
                        updateOptions.SaveOptions[0].SaveAction = SaveAction.AddOnly;
                        break;
                    case ImportDefinitionUpdateType.UpdateButDoNotAdd:
                        updateOptions.SaveOptions[0].SaveAction = SaveAction.UpdateOnly;
                        break;
                    case ImportDefinitionUpdateType.AddAndUpdate:
                    case ImportDefinitionUpdateType.Merge:
                    case ImportDefinitionUpdateType.Overwrite:
                    case ImportDefinitionUpdateType.ColumnBased:
                        updateOptions.SaveOptions[0].SaveAction = SaveAction.UpdateAdd;
                        break;
                }

                #endregion Properly Set Save Options

                // All test rows are upserted in one update request that uses the save options
                // above.
                var updateResult = ExactTargetHelper.PerformUpdateRequest(updateOptions, this, client, properties, overwriteExitingEnabled: 1, apiCallRetryPeriod: retryPeriod, out _requestStatus);
                ExactTargetHelper.HandleExactTargetError(_requestStatus, updateResult, "data extension update");

                #endregion push all rows into DE as subscribers

                // The caller persists the customer key and ObjectID of this object, which is the
                // server copy when one was returned.
                return dataExtension;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        // Dataextension has the field which is used for the subscriber key source
        private static bool IsFieldSubscriberKey(ChannelEmailDataTransfer channel, string fieldName)
        {
            // Matches when the subscriber key's name with spaces removed equals the field name, or
            // when the key attribute, reformatted under the same column-name setting, does; both
            // comparisons ignore case. For example, a key named "Customer Id" matches the field
            // "customerid".
            if (channel.SubscriberKey != null)
            {
                // (SubscriberKey.Name doesn't have _ instead of Space), but current field has _ (underscore)
                return channel.SubscriberKey.Name.Replace(" ", "").Equals(fieldName, StringComparison.InvariantCultureIgnoreCase) || ReformatAttributeName(channel.SubscriberKey, channel.UseColumnNamesInDataExtension ?? false).Equals(fieldName, StringComparison.InvariantCultureIgnoreCase);
            }
            return false;
        }

        /// <summary>
        /// Get the Attribute name for exporting into dataextension.
        /// The channel is configured to export the attribute names as per the table columns.
        /// </summary>
        private static string ReformatAttributeName(IAttribute attribute, bool isUseColumnNamesInDataExtension)
        {
            // Uses the attribute's display Name unless the channel is set to use database column
            // names, in which case DatabaseColumnName is returned.
            if (isUseColumnNamesInDataExtension == false)
            {
                return attribute.Name;
            }

            return attribute.DatabaseColumnName;

        }

        /// <summary>
        /// Dataextension creation should be serialized
        /// </summary>
        private void VerifyDataExtensionCreated()
        {
            try
            {

                var processAction = (ActionChannelExecution)ProcessAction;
                var template = (EmailDataTransferTemplate)processAction.OfferTemplate;
                // Bounds both waits below to 60 minutes of elapsed time since this method started.
                var processTimer = Stopwatch.StartNew();

                bool isAdded = false;

                int updateCount;
                // QueueExecution holds one entry per ChannelExecutionID, valued QueueBusy or
                // QueueCompleted. A run that finds no entry and adds one goes straight through
                // holding it as busy: updateCount is then 0 (QueueBusy) and isAdded stays false,
                // so the second wait is skipped. If the entry already holds QueueCompleted, this
                // block is skipped and the second wait claims it.
                if (!QueueExecution.TryGetValue(ChannelExecutionID, out updateCount) || updateCount == QueueBusy)
                {
                    // TryAdd fails when another run created the entry between the lookup and this
                    // call, or when a busy entry already exists.
                    if (!QueueExecution.TryAdd(ChannelExecutionID, QueueBusy))
                    {
                        //If we didnt win the race to create the record, then wait until it is created and then continue
                        LogCurrentActivity(Shared.WaitingToUpdateOrCreateDataExtension);

                        // Polls every 5 seconds while the entry is still busy, less than 60
                        // minutes have passed and the progress check allows the process to
                        // continue.
                        while (QueueExecution.TryGetValue(ChannelExecutionID, out updateCount) && updateCount == QueueBusy && (processTimer.Elapsed.TotalMinutes < 60) && PerformProgressCheck())
                        {
                            System.Threading.Thread.Sleep(5000);
                        }

                        // Set after any wait, whatever ended it, so the next block tries to claim
                        // the entry.
                        isAdded = true;
                    }
                }

                // Wait until it is OK to update
                if ((updateCount == QueueCompleted || isAdded == true) && !template.AppendToExisting)
                {
                    // TryUpdate swaps QueueCompleted for QueueBusy atomically, so only one run
                    // claims the entry. The others keep retrying every 5 seconds, under the same
                    // 60-minute and progress-check limits. ExecuteFufillment_OperationalActivity
                    // sets the entry back to QueueCompleted when it finishes.
                    while (!QueueExecution.TryUpdate(ChannelExecutionID, QueueBusy, QueueCompleted) && (processTimer.Elapsed.TotalMinutes < 60) && PerformProgressCheck())
                    {
                        System.Threading.Thread.Sleep(5000);
                    }

                   

                    LogCurrentActivity(Shared.CreatingNewDataExtension);
                }

                LogCurrentActivity(Shared.ContinueToUpdateOrCreateDataExtension);
            }
            catch (Exception ex)
            {
                // Don't kill process status monitor for this.
                LogCurrentActivity(Shared.ErrorEncounteredWhileWaitingForDataExtensionToBeUpdatedOrCreated + ex.Message);
            }
        }

        /// <summary>
        /// Builds a new data extension whose columns come from the export template's attributes,
        /// sends a create request and returns the server copy. It throws if no data extension
        /// object comes back.
        /// </summary>
        private DataExtension CreateDataExtension(SoapClient client, ChannelEmailDataTransfer channel, ActionChannelExecution action, EmailDataTransferTemplate template, bool isDataExtensionExists)
        {
            try
            {

                LogCurrentActivity(Shared.CreatingEmailDataExtension);
                

                var dataExtensionIncrementalName = template.DataExtensionNameFormattedName;

                // A suffix is searched for only when the template name is taken and appending is
                // off. The loop starts at _1 and keeps the last name it probed, which is the first
                // free one; for example, with Promo and Promo_1 taken it returns Promo_2. Each try
                // is one API call.
                if (isDataExtensionExists && !template.AppendToExisting)
                {
                    // We need to create a new one with incremental suffix named as $"{template.DataExtensionName}_{n}"
                    var postfix = 1;
                    var isIncrementNameExists = true;
                    while (isIncrementNameExists)
                    {
                        string trialName = $"{template.DataExtensionNameFormattedName}_{postfix}";
                        isIncrementNameExists = IsDataExtensionExists(trialName, channel);
                        dataExtensionIncrementalName = trialName;
                        postfix++;
                    }
                }
                
                // Create email data extension.
                var dataExtension = new DataExtension
                {
                    Name = dataExtensionIncrementalName,
                    CustomerKey = dataExtensionIncrementalName,
                    Description = $"Activity: {action.ActivityName}  Offer:{action.OfferName}/{action.Name}",
                };

                List<DataExtensionField> deResult = new List<DataExtensionField>();

                // Each export attribute becomes a column named by its ExportedAttributeName, the
                // same name the import definition maps to and the export file is expected to use
                // as a column heading.
                foreach (var exportColumn in ExportDetails.Template.Attributes)
                {
                    IAttribute attribute = exportColumn.Attribute;
                    string fieldName = exportColumn.ExportedAttributeName;

                    var deFld = new DataExtensionField
                    {
                        Name = fieldName,
                        CustomerKey = Guid.NewGuid().ToString(),
                    };

                    // The contact-key attribute becomes an EmailAddress-typed column, or is left
                    // out when the channel excludes email. It is the required primary key and
                    // sendable field only when no subscriber key is configured.
                    if (InstanceContactKey != null && InstanceContactKey.Name == attribute.Name)
                    {
                        if (channel.ExcludeEmailInDataExtension)
                        {
                            continue;
                        }

                        deFld.FieldType = DataExtensionFieldType.EmailAddress;

                        if (channel.SubscriberKey == null)
                        {
                            deFld.IsRequired = true;
                            deFld.IsRequiredSpecified = true;
                            deFld.IsPrimaryKey = true;
                            deFld.IsPrimaryKeySpecified = true;
                            dataExtension.SendableDataExtensionField = deFld;
                        }
                    }
                    else
                    {
                        if(channel.SubscriberKey != null)
                        {
                            // The subscriber-key column is found by an exact, case-sensitive match
                            // against the reformatted key name. Unlike the test path, the column
                            // keeps its exported name and is not renamed.
                            if (fieldName == ReformatAttributeName(channel.SubscriberKey, channel.UseColumnNamesInDataExtension ?? false))
                            {
                                deFld.IsRequired = true;
                                deFld.IsRequiredSpecified = true;
                                deFld.IsPrimaryKey = true;
                                deFld.IsPrimaryKeySpecified = true;
                                deFld.MaxLength = 100;
                                deFld.MaxLengthSpecified = true;
                                dataExtension.SendableDataExtensionField = deFld;
                            }
                        }

                        // Same type mapping as the test path, except that Bool is stored as Text.
                        switch (attribute.DataType)
                        {
                            case ColumnDataType.DateTime:
                            case ColumnDataType.Date:
                            case ColumnDataType.Time:
                                deFld.FieldType = DataExtensionFieldType.Date;
                                break;
                            case ColumnDataType.Decimal:
                                int precision;
                                int scale;
                                attribute.GetPrecisionAndScale(ProcessInstance.QueryGenerator, out precision, out scale);
                                deFld.FieldType = DataExtensionFieldType.Decimal;
                                deFld.Precision = precision;
                                deFld.PrecisionSpecified = true;
                                deFld.Scale = scale;
                                deFld.ScaleSpecified = true;
                                break;
                            case ColumnDataType.Money:
                                deFld.FieldType = DataExtensionFieldType.Decimal;
                                deFld.Precision = 16;
                                deFld.PrecisionSpecified = true;
                                deFld.Scale = 2;
                                deFld.ScaleSpecified = true;
                                break;
                            case ColumnDataType.Integer:
                                deFld.FieldType = DataExtensionFieldType.Number;
                                break;
                            case ColumnDataType.BigInteger:
                                deFld.FieldType = DataExtensionFieldType.Decimal;
                                deFld.Precision = 19;
                                deFld.PrecisionSpecified = true;
                                deFld.Scale = 0;
                                deFld.ScaleSpecified = true;
                                break;
                            case ColumnDataType.String:
                            // Booleans are stored as text here, unlike the test
                            // path, which uses a Boolean type.
                            case ColumnDataType.Bool:
                                deFld.FieldType = DataExtensionFieldType.Text;
                                break;
                            default:
                                // Types not listed are left out entirely; the test path instead
                                // keeps known types without a specific field type.
                                continue;
                        }
                    }

                    deFld.FieldTypeSpecified = true;

                    deResult.Add(deFld);
                }

                // With a subscriber key, rows are linked by its name. When email is excluded and
                // no key is configured, the name is null. Otherwise rows are linked by "Email
                // Address".
                if (channel.ExcludeEmailInDataExtension || channel.SubscriberKey != null)
                {
                    dataExtension.SendableSubscriberField = new Attribute() { Name = channel.SubscriberKey?.Name };
                }
                else
                {
                    dataExtension.SendableSubscriberField = new Attribute() { Name = "Email Address" };
                }

                dataExtension.IsSendable = true;
                dataExtension.IsSendableSpecified = true;

                // All collected columns are sent. An empty template still produces a create
                // request, with an empty Fields array.
                dataExtension.Fields = deResult.ToArray();
                dataExtension.IDSpecified = true;

                // Places the data extension in the channel's selected folder, the same way as the
                // test path.
                var removeForeignDataExtension = channel.SelectedDataExtensionDataFolder as DataExtensionDataFolder;
                if (removeForeignDataExtension != null)
                {
                    dataExtension.CategoryID = removeForeignDataExtension.FolderId;
                    dataExtension.CategoryIDSpecified = true;

                    LogCurrentActivity(string.Format("Data extension '{0}' will be saved to '{1}' data folder", dataExtension.Name, channel.SelectedDataExtensionDataFolderFormattedName));
                }

                {
                    // Unlike the test path, the returned object is used whenever a result comes
                    // back, without checking for an "ok" status. timeoutOverride is passed as
                    // false.
                    var createResult = ExactTargetHelper.PerformCreateRequest(this, client, new APIObject[] { dataExtension }, overwriteExitingEnabled: 1, apiCallRetryPeriod: channel.APICallRetryPeriod, timeoutOverride: false, out var _requestStatus, out _);
                    ExactTargetHelper.HandleExactTargetError(_requestStatus, createResult, "data extension creation");

                    if (createResult != null && createResult.Any())
                    {
                        dataExtension = createResult[0].Object as DataExtension;
                    }

                    // Covers both an empty result and a returned object that is not a
                    // DataExtension, since the `as` cast then yields null.
                    if (dataExtension == null)
                    {
                        throw ExactTargetPelneRexException.DataExtensionWasNotCreated();
                    }

                    LogCurrentActivity(string.Format(Shared.CreatedEmailDataExtension, dataExtension.Name));

                    return dataExtension;
                }
               
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds export columns that are missing from an existing data extension, identified by
        /// customer key. It returns false, with a null out value, when every export column already
        /// exists; the caller then keeps the data extension it retrieved.
        /// </summary>
        private bool TryUpdateDataExtension(SoapClient client, ChannelEmailDataTransfer channel, ActionChannelExecution action, EmailDataTransferTemplate template, string dataExtensionCustomerKey, out DataExtension updateDataExtension)
        {
            try
            {
                updateDataExtension = null;

                LogCurrentActivity(Shared.UpdatingEmailDataExtension);

                // Refreshes the shared _dataExtensionFields list with the names currently on the
                // server.
                _dataExtensionFields = GetDataExtensionFields(channel, client, dataExtensionCustomerKey);

                // Update email data extension.
                var dataExtension = new DataExtension
                {
                    Name = template.DataExtensionNameFormattedName,
                    CustomerKey = dataExtensionCustomerKey,
                    Description = $"Activity: {action.ActivityName}  Offer:{action.OfferName}/{action.Name}",
                };

                // Get the list of data export columns;
                var exportColumns = new List<ExportAttribute>(ExportDetails.Template.Attributes);
                // Removes each export column whose name matches an existing field, ignoring case,
                // so only new columns remain. For example, template columns Email, Age and City
                // against server fields email and Age leave only City.
                foreach (var fld in _dataExtensionFields)
                {
                    var exportAttribute = exportColumns.Where(f => fld.Equals(f.ExportedAttributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (exportAttribute != null)
                    {
                        exportColumns.Remove(exportAttribute);
                    }
                }

                // Nothing to add, so no update request is sent.
                if (!exportColumns.Any())
                {
                    LogCurrentActivity($"No additional data extension field(s) have been added");
                    return false;
                }

                List<DataExtensionField> deResult = new List<DataExtensionField>();

                foreach (var exportColumn in exportColumns)
                {
                    var attribute = exportColumn.Attribute;
                    var fieldName = exportColumn.ExportedAttributeName;

                    var deFld = new DataExtensionField
                    {
                        Name = fieldName,
                        CustomerKey = Guid.NewGuid().ToString(),
                       
                    };

                    // Applies the same contact-key, subscriber-key and type rules as
                    // CreateDataExtension, but only to the missing columns.
                    if (InstanceContactKey != null && InstanceContactKey.Name == attribute.Name)
                    {
                        if (channel.ExcludeEmailInDataExtension)
                        {
                            continue;
                        }

                        deFld.FieldType = DataExtensionFieldType.EmailAddress;

                        if (channel.SubscriberKey == null)
                        {
                            deFld.IsRequired = true;
                            deFld.IsRequiredSpecified = true;
                            deFld.IsPrimaryKey = true;
                            deFld.IsPrimaryKeySpecified = true;
                            dataExtension.SendableDataExtensionField = deFld;
                        }
                    }
                    else
                    {
                        if(channel.SubscriberKey != null)
                        {
                            if (fieldName == ReformatAttributeName(channel.SubscriberKey, channel.UseColumnNamesInDataExtension ?? false))
                            {
                                deFld.IsRequired = true;
                                deFld.IsRequiredSpecified = true;
                                deFld.IsPrimaryKey = true;
                                deFld.IsPrimaryKeySpecified = true;
                                deFld.MaxLength = 100;
                                deFld.MaxLengthSpecified = true;
                                dataExtension.SendableDataExtensionField = deFld;
                            }
                        }

                        switch (attribute.DataType)
                        {
                            case ColumnDataType.DateTime:
                            case ColumnDataType.Date:
                            case ColumnDataType.Time:
                                deFld.FieldType = DataExtensionFieldType.Date;
                                break;
                            case ColumnDataType.Decimal:
                                int precision;
                                int scale;
                                attribute.GetPrecisionAndScale(ProcessInstance.QueryGenerator, out precision, out scale);
                                deFld.FieldType = DataExtensionFieldType.Decimal;
                                deFld.Precision = precision;
                                deFld.PrecisionSpecified = true;
                                deFld.Scale = scale;
                                deFld.ScaleSpecified = true;
                                break;
                            case ColumnDataType.Money:
                                deFld.FieldType = DataExtensionFieldType.Decimal;
                                deFld.Precision = 16;
                                deFld.PrecisionSpecified = true;
                                deFld.Scale = 2;
                                deFld.ScaleSpecified = true;
                                break;
                            case ColumnDataType.Integer:
                                deFld.FieldType = DataExtensionFieldType.Number;
                                break;
                            case ColumnDataType.BigInteger:
                                deFld.FieldType = DataExtensionFieldType.Decimal;
                                deFld.Precision = 19;
                                deFld.PrecisionSpecified = true;
                                deFld.Scale = 0;
                                deFld.ScaleSpecified = true;
                                break;
                            case ColumnDataType.String:
                            case ColumnDataType.Bool:
                                deFld.FieldType = DataExtensionFieldType.Text;
                                break;
                            default:
                                continue;
                        }
                    }

                    deFld.FieldTypeSpecified = true;

                    deResult.Add(deFld);
                }

                // Unlike CreateDataExtension, "Email Address" is used whenever there is no
                // subscriber key, even if the channel excludes email.
                if (channel.SubscriberKey != null)
                {
                    dataExtension.SendableSubscriberField = new Attribute() { Name = channel.SubscriberKey.Name };
                }
                else
                {
                    dataExtension.SendableSubscriberField = new Attribute() { Name = "Email Address" };
                }

                dataExtension.IsSendable = true;
                dataExtension.IsSendableSpecified = true;

                dataExtension.Fields = deResult.ToArray();
                dataExtension.IDSpecified = true;

                // The update request carries only the new fields in Fields, together with the
                // existing customer key.
                var updateResult = ExactTargetHelper.PerformUpdateRequest(this, client, new APIObject[] { dataExtension }, overwriteExitingEnabled: 1, apiCallRetryPeriod: channel.APICallRetryPeriod, out var _requestStatus);
                ExactTargetHelper.HandleExactTargetError(_requestStatus, updateResult, "data extension update");

                if (updateResult != null && updateResult.Any())
                {
                    // A hard cast, so a returned object that is not a DataExtension throws here
                    // rather than yielding null.
                    dataExtension = (DataExtension)updateResult[0].Object;
                }

                LogCurrentActivity(string.Format(Shared.UpdatedEmailDataExtension, dataExtension.Name));
                updateDataExtension = dataExtension;
                // True means at least one column was requested and the update call went through
                // the error handler.
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Starts the import definition as a task, then polls the import summary until it reports
        /// completed. It throws on a missing task id, a missing summary, an "error" status or a
        /// timeout.
        /// </summary>
        private void ImportDataToExtension(SoapClient client, ImportDefinition importDefinition, DataExtension dataExtension, ChannelEmailDataTransfer channel)
        {
            try
            {
                LogCurrentActivity(Shared.StartingDataImportJob);

                string taskID = string.Empty;
                // The request id is passed to the error handler together with the status and the
                // result.
                var result = ExactTargetHelper.PerformTaskStartRequest(this, client, new APIObject[] { importDefinition }, "start", overwriteExitingEnabled: 1, apiCallRetryPeriod: channel.APICallRetryPeriod, false, out string requestStatus, out string requestId, out string overallStatus);
                ExactTargetHelper.HandleExactTargetError(requestStatus, result, "Importing data", requestId);

                if (result != null && result.Any())
                {
                    taskID = result[0].Task.ID;
                }

                if (string.IsNullOrEmpty(taskID))
                {
                    // The task id is required to filter the summary lookup, so an import without
                    // one cannot be followed.
                    throw ExactTargetPelneRexException.ImportTaskIdWasNotGenerated();
                }

                var taskIdFilter = new SimpleFilterPart
                {
                    Property = "TaskResultID",
                    SimpleOperator = SimpleOperators.equals,
                    Value = new string[] { taskID }
                };
                // Looks up the import summary by TaskResultID, asking only for the status, the
                // counters and the ids that are logged at the end.
                var retrieveRequest = new RetrieveRequest
                {
                    ObjectType = "ImportResultsSummary",
                    Filter = taskIdFilter,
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
                        "TaskResultID"
                    }
                };

                // Seeded with a non-completed value so that the polling loop runs at least once.
                requestStatus = "Starting";
                var startTime = DateTime.Now;
                var maxWaitTimeInMinutes = 60; // Default 60 minutes

                // A channel timeout of zero or less keeps the 60-minute default.
                if(channel.ExactTargetImportTimeout > 0)
                {
                    maxWaitTimeInMinutes = channel.ExactTargetImportTimeout;
                }

                ImportResultsSummary importResultsSummary = null;

                // Each round fetches the summary, fails on "error", sleeps 10 seconds unless the
                // import is complete, and then checks the deadline. With the default 60 minutes
                // this gives roughly 360 polls at most.
                while (!string.Equals(requestStatus, "completed", StringComparison.InvariantCultureIgnoreCase))
                {
                    ExactTargetHelper.PerformRetrieveRequest(this, client,
                                                                 retrieveRequest,
                                                                 overwriteExitingEnabled: 1,
                                                                 apiCallRetryPeriod: channel.APICallRetryPeriod,
                                                                 "Import results summary",
                                                                 out var retrieveResult
                                );

                    if (retrieveResult != null && retrieveResult.Any())
                    {
                        importResultsSummary = (ImportResultsSummary)retrieveResult[0];
                        requestStatus = importResultsSummary.ImportStatus;
                    }
                    else
                    {
                        // An empty retrieve result is treated as a failure right away, not as "not
                        // ready yet".
                        throw ExactTargetPelneRexException.NoImportResultsFound(importDefinition.Name, dataExtension.Name);
                    }

                    if (requestStatus != null && string.Equals(requestStatus, "error", StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw ExactTargetPelneRexException.ErrorImportingData(importDefinition.Name, dataExtension.Name);
                    }

                    if (requestStatus == null || !string.Equals(requestStatus, "completed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Thread.Sleep(10000);
                    }

                    // The deadline is checked after the sleep, so a timeout is raised at most one
                    // poll interval late.
                    if (DateTime.Now > startTime.AddMinutes(maxWaitTimeInMinutes))
                    {
                        throw ExactTargetPelneRexException.ImportTimedOut(importDefinition.Name, dataExtension.Name);
                    }
                }

                if (importResultsSummary == null) // no results
                {
                    LogCurrentActivity(Shared.ImportSummaryCouldNotBeRetrieved);
                    return;
                }

                var builder = new StringBuilder(128);
                // Logs the final status, the duplicate, error and success counts, the destination
                // and the task result id as one activity entry.
                builder.AppendLine("ImportStatus: " + importResultsSummary.ImportStatus);
                builder.AppendLine("NumberDuplicated: " + importResultsSummary.NumberDuplicated.ToString());
                builder.AppendLine("NumberErrors: " + importResultsSummary.NumberErrors.ToString());
                builder.AppendLine("NumberSuccessful: " + importResultsSummary.NumberSuccessful.ToString());
                builder.AppendLine("DestinationID: " + importResultsSummary.DestinationID);
                builder.AppendLine("TaskResultID: " + importResultsSummary.TaskResultID.ToString());
                LogCurrentActivity(builder.ToString());
                LogCurrentActivity(Shared.DataImportComplete);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Checks by CustomerKey, not by Name, and builds its own client from the channel. It
        /// returns true when at least one match comes back.
        /// </summary>
        private bool IsDataExtensionExists(string dataExtensionName, ChannelEmailDataTransfer channel)
        {
            try
            {
                var client = ExactTargetHelper.GetExactTargetClient(channel);
                var retrieveRequest = new RetrieveRequest
                {
                    ObjectType = "DataExtension",
                    Properties = new string[] { "ObjectID", "SendableSubscriberField.Name" },
                    Filter = new SimpleFilterPart
                    {
                        Property = "CustomerKey",
                        SimpleOperator = SimpleOperators.equals,
                        Value = new string[] { dataExtensionName }
                    }
                };

                ExactTargetHelper.PerformRetrieveRequest(this, client,
                                                                 retrieveRequest,
                                                                 overwriteExitingEnabled: 1,
                                                                 apiCallRetryPeriod: channel.APICallRetryPeriod,
                                                                 "Data extension",
                                                                 out var result
                            );
                return result != null ? result.Any() : false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Checks by Name, not by customer key, and returns the first match through the out
        /// parameter. Only ObjectID, CustomerKey, Name, IsSendable and the sendable field name are
        /// retrieved.
        /// </summary>
        private bool IsDataExtensionExists(ChannelEmailDataTransfer channel, SoapClient client, string dataExtensionName, out DataExtension dataExtension)
        {
            try
            {

                dataExtension = null;
                var retrieveRequest = new RetrieveRequest
                {
                    ObjectType = "DataExtension",
                    Properties = new string[] { "ObjectID", "CustomerKey", "Name", "IsSendable","SendableSubscriberField.Name" },
                    Filter = new SimpleFilterPart
                    {
                        Property = "Name",
                        SimpleOperator = SimpleOperators.equals,
                        Value = new string[] { dataExtensionName }
                    }
                };

                ExactTargetHelper.PerformRetrieveRequest(this, client,
                                                                 retrieveRequest,
                                                                 overwriteExitingEnabled: 1,
                                                                 apiCallRetryPeriod: channel.APICallRetryPeriod,
                                                                 "Data extension",
                                                                 out var result
                            );

                if (result == null || !result.Any())
                {
                    return false;
                }

                // If several data extensions share the name, only the first returned one is used.
                dataExtension = (DataExtension)result[0];
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the names of the fields on the data extension with the given customer key. An
        /// empty result gives an empty list, never null.
        /// </summary>
        private List<string> GetDataExtensionFields(ChannelEmailDataTransfer channel, SoapClient client, string customerKey)
        {
            try
            {
                List<string> fieldNames = new List<string>();

                var retrieveRequest = new RetrieveRequest
                {
                    ObjectType = "DataExtensionField",
                    Properties = new string[] { "Name" },
                    Filter = new SimpleFilterPart
                    {
                        Property = "DataExtension.CustomerKey",
                        SimpleOperator = SimpleOperators.equals,
                        Value = new string[] { customerKey }
                    }
                };

                ExactTargetHelper.PerformRetrieveRequest(this, client,
                                                                 retrieveRequest,
                                                                 overwriteExitingEnabled: 1,
                                                                 apiCallRetryPeriod: channel.APICallRetryPeriod,
                                                                 "Data extension field",
                                                                 out var result
                            );

                if (result == null || !result.Any())
                {
                    return fieldNames;
                }

                // Each result is cast to DataExtensionField, so a result of any other type throws
                // here.
                fieldNames.AddRange(result.Select(job => ((DataExtensionField)job).Name).Select(x => x));
                return fieldNames;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Creates an import definition that loads the transferred tab-delimited file into the data
        /// extension. Columns are matched by heading and errors are allowed, and the locally built
        /// definition is returned.
        /// </summary>
        private ImportDefinition CreateImportDefinition(SoapClient client, ActionChannelExecution action, DataExtension dataExtension, ChannelEmailDataTransfer channel, string encryptedFileName)
        {
            try
            {
                LogCurrentActivity(Shared.CreatingImportDefinition);

                // The file is read from the channel's data transfer FTP location.
                var location = ExactTargetHelper.GetDataTransferFTPLocation(channel);

                // A fresh GUID serves as both name and customer key, so every run creates a
                // distinct import definition.
                var importDefinitionKey = Guid.NewGuid().ToString();

                var importDefinition = new ImportDefinition
                {
                    Name = importDefinitionKey,
                    CustomerKey = importDefinitionKey,
                    Description = $"Activity: {action.ActivityName}  Offer:{action.OfferName}/{action.Name}",
                    AllowErrors = true,
                    AllowErrorsSpecified = true,
                    DestinationObject = dataExtension,
                    RetrieveFileTransferLocation = location,
                    UpdateType = _updateType,
                    UpdateTypeSpecified = true,
                    FieldMappingType = ImportDefinitionFieldMappingType.InferFromColumnHeadings,
                    FieldMappingTypeSpecified = true,
                    FileSpec = ExportFileName,
                    FileType = FileType.TAB,
                    FileTypeSpecified = true
                };

                // If encrypting we need to send the extract data file, as the .gpg will be deleted
                // We can resubmit import ops to do this, but why not skip steps
                if (channel.EncryptExportedFile == true)
                {
                    // Drops the last extension from the encrypted file name. For example,
                    // export.txt.gpg splits to a last part of gpg; replacing it gives export.txt.
                    // and trimming the dot gives export.txt.
                    importDefinition.FileSpec = encryptedFileName.Replace(encryptedFileName.Split(new string[] { "." }, StringSplitOptions.None).Last(), string.Empty).TrimEnd('.');
                }

                // Save all mandatory field mappings to the import definition.
                var mandatoryFieldMaps = new FieldMap[ExportDetails.Template.Attributes.Count];

                var count = 0;

                // One field map per export attribute, in template order, each naming its
                // destination column. Actual matching is inferred from the column headings.
                foreach (var exportColumn in ExportDetails.Template.Attributes)
                {
                    var fieldMapping = new FieldMap
                    {
                        DestinationName = exportColumn.ExportedAttributeName
                    };

                    mandatoryFieldMaps[count] = fieldMapping;
                    ++count;
                }

                importDefinition.FieldMaps = mandatoryFieldMaps;

                // The create result is only passed to the error handler; the definition returned
                // is the local object, not the server copy.
                var createResult = ExactTargetHelper.PerformCreateRequest(this, client, new APIObject[] { importDefinition }, overwriteExitingEnabled: 1, apiCallRetryPeriod: channel.APICallRetryPeriod, out var _requestStatus, out _);
                ExactTargetHelper.HandleExactTargetError(_requestStatus, createResult, "creating import definition");
                LogCurrentActivity(string.Format(Shared.CreatedImportDefinition, importDefinition.CustomerKey));
                return importDefinition;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Uploads the export file through the helper, returns the encrypted file name, and records
        /// any files the helper reports for cleanup.
        /// </summary>
        private void TransferFileToFTP(IExactTargetChannel channel, out string encryptedFileName)
        {
            try
            {
                ExactTargetHelper.TransferFileToFTP(this, channel, ExportFileName, out encryptedFileName, out var filesToCleanUp);

                // The list can be null after deserialization or after a null assignment through
                // CleanUpFiles, so it is recreated before appending.
                if (_cleanUpFiles == null)
                {
                    _cleanUpFiles = new List<string>();
                }

                if (filesToCleanUp != null && filesToCleanUp.Any())
                {
                    // These files accumulate across calls and are deleted from the SFTP host by
                    // TidyUp.
                    _cleanUpFiles.AddRange(filesToCleanUp);
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
