/*
 * Builds a sendable data extension for a test email send, fills it with one row per test address,
 * and prepares the import definition and file upload used for an export send.
 * CreateTestDataExtension keeps one preview parameter per table and column and builds the shared
 * _testDataExtensionFieldNames map. It then calls the define step and the row import step, in that
 * order. Both steps read the map through ResolveTestFieldName, so it must exist before either
 * runs. Each remote create goes through ExactTargetHelper.PerformCreateRequest; with asynchronous
 * processing on, the result is fetched back or monitored. The steps that call the service or move
 * files pass any exception to LoggerHelper.HandleException and rethrow it.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared;

    public partial class ActionInstanceExactTargetEmail : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Returns the new data extension only after its rows have been imported, so the caller
        /// gets an extension that already holds one row for each address in testEmailAddresses.
        /// </summary>
        public DataExtension CreateTestDataExtension(SoapClient client, ChannelExactTargetEmail channel, EmailTemplate template, List<PreviewParameter> previewParameters, List<string> testEmailAddresses)
        {
            try
            {
                var requiredParameters = new List<PreviewParameter>();
                var testDataAttributes = new List<IAttribute>();
                foreach (var pp in previewParameters)
                {
                    // Keeps only the first preview parameter for each table and column pair,
                    // compared ignoring case; parameters on CUSTOMER.Email and customer.EMAIL
                    // yield one entry. A parameter whose Attribute is null never matches an
                    // existing entry, so it is always added, and its null attribute is added to
                    // testDataAttributes too.
                    if (!requiredParameters.Where(dPp => pp.Attribute != null &&
                            dPp.Attribute != null &&
                            string.Equals(pp.Attribute.DatabaseColumnName, dPp.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase) &&
                            string.Equals(pp.Attribute.DatabaseTable.TableName, dPp.Attribute.DatabaseTable.TableName, StringComparison.InvariantCultureIgnoreCase)).Any())
                    {
                        requiredParameters.Add(pp);
                        testDataAttributes.Add(pp.Attribute);
                    }
                }
                // Must run before the define and import steps, which look names up in this map.
                // EmailAddress and the subscriber key's formatted name are passed as reserved, so
                // an attribute formatting to either gets no entry.
                _testDataExtensionFieldNames = BuildUniqueFieldNameMap(testDataAttributes, GetReservedTestFieldNames(channel));

                // Define the extension used for test email send
                var dataExtension = this.CreateTestDataExtension_DefineExtension(client, channel, template, testDataAttributes);

                // Create the objects
                this.CreateTestDataExtension_ImportRows(
                    client,
                    channel,
                    dataExtension,
                    new List<SendArguments>
                    {
                        new SendArguments()
                        {
                            // The whole address list shares one argument, so every test row
                            // carries the same deduplicated preview values.
                            SendAddresses = testEmailAddresses,
                            PreviewParameters = requiredParameters
                        }
                    });

                // This is the define step's result, which in asynchronous mode is the copy
                // retrieved from the service rather than the object built locally.
                return dataExtension;
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace; the inner steps also hand their
                // exceptions to HandleException before rethrowing, so one failure reaches it at
                // both levels.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends _1, _2 and so on until the candidate is absent from the list, using
        /// List.Contains, which compares with exact case. With Email and Email_1 already present,
        /// Email becomes Email_2. A null or empty list returns the name unchanged.
        /// </summary>
        private static string EnsureUniqueFieldName(List<string> existingFieldNames, string currentFieldName)
        {
            if (existingFieldNames == null || !existingFieldNames.Any())
            {
                return currentFieldName;
            }

            var fieldName = currentFieldName;
            var duplicateCount = 1;

            while (existingFieldNames.Contains(fieldName))
            {
                fieldName = $"{currentFieldName}_{duplicateCount}";
                duplicateCount++;
            }

            return fieldName;
        }

        /// <summary>
        /// Builds the map key from the formatted column name and the table name, both lowercased
        /// and joined by a null character, so the lookup ignores case and two different pairs
        /// cannot run together into one key. A missing table contributes an empty table part.
        /// </summary>
        private static string GetAttributeFieldKey(IAttribute attribute)
        {
            var databaseColumnName = ReformatAttributeName(attribute?.DatabaseColumnName) ?? string.Empty;
            var tableName = attribute?.DatabaseTable?.TableName ?? string.Empty;

            return databaseColumnName.ToLowerInvariant() + "\0" + tableName.ToLowerInvariant();
        }

        /// <summary>
        /// Walks the attributes in order and gives each distinct table and column pair a field name
        /// not yet taken. If Orders.Amount and Lines.Amount both format to Amount, the first keeps
        /// Amount and the second gets Amount_1.
        /// </summary>
        internal static Dictionary<string, string> BuildUniqueFieldNameMap(IEnumerable<IAttribute> orderedAttributes, IEnumerable<string> reservedNames)
        {
            // Reserved names are compared ignoring case; the set is only read inside the loop and
            // never grows.
            var usedFieldNames = new HashSet<string>(reservedNames ?? Enumerable.Empty<string>(), StringComparer.InvariantCultureIgnoreCase);
            var attributeFieldNames = new Dictionary<string, string>();
            // Seeded with the reserved names and extended with every assigned name; this is the
            // list EnsureUniqueFieldName checks against.
            var existingFieldNames = new List<string>(usedFieldNames);

            foreach (var attribute in orderedAttributes ?? Enumerable.Empty<IAttribute>())
            {
                if (attribute == null)
                {
                    continue;
                }

                var baseFieldName = ReformatAttributeName(attribute);
                // An attribute that formats to a reserved name gets no entry, so
                // ResolveTestFieldName falls back to its plain formatted name.
                if (usedFieldNames.Contains(baseFieldName))
                {
                    continue;
                }

                var attributeKey = GetAttributeFieldKey(attribute);
                // The first attribute for a key wins; later ones with the same key neither get an
                // entry nor take a name.
                if (attributeFieldNames.ContainsKey(attributeKey))
                {
                    continue;
                }

                var uniqueFieldName = EnsureUniqueFieldName(existingFieldNames, baseFieldName);
                // Recorded at once so every later attribute sees this name and takes a suffix
                // instead.
                existingFieldNames.Add(uniqueFieldName);
                attributeFieldNames[attributeKey] = uniqueFieldName;
            }

            return attributeFieldNames;
        }

        /// <summary>
        /// Returns the name assigned by BuildUniqueFieldNameMap for the attribute's table and
        /// column; when the map is unset, has no entry for the key, or holds an empty name, it
        /// returns the plain formatted name.
        /// </summary>
        private string ResolveTestFieldName(IAttribute attribute)
        {
            if (_testDataExtensionFieldNames != null &&
                _testDataExtensionFieldNames.TryGetValue(GetAttributeFieldKey(attribute), out var fieldName) &&
                !string.IsNullOrEmpty(fieldName))
            {
                return fieldName;
            }

            return ReformatAttributeName(attribute);
        }

        /// <summary>
        /// Lazily yields EmailAddress, then the subscriber key's formatted name when the channel
        /// has a key. The cast with the null-conditional means a null channel yields only
        /// EmailAddress.
        /// </summary>
        private IEnumerable<string> GetReservedTestFieldNames(ChannelExactTargetEmail channel)
        {
            yield return "EmailAddress";
            if (((ChannelDataflowBase)channel)?.SubscriberKey != null)
            {
                yield return ReformatAttributeName(channel.SubscriberKey);
            }
        }

        /// <summary>
        /// Builds a sendable extension with an EmailAddress field, an optional text field for the
        /// subscriber key, and one typed field per attribute, creates it remotely, and returns the
        /// object the service hands back.
        /// </summary>
        public DataExtension CreateTestDataExtension_DefineExtension(SoapClient client, ChannelExactTargetEmail channel, EmailTemplate template, List<IAttribute> attributes)
        {
            try
            {
                // The same GUID text serves as Name and CustomerKey; the import step addresses its
                // rows to the extension by this CustomerKey.
                var deGuid = Guid.NewGuid();

                var de = new ExactTargetClient.DataExtension()
                {
                    Name = deGuid.ToString(),
                    CustomerKey = deGuid.ToString(),
                    Description = string.Format(PelneRex.Plugins.Globalization.Shared.EmailTemplateWithFormat, template.Name)
                };

                var deFields = new List<DataExtensionField>();
                var emailField = new ExactTargetClient.DataExtensionField()
                {
                    Name = "EmailAddress",
                    CustomerKey = Guid.NewGuid().ToString(),
                    FieldType = DataExtensionFieldType.EmailAddress,
                    FieldTypeSpecified = true
                };

                deFields.Add(emailField);

                // Without a subscriber key the email field is the sendable field; with one, a text
                // field named after the key is added and becomes the sendable field. The
                // SendableSubscriberField chosen further down follows the same split.
                if (channel.SubscriberKey == null)
                {
                    de.SendableDataExtensionField = emailField;
                }
                else
                {
                    var subscriberField = new ExactTargetClient.DataExtensionField()
                    {
                        Name = ReformatAttributeName(channel.SubscriberKey),
                        CustomerKey = Guid.NewGuid().ToString(),
                        FieldType = DataExtensionFieldType.Text,
                        FieldTypeSpecified = true
                    };

                    deFields.Add(subscriberField);
                    de.SendableDataExtensionField = subscriberField;
                }

                foreach (var attribute in attributes)
                {
                    var fieldName = ReformatAttributeName(attribute);

                    // Skips an attribute only when its formatted name is EmailAddress, or equals
                    // the subscriber key's formatted name while the channel has a key. Both fields
                    // were added above, so such attributes never get a second field. Any other
                    // name passes and is then replaced by its unique name from the map.
                    if (deFields.Where(deF => "EmailAddress".Equals(fieldName, StringComparison.InvariantCultureIgnoreCase) &&
                            fieldName.Equals(deF.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() == null &&
                            (channel.SubscriberKey == null || deFields.Where(deS =>
                                    ReformatAttributeName(channel.SubscriberKey).Equals(fieldName, StringComparison.InvariantCultureIgnoreCase) &&
                                    fieldName.Equals(deS.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() == null))
                    {
                        // Ensure the field name is unique
                        fieldName = ResolveTestFieldName(attribute);

                        var deField = new ExactTargetClient.DataExtensionField()
                        {
                            Name = fieldName,
                            CustomerKey = Guid.NewGuid().ToString()
                        };

                        // Picks the service field type from the column type: Money is fixed at
                        // precision 16 and scale 2, Double takes precision and scale from the
                        // attribute through the process's query generator, and date, time, text,
                        // image, bool and big integer types carry no size.
                        switch (attribute.DataType)
                        {
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime:
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Time:
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Date:
                                deField.FieldType = DataExtensionFieldType.Date;
                                break;
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Double:
                                attribute.GetPrecisionAndScale(base.ProcessInstance.QueryGenerator, out int precision, out int scale);
                                deField.FieldType = DataExtensionFieldType.Decimal;
                                deField.Precision = precision;
                                deField.PrecisionSpecified = true;
                                deField.Scale = scale;
                                deField.ScaleSpecified = true;
                                break;
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Money:
                                deField.FieldType = DataExtensionFieldType.Decimal;
                                deField.Precision = 16;
                                deField.PrecisionSpecified = true;
                                deField.Scale = 2;
                                deField.ScaleSpecified = true;
                                break;
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.BigInteger:
                                deField.FieldType = DataExtensionFieldType.Number;
                                break;
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.GUID:
                                deField.FieldType = DataExtensionFieldType.Decimal;
                                deField.Precision = 19;
                                deField.PrecisionSpecified = true;
                                deField.Scale = 0;
                                deField.ScaleSpecified = true;
                                break;
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.String:
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Image:
                                deField.FieldType = DataExtensionFieldType.Text;
                                break;
                            case PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool:
                                deField.FieldType = DataExtensionFieldType.Boolean;
                                break;
                            default:
                                // Inside the switch, continue moves on to the next attribute, so a
                                // column type not listed here leaves the attribute out of the
                                // extension.
                                continue;
                        }

                        deField.FieldTypeSpecified = true;
                        deFields.Add(deField);
                    }
                }

                // The fixed Email Address attribute is used without a subscriber key; otherwise
                // the key's own Name is used rather than its formatted field name.
                if (channel.SubscriberKey == null)
                {
                    de.SendableSubscriberField = new ExactTargetClient.Attribute()
                    {
                        Name = "Email Address"
                    };
                }
                else
                {
                    de.SendableSubscriberField = new ExactTargetClient.Attribute()
                    {
                        Name = channel.SubscriberKey.Name
                    };
                }

                de.IsSendable = true;
                de.IsSendableSpecified = true;
                de.Fields = deFields.ToArray();
                de.IDSpecified = true;
                // A folder applies only when the selected folder is a DataExtensionDataFolder; any
                // other type or null leaves CategoryID unset.
                var customFolder = channel.SelectedDataExtensionDataFolder as DataExtensionDataFolder;
                if (customFolder != null)
                {
                    de.CategoryID = customFolder.FolderId;
                    de.CategoryIDSpecified = true;
                }

                var results = ExactTargetHelper.PerformCreateRequest(this, client, new ExactTargetClient.APIObject[] { de }, 1, channel.APICallRetryPeriod, channel.EnableAsynchronousProcessing, out var overallStatus, out var asyncRequestId);

                ExactTargetHelper.HandleExactTargetError(overallStatus, results, "data extension creation");
                // In synchronous mode the created extension is the first result's object; in
                // asynchronous mode it is fetched again by CustomerKey using the channel's retry
                // period and polling timeout. The as cast can yield null, which the log line
                // allows for with de?.Name.
                if (!channel.EnableAsynchronousProcessing)
                {
                    de = results[0].Object as ExactTargetClient.DataExtension;
                }
                else
                {
                    de = ExactTargetHelper.TryRetrieveDataExtension(asyncRequestId, de.CustomerKey, this, client, channel.APICallRetryPeriod, channel.AsynchronousCallPollingTimeout);
                }

                ((InstanceBase)this).LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.CreatedEmailDataExtension, de?.Name));

                return de;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds one row for each address in each argument and creates all rows in one request
        /// against the extension's CustomerKey. Each row starts with EmailAddress, adds one
        /// property per usable preview parameter, and always gets a subscriber key value when the
        /// channel has a key.
        /// </summary>
        public void CreateTestDataExtension_ImportRows(SoapClient client, ChannelExactTargetEmail channel, DataExtension dataExtension, List<SendArguments> arguments)
        {
            try
            {
                var ebs = new List<ExactTargetClient.APIObject>();

                foreach (var arg in arguments)
                {
                    foreach (var emailAddress in arg.SendAddresses)
                    {
                        var eb = new DataExtensionObject();
                        var properties = new List<ExactTargetClient.APIProperty>();
                        // Ensures that at most one preview parameter fills the subscriber key
                        // column in a row; a later match falls through to the ordinary path.
                        var mappedToSubscriberKey = false;

                        properties.Add(new ExactTargetClient.APIProperty()
                        {
                            Name = "EmailAddress",
                            Value = emailAddress
                        });

                        foreach (var pp in arg.PreviewParameters)
                        {
                            var attribute = pp.Attribute;
                            // A parameter whose formatted name is EmailAddress is dropped, since
                            // the address property is always present; this matches the field check
                            // in the define step.
                            var fieldName = ReformatAttributeName(attribute);

                            // Already added
                            if (properties.Where(p => "EmailAddress".Equals(fieldName, StringComparison.InvariantCultureIgnoreCase) &&
                                    fieldName.Equals(p.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() == null)
                            {
                                if (channel.SubscriberKey != null &&
                                        mappedToSubscriberKey == false &&
                                        ReformatAttributeName(channel.SubscriberKey).Equals(fieldName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Values are rendered with a year/month/day, 24-hour format;
                                    // the ordinary path uses the same format.
                                    string value = pp.GetDisplayValue("yyyy/MM/dd HH:mm:ss");

                                    if (string.IsNullOrEmpty(value))
                                    {
                                        // An empty key value is replaced with the first seven
                                        // characters of the decimal text of a 64-bit number read
                                        // from a new GUID's bytes, giving the row a generated key.
                                        value = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0).ToString().Substring(0, 7);
                                    }

                                    properties.Add(new ExactTargetClient.APIProperty()
                                    {
                                        Name = fieldName,
                                        Value = value
                                    });

                                    mappedToSubscriberKey = true;
                                }
                                else
                                {
                                    // Ensure the field name is unique
                                    fieldName = ResolveTestFieldName(attribute);

                                    // Uses the same resolved name as the define step so the
                                    // property lines up with its field; a later parameter that
                                    // resolves to an existing property name is dropped, and the
                                    // first value stays.
                                    if (!properties.Any(p => fieldName.Equals(p.Name, StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        properties.Add(new ExactTargetClient.APIProperty()
                                        {
                                            Name = fieldName,
                                            Value = pp.GetDisplayValue("yyyy/MM/dd HH:mm:ss")
                                        });
                                    }
                                }
                            }
                        }

                        // When no parameter filled the subscriber key, the row still gets one,
                        // generated the same seven-character way.
                        if (channel.SubscriberKey != null && mappedToSubscriberKey == false)
                        {
                            properties.Add(new ExactTargetClient.APIProperty()
                            {
                                Name = ReformatAttributeName(channel.SubscriberKey),
                                Value = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0).ToString().Substring(0, 7)
                            });
                        }

                        // Rows target the extension by the CustomerKey that the define step set.
                        eb.CustomerKey = dataExtension.CustomerKey;
                        eb.Properties = properties.ToArray();

                        ebs.Add(eb);
                    }
                }

                // All rows go in one create request; with no addresses the array is empty.
                var results = ExactTargetHelper.PerformCreateRequest(this, client, ebs.ToArray(), 1, channel.APICallRetryPeriod, channel.EnableAsynchronousProcessing, out var overallStatus, out var asyncRequestId);

                ExactTargetHelper.HandleExactTargetError(overallStatus, results, PelneRex.Plugins.Globalization.Shared.AddingDataExtensionObjects);
                // Only the asynchronous path has a follow-up: its request id is passed to
                // MonitorAsyncRequest with the channel's retry period and polling timeout.
                if (channel.EnableAsynchronousProcessing)
                {
                    ExactTargetHelper.MonitorAsyncRequest(asyncRequestId, this, client, ExactTargetHelper.RetryAttemptStart, channel.APICallRetryPeriod, channel.AsynchronousCallPollingTimeout, "Data extension objects");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Creates an import definition that loads the exported tab-separated file from the
        /// channel's FTP location into the given data extension, overwriting existing rows and
        /// mapping columns by heading, and returns it with field maps and transfer location filled
        /// in.
        /// </summary>
        private ExactTargetClient.ImportDefinition CreateImportDefinition(SoapClient client, ActionChannelExecution action, ExactTargetClient.DataExtension dataExtension, ChannelExactTargetEmail channel, string encryptedFileName)
        {
            try
            {
                ((InstanceBase)this).LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CreatingImportDefinition);

                // Kept in a local so it can be put back on the returned definition if the
                // service's copy has it null.
                var transferLocation = ExactTargetHelper.GetDataTransferFTPLocation(channel);

                // Create import definition
                var importDefinitionGuid = Guid.NewGuid();
                var importDefinition = new ExactTargetClient.ImportDefinition()
                {
                    Name = importDefinitionGuid.ToString(),
                    CustomerKey = importDefinitionGuid.ToString(),
                    Description = string.Format("Activity: {0}  Offer:{1}/{2}",
                            action.ActivityName,
                            action.OfferName,
                            action.Name),
                    AllowErrors = true,
                    AllowErrorsSpecified = true,
                    DestinationObject = dataExtension,
                    RetrieveFileTransferLocation = transferLocation,
                    UpdateType = ExactTargetClient.ImportDefinitionUpdateType.Overwrite,
                    UpdateTypeSpecified = true,
                    FieldMappingType = ExactTargetClient.ImportDefinitionFieldMappingType.InferFromColumnHeadings,
                    FieldMappingTypeSpecified = true,
                };

                var fileName = this.ExportFileName;
                if (channel.EncryptExportedFile)
                {
                    // For an encrypted export the file spec is the encrypted name with its last
                    // extension removed: out.txt.pgp splits to pgp, the replace leaves out.txt.
                    // and TrimEnd gives out.txt.
                    fileName = encryptedFileName.Replace(encryptedFileName.Split(new[] { "." }, StringSplitOptions.None).Last(), string.Empty).TrimEnd('.');
                }

                importDefinition.FileSpec = fileName;
                importDefinition.FileType = ExactTargetClient.FileType.TAB;
                importDefinition.FileTypeSpecified = true;
                // Quote wrapping is switched off only when the channel asks; otherwise the
                // property stays unspecified.
                if (channel.DisableExportQuoteWrapping)
                {
                    importDefinition.StandardQuotedStrings = false;
                    importDefinition.StandardQuotedStringsSpecified = true;
                }

                var fieldMaps = new List<ExactTargetClient.FieldMap>();
                // One map per export template attribute, in template order, named with
                // ReformatAttributeName like the extension's fields.
                foreach (var exportAttribute in base.ExportDetails.Template.Attributes)
                {
                    var fieldMap = new ExactTargetClient.FieldMap()
                    {
                        DestinationName = ReformatAttributeName(exportAttribute.Attribute)
                    };

                    fieldMaps.Add(fieldMap);
                }

                importDefinition.FieldMaps = fieldMaps.ToArray();

                var results = ExactTargetHelper.PerformCreateRequest(this, client, new ExactTargetClient.APIObject[] { importDefinition }, 1, channel.APICallRetryPeriod, channel.EnableAsynchronousProcessing, out var overallStatus, out var asyncRequestId);

                ExactTargetHelper.HandleExactTargetError(overallStatus, results, PelneRex.Plugins.Globalization.Shared.CreatingImportDefinition);
                if (channel.EnableAsynchronousProcessing)
                {
                    // In asynchronous mode the definition is fetched back by CustomerKey; the ??=
                    // assignments below then restore the locally built field maps and transfer
                    // location whenever the returned object has them null.
                    importDefinition = ExactTargetHelper.TryRetrieveImportDefinition(asyncRequestId, importDefinition.CustomerKey, this, client, channel.APICallRetryPeriod, channel.AsynchronousCallPollingTimeout);
                }

                importDefinition.FieldMaps ??= fieldMaps.ToArray();
                importDefinition.RetrieveFileTransferLocation ??= transferLocation;

                ((InstanceBase)this).LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.CreatedImportDefinition, importDefinition.CustomerKey));

                return importDefinition;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Uploads the export file through ExactTargetHelper, hands the encrypted file name back
        /// for CreateImportDefinition, and queues any local files the helper reports for later
        /// cleanup.
        /// </summary>
        private void TransferFileToFTP(IExactTargetChannel channel, out string encryptedFileName)
        {
            try
            {
                ExactTargetHelper.TransferFileToFTP(this, channel, this.ExportFileName, out encryptedFileName, out var localFilesToClean);
                // The cleanup list is a field created on first use, so files from several
                // transfers accumulate in it.
                _cleanUpFiles ??= new List<string>();
                if (localFilesToClean != null && localFilesToClean.Any())
                {
                    this._cleanUpFiles.AddRange(localFilesToClean);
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
