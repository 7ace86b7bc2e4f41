/*
 * Exports a channel execution as a data source file with one row per contact and a content file
 * merged from the offer's message template, optionally encrypts and zips both, then delivers them
 * locally, over FTP/SFTP or to a content-management connector. ExecuteFufillment and its test and
 * operational variants drive it: images are uploaded, the template is loaded or generated and
 * stored, GenerateContentTag renders embedded objects as placeholders, formatting calls or Liquid
 * tags, and ExportData writes rows before ExportContent ships the files. The steps share the
 * channel's start/end tags, the image URL map, the custom-table row variable, row counts and the
 * export object ExportData leaves behind.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.OutboundDelivery.MailMerge;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.TextBuilder;
using System;
using System.Text.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Linq;
using Fluid;
using Fluid.Ast;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PelneRex.Resonance.OutboundDelivery
{
    /// <summary>
    /// Extends ActionInstanceExportBase: the overrides call back into the base for the plain data
    /// export when the channel needs an export template, and add content generation, asset
    /// splitting and file delivery around it. ProcessAction is cast to ActionChannelExecution
    /// throughout, so instances are meant to run under a channel execution only.
    /// </summary>
    public class ActionInstanceOutboundDelivery : ActionInstanceExportBase
    {
        /// <summary>
        /// Placeholder delimiters written around field names in merged output. They start as "%%"
        /// and are replaced with the channel's StartTag and EndTag before the scheduled, test and
        /// operational mail merges. They are also used to name asset placeholders in
        /// ParseAssetContents and to replace the internal &lt;%% and %%&gt; markers before content
        /// is written.
        /// </summary>
        private string _startTag = "%%";
        private string _endTag = "%%";

        /// <summary>
        /// GenerateContentTag wraps rendered dynamic-content and table blocks in these markers, and
        /// AssetEndTag closes either kind. ParseAssetContents finds "&lt;![" and compares the
        /// following characters with the two begin markers, so a change to any of the three strings
        /// must be made for both the writer and the parser.
        /// </summary>
        private const string DynamicAssetBeginTag = "<![DYNAMIC_ASSET_CONTENT[";
        private const string TableAssetBeginTag = "<![TABLE_ASSET_CONTENT[";
        private const string AssetEndTag = "]]>";

        /// <summary>
        /// The name of the table to store personalize content templates in
        /// </summary>
        private const string PersonalizeContentTemplateName = "NORTALIA_PersonalizeContentTemplates";

        /// <summary>
        /// The name of the table column for content template id
        /// </summary>
        private const string ContentTemplateIdName = "ContentTemplateID";

        /// <summary>
        /// The name of the column for content template groupp id
        /// </summary>
        private const string ContentTemplateGroupIdName = "ContentTemplateGroupID";

        /// <summary>
        /// The name of the column for channel id
        /// </summary>
        private const string ChannelIdName = "ChannelID";

        /// <summary>
        /// The name of the column for channel execution id
        /// </summary>
        private const string ChannelExecutionIdName = "ChannelExecutionID";

        /// <summary>
        /// The name of the type of content to be stored
        /// </summary>
        private const string ContentTypeName = "ContentType";

        /// <summary>
        /// The name of the content
        /// </summary>
        private const string ContentName = "Content";

        /// <summary>
        /// Does this offer store date created
        /// </summary>
        private const string DateCreated = "DateCreated";

        /// <summary>
        /// Created by the test and operational paths before mail merge rows are persisted.
        /// PersistMailMergeContent writes each row and its content through it, ExportEnd closes the
        /// output, and its source and content paths are then handed to ExportContent.
        /// </summary>
        private ExportHelper _contentHelper;
        /// <summary>
        /// When true, attribute and dynamic-content tags are rendered against the loop variable
        /// held in _customTableRowSetVar, as xml_attribute calls, instead of as &lt;%%field%%&gt;
        /// placeholders. GenerateContentTag sets both fields only while it renders the rows of a
        /// custom table, and restores the previous values afterwards, also when rendering throws,
        /// so nesting and later tags are not affected.
        /// </summary>
        private bool _isCustomTableTaggingEnabled;
        private string _customTableRowSetVar;
        /// <summary>
        /// Maps each embedded image ID, formatted as a GUID without dashes, to the URL of the
        /// uploaded file. UploadEmbeddedImageContent fills it and GetEmbeddedImageContentUrl reads
        /// it, so images have to be uploaded before content tags are generated for their URLs to be
        /// found.
        /// </summary>
        private Dictionary<string, string> _uploadedImageContents;
        /// <summary>
        /// Export left by ExportData once its rows are played. The ExpContent step in
        /// ExecuteFufillment delivers its source and content files and skips delivery while it is
        /// still null.
        /// </summary>
        private OutboundDataExport _outboundDataExport;

        /// <summary>
        /// Serialized under the short key "cTg". The setter returns early on an unchanged value, so
        /// the property-changed notification fires only when the value really changes.
        /// </summary>
        [SerializorProperty("cTg")]
        public Guid? ContentTemplateGroupId
        {
            get => _contentTemplateGroupId;
            set
            {
                if (_contentTemplateGroupId == value)
                {
                    return;
                }

                _contentTemplateGroupId = value;
                RaisePropertyChanged("ContentTemplateGroupId");
            }
        }

        private Guid? _contentTemplateGroupId;

        /// <summary>
        /// Key used to group stored content templates. Example: offer instance 12 and channel
        /// execution 345 give "NORTALIA_12_345", followed by the first three characters of the channel
        /// ID and of the client ID when those exist.
        /// </summary>
        [Localizable(false)]
        private string ExpectedEmailKeyName
        {
            get
            {
                // A non-positive offer instance ID yields a fresh GUID on every read, so a stored
                // template group practically never matches and GetPersonalizeContentTemplates
                // generates and stores a new group each time the key is read.
                if (OfferTemplateInstanceID <= 0)
                {
                    return Guid.NewGuid().ToString();
                }
                var expectedEmailKeyName = new StringBuilder(128);

                expectedEmailKeyName.AppendFormat("NORTALIA_{0}_{1}", OfferTemplateInstanceID, ChannelExecutionID);

                // The channel part is added only when the channel execution has a channel; the
                // client part only when the resolved client ID is not empty.
                var channelExecution = (ActionChannelExecution)ProcessAction;
                if (channelExecution.Channel != null)
                {
                    expectedEmailKeyName.AppendFormat("_{0}", channelExecution.Channel.ID.ToString().Substring(0, 3));
                }

                var clientId = GetCurrentClientId();

                if (clientId != Guid.Empty)
                {
                    expectedEmailKeyName.AppendFormat("_{0}", clientId.ToString().Substring(0, 3));
                }

                return expectedEmailKeyName.ToString();
            }
        }

        /// <summary>
        /// Returns the client of the dataflow process instance when it has one, falling back to the
        /// thread's client ID both when the instance is not a dataflow and when its ClientID is
        /// null. The result is used in the template group key and as MailMergeParameters.ClientID.
        /// </summary>
        private Guid GetCurrentClientId()
        {
            var contextDataflow = ProcessInstance as IProcessInstanceDataflow;

            if (contextDataflow == null)
            {
                return PelneRex.Shared.ClientDetails.ThreadClientID;
            }

            return contextDataflow.ClientID ?? PelneRex.Shared.ClientDetails.ThreadClientID;
        }

        #region Overriden Methods
        /// <summary>
        /// Uses the singular resource when exactly one row was exported and the plural one
        /// otherwise, zero included. Both receive the row count, channel name, activity name,
        /// interaction name and the lower-cased workflow type, taken from the process instance cast
        /// to IProcessInstanceDataflow.
        /// </summary>
        protected override string GetPulseMessage()
        {
            var channelExecution = (ActionChannelExecution)ProcessAction;

            return _rowCount == 1
                ? string.Format(
                    PelneRex.Plugins.Globalization.Shared.RowHasBeenExportedViaChannelByActivity,
                    _rowCount,
                    channelExecution.Channel.Name,
                    channelExecution.ActivityName,
                    ((IProcessInstanceDataflow)ProcessInstance).InteractionName,
                    ((IProcessInstanceDataflow)ProcessInstance).WorkflowType.ToLower())
                : string.Format(
                    PelneRex.Plugins.Globalization.Shared.RowsHaveBeenExportedViaChannelByActivity,
                    _rowCount,
                    channelExecution.Channel.Name,
                    channelExecution.ActivityName,
                    ((IProcessInstanceDataflow)ProcessInstance).InteractionName,
                    ((IProcessInstanceDataflow)ProcessInstance).WorkflowType.ToLower());
        }

        /// <summary>
        /// Sets the export template attributes.
        /// </summary>
        /// <param name="exportTemplate">The export template.</param>
        protected override void SetExportSettings(ExportTemplate exportTemplate)
        {
            // Base settings are applied first; then the contact ID attribute and a constant
            // ChannelExecutionID column are added only when no attribute of the same name exists.
            // Matching by name means repeated calls, as from ExportData, do not add them twice,
            // and a null contact ID attribute adds nothing.
            base.SetExportSettings(exportTemplate);
            try
            {
                if (_attrRPContactID != null && !exportTemplate.Attributes.Where(chA => chA.Attribute.Name == _attrRPContactID.Name).Any())
                {
                    ExportTemplate.AddNewExportAttribute(exportTemplate.Attributes, _attrRPContactID, 1);
                }
                // string.Equals here is ordinal and case-sensitive, so a column whose name differs
                // only in case does not count as present.
                if (!exportTemplate.Attributes.Where(chA => string.Equals(chA.Attribute.Name, ChannelExecutionIdName)).Any())
                {
                    // The constant holds the current ChannelExecutionID, so every exported row
                    // carries the execution that produced it.
                    ExportTemplate.AddNewExportAttribute(
                        exportTemplate.Attributes,
                        new AttributeConstant(ChannelExecutionID, ColumnDataType.Integer) { Name = ChannelExecutionIdName },
                        2);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Executes the fufillment as a "wave" within a workflow. Any contacts that were present in earlier waves will be excluded from this wave export.
        /// </summary>
        /// <returns>True if the fulfillment completed, false if it is incomplete and can be resumed</returns>
        protected override bool ExecuteFufillment()
        {
            try
            {
                // Offer and channel are read from the channel execution; a null channel ends the
                // run as incomplete before any step runs.
                var offerTemplate = (OutboundDeliveryOffer)((ActionChannelExecution)ProcessAction).OfferTemplate;
                var channel = (ChannelOutboundDelivery)((ActionChannelExecution)ProcessAction).Channel;
                if (channel == null)
                {
                    return false;
                }
                // Only the base export can set this to true; when the channel needs no export
                // template the method returns false even after all content steps succeed.
                var isComplete = false;

                // Each step runs only when IsTaskRequired returns true for its key and is
                // registered with RegisterTaskComplete once done; between steps a false
                // PerformProgressCheck ends the run with false. The step order is MoveFiles (base
                // export), CrMailMerge, then ExpContent.
                if (IsTaskRequired("MoveFiles"))
                {
                    if (channel.IsExportTemplateRequired)
                    {
						isComplete = base.ExecuteFufillment();
                    }
                    RegisterTaskComplete("MoveFiles");
                
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (channel.IsContentSupported && offerTemplate.OutboundDeliveryContent != null)
                {
                    // Images are uploaded before the mail merge because GenerateContentTag reads
                    // the uploaded URLs while the message template is generated.
                    UploadEmbeddedImageContent();

                    if (IsTaskRequired("CrMailMerge"))
                    {
                        // The channel's tags are set before BuildMailMerge because merged content,
                        // asset placeholders and data columns are all written with them.
                        _startTag = channel.StartTag;
                        _endTag = channel.EndTag;

                        BuildMailMerge();
                        RegisterTaskComplete("CrMailMerge");
                        // BuildMailMerge leaves _rowCount at the value set by ExportData; zero
                        // rows stops the run here as incomplete, so ExpContent never runs with
                        // nothing exported.
                        if (_rowCount == 0)
                        {
                            return false;
                        }
                        if (!PerformProgressCheck())
                        {
                            return false;
                        }
                    }

                    if (IsTaskRequired("ExpContent"))
                    {
                        // _outboundDataExport stays null when BuildMailMerge ran without a
                        // dataflow template or ExportData returned before playing; then nothing is
                        // delivered but the step is still registered as complete.
                        if (_outboundDataExport != null)
                        {
                            ExportContent(_outboundDataExport);
                        }
                        RegisterTaskComplete("ExpContent");
                        if (!PerformProgressCheck())
                        {
                            return false;
                        }
                    }
                }

                // A content-capable channel whose offer has no content only logs the fact; no
                // content files are produced.
                if (channel.IsContentSupported && offerTemplate.OutboundDeliveryContent == null)
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.NoContentGeneratedOfferNotConfiguredWithContent);
                }

                return isComplete;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Executes the test fulfillment.
        /// </summary>
        /// <param name="previewParameters">The preview parameters.</param>
        /// <param name="contactAddresses">The email addresses.</param>
        /// <param name="opsConnection">The connection string to the operational database.</param>
        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string opsConnection)
        {
            try
            {
                // The test path builds _contentHelper itself, bound to the export template and
                // stamped with this execution's ID, and copies the channel's tags, because
                // BuildTestMailMerge and PersistMailMergeContent rely on both.
                var processInstanceTestFulfillment = (IProcessInstanceDataflow)ProcessInstance;
                _contentHelper = new ExportHelper(processInstanceTestFulfillment.QueryGenerator, ExportDetails.Template) { ChannelExecutionID = ChannelExecutionID };
                var testChannel = (ChannelOutboundDelivery)((ActionChannelExecution)ProcessAction).Channel;
                _startTag = testChannel.StartTag;
                _endTag = testChannel.EndTag;
                string mailMergeId;
                BuildTestMailMerge(previewParameters, contactAddresses, out mailMergeId);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Executes the fufillment with operational trigger messages in the form of xml as a param.
        /// </summary>
        /// <param name="triggerMessages">The xml contain dynamic content name, attribute and its value along with the ContactID for whom the action is to be executed.</param>
        /// <param name="channelExecutionArgs">Channel execution item containing resolution keys</param>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                var channel = (ChannelOutboundDelivery)((ActionChannelExecution)ProcessAction).Channel;
                // The base operational export runs only when the channel needs an export template;
                // the content branch below runs independently of it.
                if (channel.IsExportTemplateRequired)
                {
					base.ExecuteFufillment_OperationalActivity(triggerMessages, channelExecutionArgs);
                }
                if (channel.IsContentSupported)
                {
                    var offerTemplate = (OutboundDeliveryOffer)((ActionChannelExecution)ProcessAction).OfferTemplate;
                    var processInstanceTestFulfillment = (IProcessInstanceDataflow)ProcessInstance;

                    // Stored templates for this execution's key are loaded, or generated and
                    // stored when none exist. Building the options also rewrites Custom_
                    // formatting calls in those templates into bare placeholders and keeps the
                    // calls as formatting functions.
                    var personalizeContentTemplates = GetPersonalizeContentTemplates(ExpectedEmailKeyName);
                    var configOptions = (MailMergeParameters)GetPersonalizeContentConfigurationOptions(personalizeContentTemplates);

                    // The data source starts empty and is filled only from trigger messages, one
                    // row per send address.
                    configOptions.DataSource = new List<DataSourceRow>();
                    _contentHelper = new ExportHelper(processInstanceTestFulfillment.QueryGenerator, ExportDetails.Template) { ChannelExecutionID = ChannelExecutionID };

                    _startTag = channel.StartTag;
                    _endTag = channel.EndTag;

                    // The address column is named after the instance contact key's database column
                    // when a key is configured, otherwise the fixed name "SendAddress".
                    var addrKeyName = "SendAddress";
                    if (InstanceContactKey != null)
                    {
                        addrKeyName = InstanceContactKey.DatabaseColumnName;
                    }

                    // Only triggers addressed to this listener's channel execution ID add rows;
                    // every send address of a trigger becomes its own row sharing that trigger's
                    // preview parameters.
                    foreach (var trigger in triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
                    {
                        foreach (var contactAddress in trigger.SendAddresses)
                        {
                            var dataSourceRow = new List<ContentData> { new ContentData(addrKeyName, ColumnDataType.String, contactAddress, true, new List<string>(), _startTag, _endTag) };
                            foreach (var contactAttribute in trigger.PreviewParameters)
                            {
                                if (contactAttribute?.Attribute != null)
                                {
                                    string contactFieldName = ExportHelper.ReformatAttributeName(contactAttribute.Attribute);

                                    // An attribute whose reformatted name equals the address
                                    // column is skipped, so the row keeps one address value under
                                    // that name.
                                    if (contactFieldName == addrKeyName)
                                    {
                                        continue;
                                    }

                                    object previewValue = contactAttribute.PreviewValue;
                                    // Parameter attributes have their preview value passed as text
                                    // through EvaluateParameterFunction, so the row holds the
                                    // evaluated result rather than the raw parameter.
                                    if (contactAttribute.Attribute is AttributeParameter parameter)
                                    {
                                        previewValue = parameter.EvaluateParameterFunction(previewValue.ToString(), false);
                                    }

                                    var evalValue = new ContentData(contactFieldName, contactAttribute.DataType, previewValue, _startTag, _endTag);
                                    // Default formatting depends on both the runtime type of the
                                    // preview value and the declared data type: DateTime values of
                                    // date types use the offer's system date format, time values
                                    // "HH:mm:ss", and doubles of double or money type "#.00", e.g.
                                    // 3.5 becomes "3.50". Any other combination keeps
                                    // ContentData's own formatting.
                                    if (contactAttribute.PreviewValue is DateTime && (contactAttribute.DataType == ColumnDataType.DateTime || contactAttribute.DataType == ColumnDataType.Date))
                                    {
                                        evalValue.SetDefaultFormatting(offerTemplate.SystemDateFormat);
                                    }
                                    else if (contactAttribute.PreviewValue is DateTime && contactAttribute.DataType == ColumnDataType.Time)
                                    {
                                        evalValue.SetDefaultFormatting("HH:mm:ss");
                                    }
                                    else if (contactAttribute.PreviewValue is double && (contactAttribute.DataType == ColumnDataType.Double || contactAttribute.DataType == ColumnDataType.Money))
                                    {
                                        evalValue.SetDefaultFormatting("#.00");
                                    }

                                    dataSourceRow.Add(evalValue);
                                }
                            }

                            configOptions.DataSource.Add(new DataSourceRow(dataSourceRow));
                        }
                    }

                    // Rows are merged and written through _contentHelper, ExportEnd closes the
                    // output, and the helper's paths are delivered. ExportContent returns true
                    // when it finishes and throws otherwise, so the logged failure message follows
                    // only a false result.
                    PersistMailMergeContent(configOptions);
                    _contentHelper.ExportEnd();
                    if (!ExportContent(_contentHelper))
                    {
                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.ExportingOutboundDeliveryServiceContentFailed);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

		/// <summary>
		/// Prepares what later operational triggers need: embedded images are uploaded and
		/// templates for this execution's key are loaded or generated and stored, with the returned
		/// list discarded.
		/// </summary>
		protected override void StageOperationalActivity_CreateAssets()
		{
			try
			{
				UploadEmbeddedImageContent();
				GetPersonalizeContentTemplates(ExpectedEmailKeyName);
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex);
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Called when content tag generation is requested.
		/// </summary>
		/// <param name="embeddedObject">The embedded content object (or attribute).</param>
		/// <param name="isHtml">Whether the request is for HTML content.</param>
		/// <param name="isTestFulfillment">Whether the request is a test fulfillment.</param>
		/// <param name="contentFormat">The content format requested.</param>
		/// <returns>The generated content tag.</returns>
		[Localizable(false)]
        public override string GenerateContentTag(ISerializor embeddedObject, bool isHtml, bool isTestFulfillment, IContentFormat contentFormat)
        {
            // The offer supplies the system date format used by most branches. The checks run in a
            // fixed order and each one returns: attributes, personalized links, images, dynamic
            // tables, dynamic content, one content-insert type, and finally the base
            // implementation.
            OutboundDeliveryOffer offerTemplate = (OutboundDeliveryOffer)((ActionChannelExecution)ProcessAction).OfferTemplate;
            if (embeddedObject == null)
            {
                return string.Empty;
            }

            var attribute = embeddedObject as IAttribute;
            if (attribute != null)
            {
                var attributeMetaItem = attribute as AttributeMetaItem;
                // A meta item whose parameter uses a system variable renders the parameter's
                // default value as literal text instead of a field placeholder.
                if (attributeMetaItem != null && attributeMetaItem.ParameterValue != null && attributeMetaItem.ParameterValue.UseSystemVariable)
                {
                    return attributeMetaItem.ParameterValue.DefaultValue.ToString();
                }

                // Inside a custom table row, tags address a column of the current loop row.
                // Doubled braces in the format strings come out single, e.g. row variable
                // "OrdersRS", attribute "Price" and currency format "C2" give
                // {{xml_attribute(OrdersRS,'Price','currency','C2')}}.
                if (_isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(_customTableRowSetVar))
                {
                    string attribName = ReformatAttributeName(attribute);

                    var decimalFormat = contentFormat as DecimalAttributeFormat;
                    if (decimalFormat != null)
                    {
                        if (decimalFormat.DecimalDisplay == DecimalStyle.Currency)
                        {
                            return string.Format(
                                "{{{{xml_attribute({0},'{1}','currency','{2}')}}}}",
                                _customTableRowSetVar,
                                attribName,
                                decimalFormat.GetSystemFormat(offerTemplate.SystemDateFormat));
                        }
                        else
                        {
                            // Non-currency decimals pass an empty format, the number of decimal
                            // places and the current culture name, e.g. 2 places under "en-GB"
                            // give {{xml_attribute(OrdersRS,'Price','currency','',2,'en-GB')}}.
                            return string.Format(
								"{{{{xml_attribute({0},'{1}','currency','',{2},'{3}')}}}}",
                                _customTableRowSetVar,
                                attribName,
                                decimalFormat.NumberOfDecimalPlaces,
                                CultureInfo.CurrentCulture.Name);
                        }
                    }

                    // Any other attribute format contributes its system format with an empty type;
                    // without any format object the data type picks the type and format below, and
                    // remaining types get the bare two-argument call.
                    var genericFormat = contentFormat as IAttributeContentFormat;
                    if (genericFormat != null)
                    {
                        return string.Format(
                            "{{{{xml_attribute({0},'{1}','','{2}')}}}}",
                            _customTableRowSetVar,
                            attribName,
                            genericFormat.GetSystemFormat(offerTemplate.SystemDateFormat));
                    }

                    if (attribute.DataType == ColumnDataType.Date || attribute.DataType == ColumnDataType.DateTime)
                    {
                        return string.Format("{{{{xml_attribute({0},'{1}','date','{2}')}}}}", _customTableRowSetVar, attribName, offerTemplate.SystemDateFormat);
                    }
                    else if (attribute.DataType == ColumnDataType.Time)
                    {
                        return string.Format("{{{{xml_attribute({0},'{1}','time','HH:mm:ss')}}}}", _customTableRowSetVar, attribName);
                    }
                    else if (attribute.DataType == ColumnDataType.Double || attribute.DataType == ColumnDataType.Money)
                    {
                        return string.Format("{{{{xml_attribute({0},'{1}','currency','#.00')}}}}", _customTableRowSetVar, attribName);
                    }

                    return $"{{{{xml_attribute({_customTableRowSetVar}, '{attribName}')}}}}";
                }

                // Outside table rows the attribute becomes a <%%name%%> placeholder, wrapped in a
                // Custom_ function when a format applies. ReTaggedAllFormatting later finds these
                // calls in the stored template, keeps them as formatting functions and reduces
                // each to its first parameter. E.g. a currency format "C2" gives
                // Custom_FormatCurrency(<%%Price%%>,C2).
                string qualifiedName = QualifyFieldName(this.ReformatAttributeName(attribute));
                var decimalFormat2 = contentFormat as DecimalAttributeFormat;
                if (decimalFormat2 != null)
                {
                    if (decimalFormat2.DecimalDisplay == DecimalStyle.Currency)
                    {
                        return $"Custom_FormatCurrency({qualifiedName},{decimalFormat2.GetSystemFormat(offerTemplate.SystemDateFormat)})";
                    }
                    else
                    {
                        // Non-currency decimals use Custom_FormatCurrency2 with culture then
                        // decimal places, e.g. Custom_FormatCurrency2(<%%Price%%>,en-GB,2).
                        // FindAllFormatting tells this apart from Custom_FormatCurrency because it
                        // requires "(" right after the name.
                        return $"Custom_FormatCurrency2({qualifiedName},{CultureInfo.CurrentCulture.Name},{decimalFormat2.NumberOfDecimalPlaces})";
                    }
                }

                var genericFormat2 = contentFormat as IAttributeContentFormat;
                if (genericFormat2 != null)
                {
                    string format = genericFormat2.GetSystemFormat(offerTemplate.SystemDateFormat);
                    // Commas inside the format are written as %2C so the only comma in the call
                    // separates field and format, e.g. "dd MMM, yyyy" gives
                    // Custom_FormatDateTime(<%%Dob%%>,dd MMM%2C yyyy). A null or empty format
                    // returns the bare placeholder.
                    string systemFormat = format?.Replace(",", "%2C");
                    if (!string.IsNullOrEmpty(systemFormat))
                    {
                        systemFormat = systemFormat.Insert(0, ",");
                        return $"Custom_FormatDateTime({qualifiedName}{systemFormat})";
                    }

                    return qualifiedName;
                }

                // Without a format object, dates use the offer's system date format, times
                // "HH:mm:ss" and doubles or money "#0.00"; other types return the plain
                // placeholder.
                if (attribute.DataType == ColumnDataType.Date || attribute.DataType == ColumnDataType.DateTime)
                {
                    return $"Custom_FormatDateTime({qualifiedName},{offerTemplate.SystemDateFormat})";
                }
                else if (attribute.DataType == ColumnDataType.Time)
                {
                    return $"Custom_FormatTime({qualifiedName},HH:mm:ss)";
                }
                else if (attribute.DataType == ColumnDataType.Double || attribute.DataType == ColumnDataType.Money)
                {
                    return $"Custom_FormatDecimalOrMoney({qualifiedName},#0.00)";
                }
                return qualifiedName;
            }
            // Personalized links render themselves as text or HTML and pass the result through
            // GetChannelContent with this instance, so fields referenced inside the link get this
            // channel's tagging.
            var personalizedLink = embeddedObject as PersonalizedLink;
            if (personalizedLink != null)
            {
                // Output content that can be understood in this workflow.
                if (!isHtml)
                {
                    return personalizedLink.GenerateText(false).GetChannelContent(this, false, isTestFulfillment);
                }
                else
                {
                    return personalizedLink.GenerateHTML(false).GetChannelContent(this, false, isTestFulfillment);
                }
            }

            var image = embeddedObject as IImageContent;
            // Besides IImageContent, this branch covers external files whose subtype is "Image",
            // compared case-insensitively, and web dynamic content activated for outbound
            // realtime.
            if (image != null || (embeddedObject as ExternalFileObject)?.SubTypeName?.Equals("Image", StringComparison.InvariantCultureIgnoreCase) == true || (embeddedObject as IWebDynamicContent)?.IsOutboundRealtimeActivated == true)
            {
                var externalFile = embeddedObject as ExternalFileObject;
                string imageUrlFromEmbeddedImage;
                // URL priority: an external file's own URL, then the realtime dynamic image URL,
                // then the URL recorded by UploadEmbeddedImageContent. When all of these are empty
                // the result is "cid:" followed by the object's ID.
                if (externalFile != null && !string.IsNullOrEmpty(externalFile.FileURL))
                {
                    imageUrlFromEmbeddedImage = externalFile.FileURL;
                }
                else
                {
                    var realtimeDynamicContent = embeddedObject as IWebDynamicContent;
                    if (realtimeDynamicContent != null)
                    {
                        imageUrlFromEmbeddedImage = GetRealtimeDynamicImageURL(realtimeDynamicContent, contentFormat);
                    }
                    else
                    {
                        imageUrlFromEmbeddedImage = GetEmbeddedImageContentUrl(embeddedObject.ID);
                    }
                }
                if (string.IsNullOrEmpty(imageUrlFromEmbeddedImage))
                {
                    imageUrlFromEmbeddedImage = ("cid:" + embeddedObject.ID);
                }

                if (isHtml)
                {
                    // The format comes from the content's embedded image whose file ID equals this
                    // object's ID, falling back to the passed format. With RenderURLOnly the URL
                    // is returned in double quotes instead of an img element.
                    var embeddedImage = offerTemplate.OutboundDeliveryContent.GetEmbeddedImageContent().Where(img => img.ImageFile != null && img.ImageFile.ID == embeddedObject.ID).ToArray();

                    var imageFormat = embeddedImage.Any() ? embeddedImage.First().ImageFormat : contentFormat as ImageContentFormat;
                    if (imageFormat != null && imageFormat.RenderURLOnly)
                    {
                        // This will override this content with the raw URL.
                        return "\"" + imageUrlFromEmbeddedImage + "\"";
                    }

                    // Image requested in HTML, return as HTML
                    XElement imageElement = new XElement("img");
                    imageElement.SetAttributeValue("src", imageUrlFromEmbeddedImage);

                    if (imageFormat != null)
                    {
                        if (!string.IsNullOrWhiteSpace(imageFormat.HTML_ID))
                        {
                            imageElement.SetAttributeValue("id", imageFormat.HTML_ID);
                        }
                        if (!string.IsNullOrWhiteSpace(imageFormat.HTML_Class))
                        {
                            imageElement.SetAttributeValue("class", imageFormat.HTML_Class);
                        }
                        // Alt text falls back to the object's name when the format has none; width
                        // and height are written only for external files in override size mode.
                        imageElement.SetAttributeValue(
                            "alt", !string.IsNullOrWhiteSpace(imageFormat.AltText) ? imageFormat.AltText : embeddedObject.Name);

                        if (imageFormat.ImageSizeMode == ImageSizeOptions.Override && embeddedObject is ExternalFileObject)
                        {
                            imageElement.SetAttributeValue("width", imageFormat.Width);
                            imageElement.SetAttributeValue("height", imageFormat.Height);
                        }

                        // Style rules go through AddIfNotExists on the format's own CSS. A null or
                        // non-positive border adds border-width 0px; a border of 2 adds
                        // border-style solid and border-width 2px. Float is the alignment name in
                        // lower case.
                        CSSStyleHelper styleHelper = new CSSStyleHelper(imageFormat.CSSStyle);
                        int imageBorder = 0;
                        if (imageFormat.Border.HasValue)
                        {
                            imageBorder = imageFormat.Border.GetValueOrDefault(0);
                        }
                        if (imageBorder <= 0)
                        {
                            styleHelper.AddIfNotExists("border-width", "0px");
                        }
                        else
                        {
                            styleHelper.AddIfNotExists("border-style", "solid");
                            styleHelper.AddIfNotExists("border-width", $"{imageBorder}px");
                        }
                        styleHelper.AddIfNotExists("float", imageFormat.Alignment.ToString().ToLower());

                        string styleString = styleHelper.GetCSSString();
                        if (!string.IsNullOrWhiteSpace(styleString))
                        {
                            imageElement.SetAttributeValue("style", styleString);
                        }
                    }

                    // DisableFormatting writes the element on one line with no indentation.
                    return imageElement.ToString(SaveOptions.DisableFormatting);
                }

                // Not HTML, just output the bare URL.
                return imageUrlFromEmbeddedImage;
            }

            // The whole table is wrapped between TableAssetBeginTag and AssetEndTag so
            // ParseAssetContents can later lift it into its own column.
            var tableContent = embeddedObject as DynamicTableContent;
            if (tableContent != null)
            {
                var sb = new StringBuilder(128);

                sb.AppendLine(TableAssetBeginTag);
                if (isHtml)
                {
                    tableContent.GetHTMLTableDefinition(sb);
                }

                // Custom header text is rendered for this channel; HTML mode wraps it with
                // GetHeaderString, text mode appends it on its own line only when not empty. The
                // footer below follows the same rules.
                if (tableContent.DisplayMode == RepeaterDisplayMode.CustomHTML || tableContent.DisplayMode == RepeaterDisplayMode.CustomText)
                {
                    var channelExec = _channelExecutionObject ?? GetChannelExecutionObject();
                    if (tableContent.IsCustomHeaderRequired)
                    {
                        var textHeader = GetTextContentForChannel(
                            ((ActionChannelExecution)ProcessAction).Channel,
                            tableContent.GetCurrentCustomHeader(),
                            isTestFulfillment,
                            channelExec);

                        if (tableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            sb.Append(tableContent.GetHeaderString(textHeader));
                        }
                        else if (tableContent.DisplayMode == RepeaterDisplayMode.CustomText)
                        {
                            if (!string.IsNullOrEmpty(textHeader))
                            {
                                sb.AppendLine(textHeader);
                            }
                        }
                    }
                }

                if (isHtml)
                {
                    // Test output renders example rows: default tables fill each row's format
                    // string with the tag of its attribute, generated recursively as HTML test
                    // content, while custom rows render the row template once with test data.
                    if (isTestFulfillment)
                    {
                        if (tableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            foreach (DynamicTableContent.TableRowFormatString example in tableContent.GetHTMLTableContentFormatStrings())
                            {
                                sb.AppendLine(
                                    example.Attribute == null
                                    ? example.Text
                                    : string.Format(
                                        example.Text,
                                        GenerateContentTag(example.Attribute, true, true, null)));
                            }
                        }
                        else
                        {
                            var textContent = tableContent.GetCurrentContent();
                            if (textContent != null)
                            {
                                var channelExec = _channelExecutionObject ?? GetChannelExecutionObject();

                                var text = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, textContent, true, channelExec);

                                if (tableContent.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    sb.Append(tableContent.GetCustomRowOpeningString());
                                }

                                sb.Append(tableContent.GetCustomRowString(text));

                                if (tableContent.DisplayMode != RepeaterDisplayMode.CustomText)
                                {
                                    sb.Append(tableContent.GetCustomRowClosingString());
                                }
                            }
                        }
                    }
                    else
                    {
                        // Live output loops over the table's rows with a Liquid for tag whose
                        // variable is the table's XML name plus "RS", e.g. "Orders" gives {% for
                        // OrdersRS in Orders %} closed by {% endfor %}.
                        string rowSetVar = tableContent.AttributeXMLName + "RS";
                        sb.AppendLine($"{{% for {rowSetVar} in {tableContent.AttributeXMLName} %}}");

                        if (tableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            foreach (
                                DynamicTableContent.TableRowFormatString example in
                                    tableContent.GetHTMLTableContentFormatStrings())
                            {
                                if (example.Attribute == null)
                                {
                                    sb.AppendLine(example.Text);
                                }
                                else
                                {
                                    var attribName = ReformatAttributeName(example.Attribute);

                                    string xmlTag;
                                    // Each default-table cell becomes an xml_attribute call on the
                                    // loop variable with a format chosen by data type: dates the
                                    // system date format, times "HH:mm:ss", doubles and money
                                    // "#.00", and an empty format for the rest.
                                    if (example.Attribute.DataType == ColumnDataType.Date
                                        || example.Attribute.DataType == ColumnDataType.DateTime)
                                    {
                                        xmlTag = $"{{{{xml_attribute({rowSetVar}, '{attribName}', '{offerTemplate.SystemDateFormat}')}}}}";
                                    }
                                    else if (example.Attribute.DataType == ColumnDataType.Time)
                                    {
                                        xmlTag = $"{{{{xml_attribute({rowSetVar}, '{attribName}', 'HH:mm:ss')}}}}";
                                    }
                                    else if (example.Attribute.DataType == ColumnDataType.Double
                                             || example.Attribute.DataType == ColumnDataType.Money)
                                    {
                                        xmlTag = $"{{{{xml_attribute({rowSetVar}, '{attribName}', '#.00')}}}}";
                                    }
                                    else
                                    {
                                        xmlTag = $"{{{{xml_attribute({rowSetVar}, '{attribName}', '')}}}}";
                                    }

                                    sb.AppendFormat(example.Text, xmlTag).AppendLine();
                                }
                            }
                        }
                        else
                        {
                            var textContent = tableContent.GetCurrentContent();
                            if (textContent != null)
                            {
                                var channelExec = _channelExecutionObject ?? GetChannelExecutionObject();

                                if (tableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    sb.AppendLine(tableContent.GetCustomRowOpeningString());
                                }

                                // Custom row content is rendered with table tagging switched on,
                                // so attributes and dynamic content inside the row address the
                                // loop variable. The previous values are saved and restored in
                                // both the success and exception paths, which keeps an enclosing
                                // table's settings intact after a nested one.
                                var wasPrevCustomRowTaggingEnabled = _isCustomTableTaggingEnabled;
                                var prevCustomRowSetVar = _customTableRowSetVar;

                                string text;
                                try
                                {
                                    _isCustomTableTaggingEnabled = true;
                                    _customTableRowSetVar = rowSetVar;

                                    text = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, textContent, false, channelExec);

                                    _isCustomTableTaggingEnabled = wasPrevCustomRowTaggingEnabled;
                                    _customTableRowSetVar = prevCustomRowSetVar;
                                }
                                catch (Exception ex)
                                {
                                    _isCustomTableTaggingEnabled = wasPrevCustomRowTaggingEnabled;
                                    _customTableRowSetVar = prevCustomRowSetVar;

                                    LoggerHelper.HandleException(ex);
                                    throw;
                                }

                                sb.AppendLine(tableContent.GetCustomRowString(text));

                                if (tableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                                {
                                    sb.AppendLine(tableContent.GetCustomRowClosingString());
                                }
                            }
                        }

                        sb.AppendLine("{% endfor %}");
                    }
                }
                else
                {
                    // Content is being output as TEXT content.
                    DoGetTextTableDefinition(tableContent, sb);

                    // Text-mode test output for default tables is a single line of column names,
                    // each padded to its text width and separated by two tabs.
                    if (isTestFulfillment)
                    {
                        if (tableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // This is at the default repeater setting, output as a column-based table.
                            var line = new StringBuilder(128);
                            foreach (DynamicTableColumn column in tableContent.Columns)
                            {
                                string attributeOnCol = ReformatAttributeName(column.Attribute).PadRight(column.TextColumnLength);
                                line.Append(attributeOnCol);

                                if (column != tableContent.Columns.Last())
                                {
                                    line.Append("\t\t");
                                }
                            }

                            sb.AppendLine(line.ToString());
                        }
                        else
                        {
                            // This is "each row on new line".
                            var textContent = tableContent.GetCurrentContent();
                            if (textContent != null)
                            {
                                var channelExec = _channelExecutionObject ?? GetChannelExecutionObject();

                                var text = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, textContent, true, channelExec);

                                sb.AppendLine(tableContent.GetCustomRowString(text));
                            }
                        }
                    }
                    else
                    {
                        string rowSetVar = tableContent.AttributeXMLName + "RS";
                        sb.AppendLine($"{{% for {rowSetVar} in {tableContent.AttributeXMLName} %}}");

                        if (tableContent.DisplayMode == RepeaterDisplayMode.DefaultTable)
                        {
                            // This is at the default repeater setting, output as a column-based table.
                            var line = new StringBuilder(128);
                            foreach (DynamicTableColumn column in tableContent.Columns)
                            {
                                string attributeOnCol = ReformatAttributeName(column.Attribute);

                                // Live text rows call xml_to_line_text with the column's text
                                // width first, e.g. width 12 gives {{xml_to_line_text(12,
                                // OrdersRS, 'Name')}}, separated by two tabs.
                                string xmlTag = $"{{{{xml_to_line_text({column.TextColumnLength}, {rowSetVar}, '{attributeOnCol}')}}}}";

                                line.Append(xmlTag);

                                if (column != tableContent.Columns.Last())
                                {
                                    line.Append("\t\t");
                                }
                            }

                            sb.AppendLine(line.ToString());
                        }
                        else
                        {
                            // This is "each row on new line".
                            var textContent = tableContent.GetCurrentContent();
                            if (textContent != null)
                            {
                                var channelExec = _channelExecutionObject ?? GetChannelExecutionObject();

                                var wasPrevCustomRowTaggingEnabled = _isCustomTableTaggingEnabled;
                                var prevCustomRowSetVar = _customTableRowSetVar;

                                string text;
                                try
                                {
                                    _isCustomTableTaggingEnabled = true;
                                    _customTableRowSetVar = rowSetVar;

                                    text = GetTextContentForChannel(((ActionChannelExecution)ProcessAction).Channel, textContent, false, channelExec);

                                    _isCustomTableTaggingEnabled = wasPrevCustomRowTaggingEnabled;
                                    _customTableRowSetVar = prevCustomRowSetVar;
                                }
                                catch (Exception ex)
                                {
                                    _isCustomTableTaggingEnabled = wasPrevCustomRowTaggingEnabled;
                                    _customTableRowSetVar = prevCustomRowSetVar;

                                    LoggerHelper.HandleException(ex);
                                    throw;
                                }

                                sb.AppendLine(text);
                            }
                        }

                        sb.AppendLine("{% endfor %}");
                    }
                }

                // The custom footer is rendered like the header: wrapped by GetFooterString in
                // HTML mode, or appended on its own line in text mode when not empty.
                if (tableContent.DisplayMode == RepeaterDisplayMode.CustomHTML || tableContent.DisplayMode == RepeaterDisplayMode.CustomText)
                {
                    var channelExec = _channelExecutionObject ?? GetChannelExecutionObject();
                    if (tableContent.IsCustomFooterRequired)
                    {
                        var textFooter = GetTextContentForChannel(
                            ((ActionChannelExecution)ProcessAction).Channel,
                            tableContent.GetCurrentCustomFooter(),
                            isTestFulfillment,
                            channelExec);

                        if (tableContent.DisplayMode == RepeaterDisplayMode.CustomHTML)
                        {
                            sb.Append(tableContent.GetFooterString(textFooter));
                        }
                        else if (tableContent.DisplayMode == RepeaterDisplayMode.CustomText)
                        {
                            if (!string.IsNullOrEmpty(textFooter))
                            {
                                sb.AppendLine(textFooter);
                            }
                        }
                    }

                }

                sb.Append(AssetEndTag);

                return sb.ToString();
            }

            // Dynamic content becomes a Liquid if/elsif/else chain wrapped in DynamicAssetBeginTag
            // and AssetEndTag; items marked default are skipped in the loop and handled after it.
            var dynamicContent = embeddedObject as DynamicContent;
            if (dynamicContent != null)
            {
                var conditionalStringBuilder = new StringBuilder(128);
                var isFirst = true;
                conditionalStringBuilder.AppendLine(DynamicAssetBeginTag);
                foreach (DynamicContentItem contentItem in dynamicContent.ContentList)
                {
                    if (contentItem.IsDefault)
                    {
                        continue;
                    }

                    // The first condition written opens with "{% if ", every later one with "{%
                    // elsif ".
                    var ifTag = isFirst ? "{% if " : "{% elsif ";

                    // Value-based items compare one switch field with each value; filter-based
                    // content, and items with neither values nor bands, test the item's attribute
                    // flag instead.
                    if (!dynamicContent.IsFilterBasedDynamicContent
                        && (contentItem.AttributeValues.Count > 0 || contentItem.ModelBands.Count > 0))
                    {
                        string expression = string.Empty;

                        string attributeNameTag = string.Empty;
                        string outputFormat = string.Empty;
                        ColumnDataType attrDataType = ColumnDataType.String;

                        if (dynamicContent.ContentSelectionMode == DynamicContentMode.Attribute)
                        {
                            attributeNameTag = ReformatAttributeName(dynamicContent.AttributeSwitch);
                            attrDataType = dynamicContent.AttributeSwitch.DataType;

                            var format = GetContentFormat(dynamicContent.AttributeSwitch, offerTemplate) as IAttributeContentFormat;
                            if (format != null)
                            {
                                outputFormat = format.GetSystemFormat(offerTemplate.SystemDateFormat);
                            }
                        }
                        else if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                        {
                            attributeNameTag = ReformatAttributeName(new AttributeModelProject { Name = dynamicContent.ModelSwitch.Name });
                            attrDataType = ColumnDataType.String;
                        }
                        else if (dynamicContent.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
                        {
                            // Dataflow-template mode compares against the fixed export alias
                            // "OutputName" configured on the channel activity.
                            attributeNameTag = "OutputName"; // Export alias configured on Channel Activity
                        }

                        // Inside a table row the comparison reads the loop variable's column
                        // through xml_attribute; otherwise the bare field name is compared.
                        string xmlAttributeAsString = $"xml_attribute({_customTableRowSetVar}, '{attributeNameTag}')";

                        string xmlAttributeAsStringEval = _isCustomTableTaggingEnabled
                            && !string.IsNullOrWhiteSpace(_customTableRowSetVar)
                            ? xmlAttributeAsString
                            : attributeNameTag;

                        var strExpr = string.Empty;
                        if (dynamicContent.ContentSelectionMode == DynamicContentMode.ModelProject)
                        {
                            // One item's comparisons are joined with " or ". Each comparison is
                            // appended only when the next one is built, and the last is closed
                            // with " %}" after the loop, e.g. values 'a' and 'b' for field Tier
                            // give "{% if Tier == 'a'" on one line then " or Tier == 'b' %}".
                            foreach (IAttributeBand attributeBand in contentItem.ModelBands)
                            {
                                if (!string.IsNullOrEmpty(strExpr))
                                {
                                    conditionalStringBuilder.AppendLine(strExpr);
                                }

                                string modelProjectValue = string.Empty;
                                if (attributeBand != null)
                                {
                                    if (attributeBand.Name != null)
                                    {
                                        modelProjectValue = attributeBand.Name;
                                    }
                                }

                                strExpr = string.Format(
                                                "{1}{2} == {0}{3}{0}", "'",
                                                ifTag, xmlAttributeAsStringEval,
                                                TrimOrEscapeDynamicContentValue(modelProjectValue));

                                ifTag = " or ";
                            }
                        }
                        else
                        {
                            foreach (AttributeConstant attributeValue in contentItem.AttributeValues)
                            {
                                if (!string.IsNullOrEmpty(strExpr))
                                {
                                    conditionalStringBuilder.AppendLine(strExpr);
                                }

                                string attributeValString = string.Empty;
                                // Values are written the way the field is rendered: dates with the
                                // attribute's output format or the system date format, decimals
                                // with the output format or "#.0000" (12.5 gives "12.5000"),
                                // anything else with ToString. A null value, or a non-DateTime
                                // value for a date type, leaves an empty string.
                                switch (attrDataType)
                                {
                                    case ColumnDataType.Date:
                                    case ColumnDataType.DateTime:
                                    case ColumnDataType.Time:
                                        var attressValue = attributeValue?.Value;
                                        if (attressValue is DateTime)
                                        {
                                            var dateValue = (DateTime)attressValue;
                                            attributeValString =
                                                dateValue.ToString(
                                                    string.IsNullOrWhiteSpace(outputFormat)
                                                        ? offerTemplate.SystemDateFormat
                                                        : outputFormat);
                                        }
                                        break;
                                    case ColumnDataType.Double:
                                    case ColumnDataType.Money:
                                        if (attributeValue?.Value != null)
                                        {
                                            var decimalValue = Convert.ToDecimal(attributeValue.Value);
                                            attributeValString = decimalValue.ToString(string.IsNullOrWhiteSpace(outputFormat) ? "#.0000" : outputFormat);
                                        }
                                        break;
                                    default:
                                        if (attributeValue?.Value != null)
                                        {
                                            attributeValString = attributeValue.Value.ToString();
                                        }
                                        break;
                                }

                                strExpr = string.Format(
                                    "{1}{2} == {0}{3}{0}", "'",
                                    ifTag, xmlAttributeAsStringEval,
                                    TrimOrEscapeDynamicContentValue(attributeValString));

                                ifTag = " or ";
                            }
                        }

                        // Closes the condition; isFirst turning false means later items use elsif
                        // and the chain needs an endif.
                        conditionalStringBuilder.Append($"{strExpr} %}}");
                        isFirst = false;
                    }
                    else
                    {
                        // Flag-based items test the flag column against 'Y', e.g. {% if OfferFlag
                        // == 'Y' %}; when the item has no flag no condition is written for it.
                        var attributeFlag = contentItem.GetAttributeFlag();
                        if (attributeFlag != null)
                        {
                            var xmlAttributeAsString = $"xml_attribute({_customTableRowSetVar}, '{attributeFlag.DatabaseColumnName}')";

                            var xmlAttributeAsStringEval = _isCustomTableTaggingEnabled
                                && !string.IsNullOrWhiteSpace(_customTableRowSetVar)
                                ? xmlAttributeAsString
                                : attributeFlag.DatabaseColumnName;

                            conditionalStringBuilder.AppendFormat("{0}{1} == {2}Y{2} %}}", ifTag, xmlAttributeAsStringEval, "'");
                            isFirst = false;
                        }
                    }

                    // Item content is rendered recursively, so nested dynamic content and tables
                    // produce their own marker-wrapped blocks inside this one.
                    conditionalStringBuilder.Append(GenerateContentTag(contentItem.Content, isHtml, isTestFulfillment, null));
                }

                // When no condition was written, the default content is emitted bare without if,
                // else or endif; otherwise it follows an {% else %}.
                if (dynamicContent.DefaultContent != null)
                {
                    if (isFirst)
                    {
                        conditionalStringBuilder.Append(GenerateContentTag(dynamicContent.DefaultContent, isHtml, isTestFulfillment, null));
                    }
                    else
                    {
                        conditionalStringBuilder.Append("{% else %}");
                        conditionalStringBuilder.Append(GenerateContentTag(dynamicContent.DefaultContent, isHtml, isTestFulfillment, null));
                    }
                }

                if (!isFirst)
                {
                    conditionalStringBuilder.Append("{% endif %}");
                }
                conditionalStringBuilder.Append(AssetEndTag);

                return conditionalStringBuilder.ToString();
            }

            var contentInsert = embeddedObject as IContentInsert;
            // Only content inserts whose type name matches the fixed insert type,
            // case-insensitively, are handled here, as an img element whose src is the placeholder
            // of the insert's generated attribute.
            if (contentInsert != null && string.Equals(embeddedObject.TypeName, "HandwritingioInsert", StringComparison.InvariantCultureIgnoreCase) == true)
            {
                contentInsert = embeddedObject as IContentInsert;
                if (contentInsert != null)
                {
                    var attributeName = QualifyFieldName(ExportHelper.ReformatAttributeName(contentInsert.GenerateAttributeName()));
                    return $"<img src=\"{attributeName}\" />";
                }
            }

            // Everything not matched above, including content inserts of other types, goes to the
            // base implementation.
            return base.GenerateContentTag(embeddedObject, isHtml, isTestFulfillment, contentFormat);
        }

        /// <summary>
        /// Rebuilds a link with query parameters for its URL attributes. Keys already in Address's
        /// query, compared case-insensitively, are not added again; only their values are appended.
        /// The separator is "?" only when the address had no query and nothing was added yet. E.g.
        /// no query plus attributes id (field CustId) and src (constant "mail") gives the original
        /// address, "?id=", the CustId placeholder, then "&amp;src=mail".
        /// </summary>
        protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
        {
            try
            {
                // The Uri constructor throws for a relative or malformed Address; the exception is
                // logged and rethrown.
                var url = new Uri(link.Address);

                List<string> paramNames = new List<string>();
                if (!string.IsNullOrEmpty(url.Query))
                {
                    var coll = HttpUtility.ParseQueryString(url.Query);
                    paramNames = coll.AllKeys.ToList();
                }

                bool first = paramNames.Count == 0;

                List<string> outputs = new List<string>();
                // Output starts from OriginalAddress while keys are read from Address; a null
                // original address starts from an empty string.
                outputs.Add(link.OriginalAddress ?? "");
                foreach (var urlAttribute in urlAttributes)
                {
                    if (!paramNames.Where(qk => qk != null && string.Equals(qk,urlAttribute.ParameterName, StringComparison.InvariantCultureIgnoreCase)).Any())
                    {
                        outputs.Add(first ? "?" + urlAttribute.ParameterName + "=" : "&" + urlAttribute.ParameterName + "=");
                    }

                    var attConstant = urlAttribute.Attribute as AttributeConstant;
                    // Plain constants are written literally; parameters and every other attribute
                    // become placeholders filled per row.
                    if (attConstant != null && !(attConstant is AttributeParameter))
                    {
                        outputs.Add(attConstant.Value.ToString());
                    }
                    else
                    {
                        string qualifiedName = QualifyFieldName(this.ReformatAttributeName(urlAttribute.Attribute));
                        outputs.Add(qualifiedName);
                    }

                    first = false;
                }

                var sb = new StringBuilder(128);
                foreach (var s in outputs)
                {
                    sb.Append(s);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #region Overriden Methods
        /// <summary>
        /// For temp-table extracts, file generation is turned off and the rows are kept in a
        /// persisted table. The table name is "NORTALIA_Export_&lt;execution&gt;_&lt;guid&gt;", or
        /// "NORTALIA_" plus the translated mask when a file name mask is set. Either name is cut to the
        /// database's maximum object name length.
        /// </summary>
        protected override void ApplyDataExportSettings(DataExport dataExport)
        {
            try
            {
                // Only a channel extracting to a database table is changed; any other channel
                // keeps its file settings.
                var channel = ((ActionChannelExecution)ProcessAction)?.Channel as ChannelOutboundDelivery;
                if (channel != null && channel.TargetFileConfiguration != null
                    && channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.DatabaseTable)
                {
                    dataExport.DisableFileGeneration = true;
                    dataExport.IsPersistTempTableEnabled = true;
                    dataExport.PersistedTempTableName =
                        $"NORTALIA_Export_{ChannelExecutionID}_{Guid.NewGuid().ToString().Replace("-", "")}";

                    if (channel.TargetFileConfiguration.IsFileNameMaskRequired)
                    {
                        TextBuilder nameMask = channel.TargetFileConfiguration.FileNameTextBuilder;

                        if (nameMask != null)
                        {
                            string fileName = TranslateMask(nameMask);
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                dataExport.PersistedTempTableName = QueryGeneratorHelper.RemoveIllegalCharacters($"NORTALIA_{fileName}");
                            }
                        }
                    }

                    // The export attribute on the resolution key column is renamed to its exported
                    // attribute name, so the persisted table's key column uses that name.
                    if (dataExport.Template.Resolution?.ResolutionKey != null && dataExport.Template.Attributes.Any())
                    {
                        var resolutionAttribute = dataExport.Template.Attributes.FirstOrDefault(
                            rec =>
                            {
                                var column = rec.Attribute as AttributeColumn;
                                return column != null && column.Column.ColumnName == dataExport.Template.Resolution.ResolutionKey.ColumnName;
                            });
                        if (resolutionAttribute != null)
                        {
                            resolutionAttribute.Attribute.Name = resolutionAttribute.ExportedAttributeName;
                        }
                    }

                    // Names longer than the database limit are cut from the end; e.g. with a
                    // 30-character limit and execution 345, the default name keeps only the first
                    // 10 of the 32 GUID digits after the 16-character prefix.
                    if (dataExport.PersistedTempTableName.Length > ProcessInstance.QueryGenerator.MaximumObjectNameLength)
                    {
                        dataExport.PersistedTempTableName = dataExport.PersistedTempTableName.Substring(
                            0,
                            ProcessInstance.QueryGenerator.MaximumObjectNameLength);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #endregion

        #region Embbeded Image Upload

        /// <summary>
        /// Uploads every embedded image of the offer's content to the channel's external folder
        /// through its content-management connector and records each file's URL by image ID. A
        /// missing action, instance, channel, content, image list or folder ends it after logging;
        /// a missing connector collection or connector throws.
        /// </summary>
        private void UploadEmbeddedImageContent()
        {
            IContentManagementConnector contentManagementConnector = null;
            try
            {
                var fileName = string.Empty;
                var instance = ProcessInstance;

                var channelExecution = ProcessAction as ActionChannelExecution;

                if (channelExecution == null || instance == null)
                {
                    return;
                }

                var channel = channelExecution.Channel as ChannelOutboundDelivery;

                if (channel == null)
                {
                    return;
                }

                // The first log entry marks the start even for channels that then stop at one of
                // the checks below.
                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CurrentChannelIsInitializingToUploadImages);

                var offerTemplate = channelExecution.OfferTemplate as OutboundDeliveryOffer;

                if (offerTemplate?.OutboundDeliveryContent == null)
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.OnlyHTMLBasedContentIsSupportedToUploadEmbeddedImages);
                    return;
                }

                List<EmbeddedImageURL> embeddedImages = offerTemplate.OutboundDeliveryContent.GetEmbeddedImageContent();
                if (embeddedImages == null || !embeddedImages.Any())
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.ContentDoesNotHaveAnyEmbeddedImages);
                    return;
                }

                if (channel.ExternalFolder == null)
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.ChannelExternalFolderWasNotSetUploadingEmbeddedImagesFailed);
                    return;
                }

                
                var contentManagementConnectors = 
					new StorageDataContext(instance.ConnectionStrings.OperationDatabase)
					.GetObjectCollection(typeof(ContentManagementConnectors)) as ContentManagementConnectors;
                if (contentManagementConnectors == null)
                {
                    throw OutboundDeliveryPelneRexException.NoExternalContentConnectorsHaveBeenConfigured();
                }

                contentManagementConnector = contentManagementConnectors.GetObject(channel.ExternalFolder.ConnectorID);

                if (contentManagementConnector == null)
                {
                    throw OutboundDeliveryPelneRexException.ExternalContentConnectorWithIdNotFound(channel.ExternalFolder.ConnectorID);
                }

                // While uploading, the connector's command requests are answered by
                // Connector_OnCommandRequest; the finally block removes the handler, which works
                // with a new delegate because delegate equality compares target and method.
                contentManagementConnector.OnCommandRequest += new WorkflowCommandHandler(Connector_OnCommandRequest);

                if (_uploadedImageContents == null)
                {
                    _uploadedImageContents = new Dictionary<string, string>();
                }
                // The map is created once and cleared on each run, so it only holds URLs from the
                // latest upload.
                _uploadedImageContents.Clear();

                int counter = 1;

                // The folder is listed once before the loop and each image is matched against that
                // list.
                var folderItem = channel.ExternalFolder.GetFolderItem();
                List<ContentManagementFileItem> allFilesWithinFolder =
                    contentManagementConnector.GetFolderContents(folderItem, true, new List<string>()).OfType<ContentManagementFileItem>().ToList();

                foreach (var embeddedImage in embeddedImages)
                {
                    LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.UploadingEmbeddedImageContent, counter));

                    ImageAssetFormat format;
                    byte[] embeddedImageBytes =
                        ContentHelper.GetImageStream(
                            instance.ConnectionStrings.OperationDatabase,
                            embeddedImage,
                            true,
                            out format);
                    // The extension comes from the image format reported by GetImageStream, with
                    // ".jpg" passed as the fallback.
                    var extension = ContentHelper.GetExtension(format, ".jpg");

                    var embeddedImageId = embeddedImage.ImageFile.ID.ToString().Replace("-", string.Empty);
                    // Names join a fixed prefix, the dash-less image ID, the image name with
                    // spaces as underscores, the execution ID and the extension, e.g. image
                    // "Summer sale" in execution 345 gives the prefix and ID followed by
                    // "_Summer_sale345.jpg", so the same image reuses one file within an
                    // execution.
                    fileName = $"NORTALIA{embeddedImageId}_{embeddedImage.ImageFile.Name.Replace(" ", "_")}{ChannelExecutionID}{extension}";

                    // A file whose name equals the generated name, ignoring case, or contains it
                    // is reused instead of uploading again.
                    var existingFile = allFilesWithinFolder.FirstOrDefault(item => item.FileName.Equals(fileName, StringComparison.InvariantCultureIgnoreCase) || item.FileName.Contains(fileName));

                    var fileItem = existingFile ?? contentManagementConnector.UploadFileStream(folderItem, fileName,
                                                                    new MemoryStream(embeddedImageBytes));

                    LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.EmbeddedImageContentSuccessfullyUploaded, counter));
                    _uploadedImageContents.Add(embeddedImageId, fileItem.FileURL);
                    counter++;
                }

                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.ChannelTotalEmbeddedImagesUploaded, counter));
            }
            catch (Exception ex)
            {
                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.ChannelHasFailedToUploadEmbeddedImages);
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                if (contentManagementConnector != null)
                {
                    contentManagementConnector.OnCommandRequest -= new WorkflowCommandHandler(Connector_OnCommandRequest);
                }
            }
        }

        /// <summary>
        /// Returns null before any upload and for images that were not uploaded, which makes
        /// GenerateContentTag fall back to a "cid:" reference; the ID is formatted without dashes
        /// to match the upload keys.
        /// </summary>
        private string GetEmbeddedImageContentUrl(Guid imageId)
        {
            try
            {
                if (_uploadedImageContents == null)
                {
                    return null;
                }
                var embeddedImageContentID = imageId.ToString().Replace("-", string.Empty);
                return _uploadedImageContents.GetValueOrDefault(embeddedImageContentID);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the connector's command on the process instance and reports any failure through
        /// args.Error instead of throwing, so the connector always receives a result and an error
        /// value.
        /// </summary>
        private void Connector_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            try
            {
                Exception e;
                args.Result = ProcessInstance.RequestCommand(args.Command, out e);
                args.Error = e;
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns an empty string for null or empty content; otherwise renders the content for the
        /// channel with the given execution and test flag.
        /// </summary>
        private string BuildMessageContent(ChannelExecution chExecution, ChannelOutboundDelivery channel, ITextContent textContent, bool isTestFulfillment)
        {
            try
            {
                if (string.IsNullOrEmpty(textContent?.Content))
                {
                    return string.Empty;
                }

                return GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps a field name in the internal markers, e.g. "Email" becomes "&lt;%%Email%%&gt;";
        /// blank names give an empty string. PersistMailMergeContent later replaces the markers
        /// with the channel's tags.
        /// </summary>
        private static string QualifyFieldName(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                return string.Empty;
            }
            return "<%%" + fieldName + "%%>";
        }

        /// <summary>
        /// Delivers the source and content files of a mail merge: optional PGP encryption, optional
        /// zip, choice of target from the channel's target-file configuration, move or upload of
        /// both files, and registration of each as an instance asset. Failed transfers fall back to
        /// the local output server; missing FTP or connector settings throw.
        /// </summary>
        private bool ExportContent(string sourcePath, string contentPath)
        {
            try
            {
                var channel = (IChannelDataExtract)((ActionChannelExecution)ProcessAction).Channel;
                var outputWriter = ProcessInstance.OutputWriter;

                var locationType = AssetLocation.ResonanceServer;
                FTPLocation ftpLocation = null;
                string outputExportFolderPath = null;

                IContentManagementConnector eCPContentManagementConnector = null;

                ContentManagementFileItem eCPSourceFileItem = null;
                ContentManagementFileItem eCPContentFileItem = null;

                var sourceFileName = outputWriter.GetFileName(sourcePath);
                var contentFileName = outputWriter.GetFileName(contentPath);
                var sourceOutputFolderPath = outputWriter.GetDirectoryPath(sourcePath);
                var contentOutputFolderPath = outputWriter.GetDirectoryPath(contentPath);

                // A path without a folder cannot be delivered and throws.
                if (sourceOutputFolderPath == null || contentOutputFolderPath == null)
                {
                    throw OutboundDeliveryPelneRexException.WithMessage("Failed to export content. Path is empty");
                }

                // Both files are encrypted into temporary files beside them; both commands run
                // before either error is thrown, the source error first. On success the encrypted
                // files replace the originals under the same paths, and a failure during that swap
                // is only logged.
                if (channel.TargetFileConfiguration?.IsPGPEncryptionRequired ?? false)
                {
                    var sourcefileName = $"PGPTemp_Source_{Guid.NewGuid().ToString()}.txt";
                    var contentfileName = $"PGPTemp_Content_{Guid.NewGuid().ToString()}.txt";


                    var encryptedSourceFilePath = outputWriter.Combine(sourceOutputFolderPath, sourcefileName);
                    var encryptedContentFilePath = outputWriter.Combine(contentOutputFolderPath, contentfileName);

                    LogCurrentActivity("Encrypting export file, temp file name is " + sourcefileName);
                    Exception e, e2;

                    ProcessInstance.RequestCommand(new PGPEncryptCommand()
                    {
                        OutputWriter = outputWriter,
                        EncryptedFilePath = encryptedSourceFilePath,
                        FileToEncrypt = sourcePath,
                        RawPublicKeyBase64 = channel.TargetFileConfiguration.PGPRawPublicKeyBase64
                    }, out e);

                    ProcessInstance.RequestCommand(new PGPEncryptCommand()
                    {
                        OutputWriter = outputWriter,
                        EncryptedFilePath = encryptedContentFilePath,
                        FileToEncrypt = contentPath,
                        RawPublicKeyBase64 = channel.TargetFileConfiguration.PGPRawPublicKeyBase64
                    }, out e2);

                    if (e != null)
                    {
                        throw e;
                    }
                    if (e2 != null)
                    {
                        throw e2;
                    }

                    try
                    {
                        if (outputWriter.FileExists(encryptedSourceFilePath))
                        {
                            outputWriter.DeleteFile(sourcePath);
                            outputWriter.MoveFile(encryptedSourceFilePath, sourcePath);
                        }
                        if (outputWriter.FileExists(encryptedContentFilePath))
                        {
                            outputWriter.DeleteFile(contentPath);
                            outputWriter.MoveFile(encryptedContentFilePath, contentPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(new Exception("Error deleting file post pgp encrytpion", ex));
                    }
                    
                    LogCurrentActivity("Encryption complete");

                }

                // Each file is zipped separately into its own folder under its base name with
                // ".zip", e.g. "Out_Content.txt" gives "Out_Content.zip"; both commands run before
                // either error is thrown, and the zip paths then replace the file paths for
                // delivery.
                if (channel.TargetFileConfiguration?.IsZipRequired ?? false)
                {
                    var fileName = Path.GetFileNameWithoutExtension(sourceFileName) + ".zip";
                    var zipDividedFilePath = outputWriter.Combine(sourceOutputFolderPath, fileName);

                    var fileName2 = Path.GetFileNameWithoutExtension(contentFileName) + ".zip";
                    var zipContentFilePath = outputWriter.Combine(contentOutputFolderPath, fileName2);

                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CompressingFileToWithFormat, fileName));
                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CompressingFileToWithFormat, fileName2));

                    Exception e, e2;
                    ProcessInstance.RequestCommand(
                        new ZipCommand
                        {
                            FilesToZip = new List<string> { sourcePath },
                            ZipPath = zipDividedFilePath,
                            OutputWriter = outputWriter
                        }, out e);

                    ProcessInstance.RequestCommand(
                            new ZipCommand
                            {
                                FilesToZip = new List<string> { contentPath },
                                ZipPath = zipContentFilePath,
                                OutputWriter = outputWriter
                            }, out e2);

                    if (e != null)
                    {
                        throw e;
                    }
                    if (e2 != null)
                    {
                        throw e2;
                    }

                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.CompressionComplete);
                    sourcePath = zipDividedFilePath;
                    contentPath = zipContentFilePath;
                }

                // With no target configuration or "use default", the target follows the default
                // asset location stored in the operational database. Default FTP and connector
                // targets use "/Export Files/WFAI<instance>/" plus the relative export path with
                // forward slashes, e.g. instance 77 and "a\b" give "/Export Files/WFAI77/a/b"; a
                // missing default falls back to the local server.
                if (channel.TargetFileConfiguration == null
                    || channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.UseDefault)
                {
                    locationType = CampaignOutputHelper.GetDefaultAssetLocation(ProcessInstance.OperationalDatabase.ConnectionString);
                    if (locationType == AssetLocation.NuvemSecureFTP || locationType == AssetLocation.OtherSecureFTP)
                    {
                        ftpLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(ProcessInstance.OperationalDatabase.ConnectionString).DefaultFTPLocation;
                        if (ftpLocation == null)
                        {
                            LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.NoDefaultFTPLocationHasBeenConfigured);
                            locationType = AssetLocation.ResonanceServer;
                        }
                        else
                        {
                            var instancePath = "WFAI" + ProcessInstance.WorkflowAssociationInstanceID;
                            outputExportFolderPath = "/Export Files/" + instancePath + "/" + RelativeExportFilePath.Replace("\\", "/");
                        }
                    }
                    else if (locationType == AssetLocation.ExternalContentLocation)
                    {
                        eCPContentManagementConnector = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(ProcessInstance.OperationalDatabase.ConnectionString).DefaultExportLocation;
                        if (eCPContentManagementConnector == null)
                        {
                            LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.NoDefaultExternalContentProviderHasBeenConfigured);
                            locationType = AssetLocation.ResonanceServer;
                        }
                        else
                        {
                            var instancePath = "WFAI" + ProcessInstance.WorkflowAssociationInstanceID;
                            outputExportFolderPath = "/Export Files/" + instancePath + "/" + RelativeExportFilePath.Replace("\\", "/");
                        }
                    }
                }
                else if (channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.FTPServer)
                {
                    // Explicit FTP and connector targets use the channel's translated export path
                    // mask, with forward slashes, as folder.
                    locationType = AssetLocation.OtherSecureFTP;
                    ftpLocation = channel.TargetFileConfiguration.FTPLocation;
                    outputExportFolderPath = OutputRelativeExportFilePath.Replace("\\", "/");
                }
                else if (channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.ExternalContentProvider)
                {
                    locationType = AssetLocation.ExternalContentLocation;
                    eCPContentManagementConnector = channel.TargetFileConfiguration.ExternalContentProvider;
                    outputExportFolderPath = OutputRelativeExportFilePath.Replace("\\", "/");
                }
                else if (channel.TargetFileConfiguration.ExtractLocationType == eExtractLocation.NetworkPath)
                {
                    // Network paths are used only when ProcessServerFileOutputLocation accepts the
                    // absolute path; otherwise the folder stays null and the local branch below
                    // records the default relative export path.
                    locationType = AssetLocation.ResonanceServer;
                    var path = OutputRelativeExportFilePath;
                    string absoluteExportFilePath;
                    if (ConfigurationHelper.ProcessServerFileOutputLocation(ProcessInstance.ConnectionStrings, path, out absoluteExportFilePath))
                    {
                        outputExportFolderPath = absoluteExportFilePath;
                    }
                    else
                    {
                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.AbsoluteExportPathsAreNotPermitted);
                    }
                }

                switch (locationType)
                {
                    // With a folder, the directory is created when the writer needs it, both files
                    // get names unused in that folder and are moved there, and DeleteDirectories
                    // is called on the working export folder with an "Audit" entry in its list;
                    // without a folder nothing moves and the default relative export path is
                    // recorded.
                    case AssetLocation.ResonanceServer:
                        // Write file locally to output structure.

                        if (!string.IsNullOrEmpty(outputExportFolderPath))
                        {
                            if (outputWriter.IsDirectoryCreationRequired && !outputWriter.DirectoryExists(outputExportFolderPath))
                            {
                                outputWriter.CreateDirectory(outputExportFolderPath);
                            }

                            sourceFileName = GetUniqueFileName(outputExportFolderPath, sourceFileName);
                            MoveFile(sourcePath, outputExportFolderPath, sourceFileName);

                            contentFileName = GetUniqueFileName(outputExportFolderPath, contentFileName);
                            MoveFile(contentPath, outputExportFolderPath, contentFileName);

                            // Remove any residual file post move.
                            if (outputWriter.DirectoryExists(ExportFilePath))
                            {
                                try
                                {
                                    outputWriter.DeleteDirectories(ExportFilePath, new List<string> { "Audit" });
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex);
                                }
                            }
                        }
                        else
                        {
                            outputExportFolderPath = outputWriter.CombineWithBase(RelativeExportFilePath);
                        }
                        break;
                    case AssetLocation.NuvemSecureFTP:
                    case AssetLocation.OtherSecureFTP:
                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CopyingFilesToTheSFTPServer);

                        if (ftpLocation == null)
                        {
                            throw OutboundDeliveryUserException.FTPSettingsHaveNotBeenSet();
                        }

                        if (string.IsNullOrEmpty(ftpLocation.Host))
                        {
                            throw OutboundDeliveryUserException.NoSFTPHostHasBeenConfigured();
                        }

                        LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.AboutToMoveContentToFtpServerAt, ftpLocation.Host));

                        // User name and password are checked only for protocols other than SFTP.
                        if (ftpLocation.FTPProtocol != FtpProtocolType.SFTP)
                        {
                            if (string.IsNullOrEmpty(ftpLocation.UserName))
                            {
                                throw OutboundDeliveryUserException.NoSFTPUserNameHasBeenConfigured();
                            }

                            if (string.IsNullOrEmpty(ftpLocation.Password?.EncryptedPassword))
                            {
                                throw OutboundDeliveryUserException.NoSFTPPasswordHasBeenConfigured();
                            }
                        }

                        // Create the folder structure at the SFTP server.
                        var createSFTPDirectoryCommand = ftpLocation.GetCreatSFTPDirectoryCommand(outputExportFolderPath, true);

                        var createFolderCounter = 0;
                        var createFolderSuccess = false;
                        Exception createSFTPDirectoryEx = null;

                        // Directory creation is attempted up to five times, one second apart; if
                        // every attempt fails the error is logged and the files stay local.
                        while (createFolderCounter < 5 && createFolderSuccess == false)
                        {
                            createFolderCounter++;
                            ProcessInstance.RequestCommand(createSFTPDirectoryCommand, out createSFTPDirectoryEx);
                            createFolderSuccess = createSFTPDirectoryEx == null;

                            if (!createFolderSuccess)
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                        }

                        if (createSFTPDirectoryEx != null)
                        {
                            LoggerHelper.HandleException(createSFTPDirectoryEx);
                            LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.AnIssueWasEncounteredCommunicatingWithTheSFTPService);
                            locationType = AssetLocation.ResonanceServer;
                        }
                        else
                        {
                            // Upload source files to the SFTP location
                            contentFileName = outputWriter.GetFileName(contentPath);
                            // The original names are kept so the asset records can use them again
                            // if an upload fails.
                            var fileTypeName = contentFileName;

                            // The content file is sent first, then the source file. An error from
                            // either send decides the local fallback, and the original
                            // file names are then restored.
                            contentFileName = GetUniqueFTPFileName(ftpLocation, outputExportFolderPath, contentFileName);

                            // Copy the files to the SFTP location.
                            var sendSFTPCommand = ftpLocation.GetSendToSFTPCommand(outputWriter, contentFileName, outputExportFolderPath, contentPath, false, true);
                            ProcessInstance.RequestCommand(sendSFTPCommand, out createSFTPDirectoryEx);
                            var contentSendEx = createSFTPDirectoryEx;
                            LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.MovedToPath, contentFileName, ftpLocation.AddRootFolder(outputExportFolderPath)));

                            var sourceFileType = sourceFileName;
                            // A name unused on the server is found by probing with numbered
                            // suffixes.
                            sourceFileName = GetUniqueFTPFileName(ftpLocation, outputExportFolderPath, sourceFileName);

                            var sendSFTPCommand2 = ftpLocation.GetSendToSFTPCommand(outputWriter, sourceFileName, outputExportFolderPath, sourcePath, true, true);
                            ProcessInstance.RequestCommand(sendSFTPCommand2, out createSFTPDirectoryEx);
                            // The source send's error takes precedence, else the content send's
                            // error; either one switches the record to the local folder with the
                            // original names.
                            createSFTPDirectoryEx = createSFTPDirectoryEx ?? contentSendEx;
                            LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.MovedToPath, sourceFileName, ftpLocation.AddRootFolder(outputExportFolderPath)));

                            if (createSFTPDirectoryEx != null)
                            {
                                LoggerHelper.HandleException(createSFTPDirectoryEx);
                                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.AnIssueWasEncounteredCommunicatingWithTheSFTPService);
                                locationType = AssetLocation.ResonanceServer;
                                outputExportFolderPath = outputWriter.CombineWithBase(RelativeExportFilePath);

                                sourceFileName = sourceFileType;
                                contentFileName = fileTypeName;
                            }
                            else
                            {
                                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.FilesAreAvailableOnTheSFTPServerInTheFolder, ftpLocation.AddRootFolder(outputExportFolderPath)));
                                // Success, remove any interim files outputted.
                                try
                                {
                                    // After both uploads succeed the local relative export folder
                                    // is deleted; a failure there is only logged.
                                    outputWriter.DeleteRelativeDirectory(RelativeExportFilePath, true);
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex);
                                }
                            }
                        }
                        break;
                    case AssetLocation.ExternalContentLocation:

                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CopyingFilesToTheExternalContentLocation);

                        // Create folder structure at the ECP connector.
                        if (eCPContentManagementConnector == null)
                        {
                            throw OutboundDeliveryUserException.NoDefaultContentLocationHasBeenConfigured();
                        }

                        LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.AboutToMoveExportedDataToContentProvider, eCPContentManagementConnector.Name));

                        ContentManagementFolderItem eCPRootExportFolder = null;

                        // Slight defense in case of intermittent network issues
                        bool eCPConnected = false;
                        var outputExportFolderPathCounter = 0;
                        // Folder creation on the connector is attempted up to ten times; a
                        // 30-second wait happens only when another attempt remains.
                        while (!eCPConnected && outputExportFolderPathCounter < 10)
                        {
                            try
                            {
                                outputExportFolderPathCounter += 1;
                                eCPRootExportFolder = eCPContentManagementConnector.CreateFolderPath(
                                    eCPContentManagementConnector.DefaultExportRootFolder, outputExportFolderPath);
                                eCPConnected = true;
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex);
                                if (outputExportFolderPathCounter < 10)
                                {
                                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.RetryingCallToECPIn30Seconds);
                                    System.Threading.Thread.Sleep(30 * 1000); // Wait 30 seconds
                                }
                            }
                        }

                        if (eCPRootExportFolder == null)
                        {
                            LogCurrentActivity(
                                PelneRex.Plugins.Globalization.Shared.NoRootExportPathAvailableFilesWillRemainInTheDefaultFileOutputFolder);
                            locationType = AssetLocation.ResonanceServer;
                            // Without a folder on the connector, the recorded folder is the local
                            // directory of the source file.
                            outputExportFolderPath = new FileInfo(sourcePath).Directory?.FullName;
                        }
                        else
                        {
                            // Copy the file to the remote location.
                            var contentFileName1 = contentFileName;
                            // The source file is copied only after the content file succeeded; a
                            // content failure is raised inside the second try so the shared
                            // fallback restores both names and the local folder.
                            var contentFileCopied = false;
                            try
                            {
                                contentFileName = eCPContentManagementConnector.GetUniqueFileName(eCPRootExportFolder, contentFileName);
                                eCPContentFileItem = outputWriter.CopyFileToECP(eCPContentManagementConnector,
                                    eCPRootExportFolder,
                                    contentPath,
                                    contentFileName,
                                    false);

                                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.MovedToPath, contentFileName, outputExportFolderPath));
                                contentFileCopied = true;
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex);
                                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.ECPErrorErrorTransferringTemplateFile);
                            }

                            var sourceFileName1 = sourceFileName;
                            try
                            {
                                if (!contentFileCopied)
                                {
                                    throw OutboundDeliveryPelneRexException.WithMessage("Failed to export content. Template file was not transferred");
                                }
                                sourceFileName = eCPContentManagementConnector.GetUniqueFileName(eCPRootExportFolder, sourceFileName);
                                eCPSourceFileItem = outputWriter.CopyFileToECP(eCPContentManagementConnector,
                                    eCPRootExportFolder,
                                    sourcePath,
                                    sourceFileName,
                                    false);

                                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.FilesAreAvailableInTheECPFolder, outputExportFolderPath));
                                // Success, remove any interim files outputted.
                                try
                                {
                                    outputWriter.DeleteRelativeDirectory(RelativeExportFilePath, true);
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex);
                                }
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex);
                                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.AnIssueWasEncounteredCommunicating);
                                locationType = AssetLocation.ResonanceServer;
                                outputExportFolderPath = outputWriter.CombineWithBase(RelativeExportFilePath);

                                sourceFileName = sourceFileName1;
                                contentFileName = contentFileName1;
                            }

                            LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.MovedToPath, sourceFileName, outputExportFolderPath));
                        }

                        break;
                }

                var ftpHost = string.Empty;
                PasswordEncryptor encPassword = null;
                var ftpUsername = string.Empty;
                var ftpUseBasicFTP = false;
                int? ftpPort = null;
                var eFTPProtocol = FtpProtocolType.FTP;
                var eEncryptionType = FtpEncryption.None;

                // FTP details are filled only when the final location is still an FTP type, and
                // the asset folder then includes the location's root folder; after a fallback to
                // local they stay empty.
                if (ftpLocation != null)
                {
                    if (locationType == AssetLocation.NuvemSecureFTP || locationType == AssetLocation.OtherSecureFTP)
                    {
                        ftpHost = ftpLocation.Host;
                        ftpUsername = ftpLocation.UserName;
                        encPassword = ftpLocation.Password;
                        ftpUseBasicFTP = ftpLocation.UseBasicFTP;
                        // A missing port stays null; a configured one is converted to int.
                        ftpPort = ftpLocation.PortNumber.HasValue ? Convert.ToInt32(ftpLocation.PortNumber.Value) : null;
                        outputExportFolderPath = ftpLocation.AddRootFolder(outputExportFolderPath);
                        eFTPProtocol = ftpLocation.FTPProtocol;
                        eEncryptionType = ftpLocation.EncryptionType;
                    }
                }

                // Two assets are registered, the template file and then the data source file,
                // sharing folder, location and FTP details; each connector file item is set only
                // when its copy succeeded.
                Assets.Add(new InstanceAsset
                {
                    Name = PelneRex.Plugins.Globalization.Shared.TemplateFile,
                    FolderPath = outputExportFolderPath,
                    FileName = contentFileName,
                    LocationType = locationType,
                    FTPHost = ftpHost,
                    FTPPassword = encPassword,
                    FTPUserName = ftpUsername,
                    FTPPortNumber = ftpPort,
                    UseBasicFTP = ftpUseBasicFTP,
                    ECPFileItem = eCPContentFileItem,
                    FTPProtocol = eFTPProtocol,
                    EncryptionType = eEncryptionType,
                });

                Assets.Add(new InstanceAsset
                {
                    Name = PelneRex.Plugins.Globalization.Shared.TemplateDataSourceFile,
                    FolderPath = outputExportFolderPath,
                    FileName = sourceFileName,
                    LocationType = locationType,
                    FTPHost = ftpHost,
                    FTPPassword = encPassword,
                    FTPUserName = ftpUsername,
                    FTPPortNumber = ftpPort,
                    UseBasicFTP = ftpUseBasicFTP,
                    ECPFileItem = eCPSourceFileItem,
                    FTPProtocol = eFTPProtocol,
                    EncryptionType = eEncryptionType,
                });

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Delivers the files written through an ExportHelper, as on the operational path.
        /// </summary>
        private bool ExportContent(ExportHelper exportHelper)
        {
            return ExportContent(exportHelper.ExportSourcePath, exportHelper.ExportContentPath);
        }

        /// <summary>
        /// Delivers the files of a played OutboundDataExport, as on the scheduled path.
        /// </summary>
        private bool ExportContent(OutboundDataExport contentExport)
        {
            return this.ExportContent(contentExport.FilePathSource, contentExport.FilePathContent);
        }

        /// <summary>
        /// Translated export path mask of the channel's target configuration, or an empty string
        /// when there is none.
        /// </summary>
        private string OutputRelativeExportFilePath
        {
            get
            {
                var channel = (IChannelDataExtract)((ActionChannelExecution)ProcessAction).Channel;

                if (channel.TargetFileConfiguration == null)
                {
                    return string.Empty;
                }

                return TranslateMask(channel.TargetFileConfiguration.ExportPathTextBuilder);
            }
        }

        /// <summary>
        /// Picks a name not yet present in the local folder by adding _1, _2, ... before the
        /// extension: "Out.csv" taken gives "Out_1.csv", and if that is taken too, "Out_2.csv". A
        /// missing folder or a free name returns the name unchanged; the checks use System.IO
        /// directly.
        /// </summary>
        private static string GetUniqueFileName(string folderPath, string fileName)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                {
                    return fileName;
                }

                if (!System.IO.File.Exists(Path.Combine(folderPath, fileName)))
                {
                    return fileName;
                }

                // "{1}" inside the interpolated string is the literal number 1, so the first
                // candidate always ends in "_1".
                var newFileName = $"{Path.GetFileNameWithoutExtension(fileName)}_{1}{Path.GetExtension(fileName)}";

                var attempt = 1;

                while (System.IO.File.Exists(Path.Combine(folderPath, newFileName)))
                {
                    attempt++;

                    newFileName = $"{Path.GetFileNameWithoutExtension(fileName)}_{attempt}{Path.GetExtension(fileName)}";
                }

                return newFileName;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Probes the server for the candidate, starting with the original name; suffixes start at
        /// _2, e.g. "Out.csv" taken gives "Out_2.csv". A probe error or a non-bool result stops
        /// probing and returns the current candidate.
        /// </summary>
        private string GetUniqueFTPFileName(FTPLocation ftpLocation, string folderPath, string fileName)
        {
            try
            {
                var fileNameWithoutExt = Path.GetFileNameWithoutExtension(fileName);

                var count = 1;

                var newFileName = fileName;

                while (true)
                {
                    var fileExistsSFTPCommand = ftpLocation.GetFileExistsSFTPCommand(folderPath + '/' + newFileName, true);

                    Exception ex;
                    var fileExists = ProcessInstance.RequestCommand(fileExistsSFTPCommand, out ex);

                    if (ex != null || !(fileExists is bool))
                    {
                        break;
                    }

                    if (!(bool)fileExists)
                    {
                        break;
                    }
                    count++;
                    newFileName = string.Concat(fileNameWithoutExt, "_", count.ToString(), Path.GetExtension(fileName));
                }

                return newFileName;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Moves a file through the output writer with up to five attempts, waiting 10 seconds
        /// after the first failure and 60 seconds after each later one. The exception is rethrown
        /// after the fifth failure, or earlier when PerformProgressCheck says the run should stop.
        /// </summary>
        private void MoveFile(string sourcePath, string outputPath, string fileName)
        {
            try
            {
                var operationSuccess = false;
                var errorCount = 0;
                while (!operationSuccess)
                {
                    try
                    {
                        errorCount++;
                        ProcessInstance.OutputWriter.MoveFile(sourcePath, Path.Combine(outputPath, fileName));
                        operationSuccess = true;
                        LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.MovedToPath, fileName, outputPath));
                    }
                    catch (Exception ex)
                    {
                        LogCurrentActivity(
                            string.Format(PelneRex.Plugins.Globalization.Shared.ErrorMovingFile0FromToPath,
                                fileName, outputPath, ex.Message, sourcePath));
                        if (errorCount < 5)
                        {
                            LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.WillRetryShortly, fileName, outputPath, ex.Message));
                            System.Threading.Thread.Sleep(errorCount == 1 ? 10000 : 60000);
                            if (!PerformProgressCheck())
                            {
                                throw;
                            }
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the mail merge data source file from the audience with offer, web and document
        /// filters, then checks the exported count against the expected count. Returns true when
        /// rows were exported or no file export is needed, false when no rows were expected or Play
        /// returned -1; zero rows or unexpected extra rows throw.
        /// </summary>
        private bool ExportData(
            string startTag,
            string endTag,
            string[] assetHeader,
            string[] tableAssetAttributeNames,
            OutboundDeliveryOffer offerTemplate,
            ActionInstanceOutboundDelivery execution,
            MailMergeParameters mailMergeParameters)
        {
            try
            {
                SetSQLLoggingContext(PelneRex.Plugins.Globalization.Shared.OutboundDeliveryExportChannelData);

                var processAction = (ActionChannelExecution)ProcessAction;

                // Prepare for the export.
                var processInstance = ((IProcessInstanceDataflow)ProcessInstance);
                var audience = processInstance.Audience;
                var audienceDefinition = audience.AudienceDefinition;
                var joinList = null as TableJoinList;

                // Dataflow audiences use their default resolution level and document offer history
                // audiences their document definition; any other audience throws.
                var isDataflowMode = audience is DataflowTemplate;
                IDatabaseResolution resolution;

                if (isDataflowMode)
                {
                    resolution = ((DataflowTemplate)audience).DefaultResolutionLevel;
                }
                else
                {
                    var historyDefn = audienceDefinition as DocumentOfferHistoryDefinition;

                    if (historyDefn != null)
                    {
                        resolution = historyDefn.DocumentDefinition;
                    }
                    else
                    {
                        throw OutboundDeliveryPelneRexException.UnexpectedAudienceDefintionType();
                    }
                }

                var channel = processAction.Channel;

                if (!channel.IsFileExportRequired)
                {
                    return true;
                }

                // When the activity overrides channel export settings and turns file export off,
                // nothing is written and the call still reports success.
                if (IsOverrideChannelExportSettingsEnabled && !IsFileExportRequired_ChannelOverride)
                {
                    return true;
                }

                UpdateProgress(PelneRex.Plugins.Globalization.Shared.ExportOutboundDeliveryContactList, ProgressStatus.InProgress, PelneRex.Plugins.Globalization.Shared.PreparingToExtractData, decimal.Zero);

                if (ProcessInstance.QueryGenerator != null)
                {
                    joinList = ProcessInstance.QueryGenerator.JoinList;
                }

                // Sandbox runs pass the test-mode flag when IsExportRequiredInTestMode is set.
                var isTestExportRequired =
                    processInstance.IsSandBox && IsExportRequiredInTestMode;
                var exportTemplate =
                    channel.GetFileExportTemplate(
                        ProcessInstance.OperationalDatabase.ConnectionString,
                        audienceDefinition,
                        joinList,
                        processAction.OfferTemplate == null
                            ? new OrderedCollection<ExportAttribute>()
                            : processAction.OfferTemplate.GetContentAttributeList(
                                resolution,
                                audienceDefinition,
                                ProcessInstance.QueryGenerator),
                        _attrRPContactID,
                        processAction.ExecutionContext,
                        InstanceContactKey,
						isTestExportRequired);

                // SetExportSettings adds the contact ID and execution ID columns before the file
                // name is set and the paths are built.
                SetExportSettings(exportTemplate);
                SetExportFileName();

                var path = ProcessInstance.OutputWriter.CombineWithBase(RelativeExportFilePath);
                var fileName = ExportFileName;
                var fileTypeExtension = Path.GetExtension(fileName);

                // Names derive from the export file name, e.g. "Out.csv" gives "Out_Source.csv"
                // and "Out_Content.txt", while "Out" with no extension gives "Out_Source.txt" and
                // "Out_Content.txt"; the content file is always .txt.
                var sourcefileName = !string.IsNullOrEmpty(fileTypeExtension)
                    ? fileName.Replace(fileTypeExtension, "_Source" + fileTypeExtension)
                    : fileName + "_Source.txt";

                var contentfileName = !string.IsNullOrEmpty(fileTypeExtension)
                    ? fileName.Replace(fileTypeExtension, "_Content.txt")
                    : fileName + "_Content.txt";

                var outputContentPath = path + '/' + contentfileName;
                var outputSourcePath = path + '/' + sourcefileName;

                // Export the data.
                var exportData = new OutboundDataExport(exportTemplate, path, sourcefileName, assetHeader, startTag, endTag, tableAssetAttributeNames, offerTemplate, execution, mailMergeParameters)
                {
                    FilePathContent = outputContentPath,
                    FilePathSource = outputSourcePath,
                };

                var outputWriter = ProcessInstance.OutputWriter;
                if (outputWriter.IsDirectoryCreationRequired && !outputWriter.DirectoryExists(path))
                {
                    outputWriter.CreateDirectory(path);
                }

                // Sample and summary files are suppressed, and sampling, filters, join overrides
                // and sample definitions are copied from the action's own DataExport, so this
                // export selects rows the same way.
                exportData.Template.ExportSettings.SuppressSampleFile = true;
                exportData.Template.ExportSettings.SuppressSummaryFile = true;

                exportData.SamplingRule = DataExport.SamplingRule;
                exportData.Filters = DataExport.Filters;
                exportData.JoinOverrides = DataExport.JoinOverrides;
                exportData.SampleDefinitions = DataExport.SampleDefinitions;
                exportData.SamplingPriorityAttribute = DataExport.SamplingPriorityAttribute;

                // Send to file system behind the scenes.
                exportData.RelativeFilePath = RelativeExportFilePath;
                exportData.FileName = sourcefileName;
                exportData.DisableFileGeneration = false;

                IExecutionContext contextDocumentDb = null;

                // Document databases filter by the offer rule on a document execution context and
                // count from it; the expected count is computed only when not already set.
                if (IsDocumentDatabase)
                {
                    contextDocumentDb = ((IProcessInstanceDataflow)ProcessInstance).GetDocumentDatabaseExecutionContext();
                    DocumentDatabaseDecision documentFilterRule = GetOfferFilter_DocDB();
                    contextDocumentDb.AddFilterRule(documentFilterRule);

                    if (_expectedCount == null)
                    {
                        _expectedCount = contextDocumentDb.GetCount();
                    }
                }
                else
                {
                    var audienceLevelDataflow = audience as DataflowTemplate;
                    var offerRule = GetOfferFilter();

                    var recipientIdList = new List<Resonance.Attribute.IAttribute>();

                    // Personalize content insert attributes, when the offer has any, replace
                    // export attributes with the same column name, compared case-insensitively,
                    // first match winning.
                    if (processAction.OfferTemplate != null && processAction.OfferTemplate.HasPersonalizeContentInsert)
                    {
                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CreatingPersonalizeContentInsertAttributeForOffer + processAction.OfferTemplate.Name);

                        recipientIdList.AddRange(processAction.OfferTemplate.ProcessPersonalizeContentInsert(offerRule, this));

                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CreatedPersonalizeContentInsertAttributeForOffer + processAction.OfferTemplate.Name);
                    }

                    foreach (ExportAttribute exportAttribute in exportTemplate.Attributes)
                    {
                        // XML attributes, which carry table assets, are prepared against the
                        // dataflow and the offer rule.
                        if (exportAttribute.Attribute is AttributeXML)
                        {
                            ProcessAttributeXML(exportAttribute, audienceLevelDataflow, offerRule);
                        }

                        if (recipientIdList.Any())
                        {
                            foreach (var attribute in recipientIdList)
                            {
                                if (attribute.DatabaseColumnName.Equals(exportAttribute.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    exportAttribute.Attribute = attribute;
                                    break;
                                }
                            }
                        }
                    }

                    // Deduplication is off when the sampler creates no duplicate values over the
                    // join list or the channel allows duplicates; otherwise the dataflow's rule
                    // and priority field apply, with the priority attribute's joins set on the
                    // channel.
                    if (ProcessInstance.QueryGenerator != null
                        && (!exportTemplate.DataSampler.AreDuplicateValuesCreated(ProcessInstance.QueryGenerator.JoinList)
                            || channel.AllowDuplicatesInFileExports))
                    {
                        exportTemplate.DeduplicationRule = eDeduplicationRule.NoDeduplication;
                    }
                    else if (audienceLevelDataflow != null)
                    {
                        exportTemplate.DeduplicationRule = audienceLevelDataflow.DeduplicationRule;
                        exportTemplate.DeduplicationPriorityAttribute = audienceLevelDataflow.DeduplicationPriorityField;

                        if (exportTemplate.DeduplicationPriorityAttribute != null)
                        {
                            channel.SetExportAttributeJoinProperties(
                                audienceLevelDataflow.OutputDefinition,
                                exportTemplate.DeduplicationPriorityAttribute,
                                ProcessInstance.QueryGenerator?.JoinList);
                        }
                    }

                    exportData.IsPersistTempTableEnabled = IsTempExportTablePersisted();

                    // Join overrides for the offer history table and its meta table are added only
                    // when the helpers return one; the meta override also needs an output
                    // definition.
                    var offerHistoryJoinOverride = GetOfferHistoryOverrideJoin(
                        audienceLevelDataflow.DefaultResolutionLevel, offerRule.DatabaseTable);
                    if (offerHistoryJoinOverride != null)
                    {
                        exportData.JoinOverrides?.Add(new SamplerJoinOverride
                        {
                            Name = offerRule.DatabaseTable.TableName,
                            Join = offerHistoryJoinOverride,
                        });
                    }

                    var offerHistoryMetaJoinOverride = GetOfferHistoryMetaOverrideJoin(
                        audienceLevelDataflow.DefaultResolutionLevel);
                    if (offerHistoryMetaJoinOverride != null && exportData.JoinOverrides != null
                        && audienceLevelDataflow.OutputDefinition != null)
                    {
                        exportData.JoinOverrides.Add(new SamplerJoinOverride
                        {
                            Name = audienceLevelDataflow.OutputDefinition.MetaTableName,
                            Join = offerHistoryMetaJoinOverride,
                        });
                    }

                    // Offer filters from the channel's web adaptors and from the execution
                    // context's web adapters are gathered and added after the offer rule.
                    var webRules = new List<SelectionRule>();
                    if (channel != null && channel.IsWebAdaptorSupported && channel.WebAdaptors != null)
                    {
                        foreach (var wa in channel.WebAdaptors)
                        {
                            wa.ApplyOfferFilters(ProcessInstance.OperationalDatabase.ConnectionString, webRules);
                        }
                    }

                    if (processAction.ExecutionContext?.WebAdapters != null)
                    {
                        foreach (var wa in processAction.ExecutionContext.WebAdapters)
                        {
                            wa.ApplyOfferFilters(ProcessInstance.OperationalDatabase.ConnectionString, webRules);
                        }
                    }

                    exportData.Filters.Add(offerRule);
                    exportData.Filters.AddRange(webRules);

                    // The expected count comes from a count query over the offer rule and is
                    // computed only once; later calls reuse the stored value.
                    if (_expectedCount == null)
                    {
                        _expectedCount = ProcessInstance.MainDatabase.GetCount(ProcessInstance.QueryGenerator.GetCountQueryString(offerRule, false, true));
                    }
                }

                // Play it back against the main database.
                _rowCount = _expectedCount.GetValueOrDefault();
                // With no expected rows, progress completes with no data, later waves or
                // iterations still register assets, and false is returned; _rowCount is already 0,
                // so ExecuteFufillment stops after the mail merge step.
                if (_expectedCount == 0)
                {
                    UpdateProgress(PelneRex.Plugins.Globalization.Shared.ExportContactList, ProgressStatus.Completed, PelneRex.Plugins.Globalization.Shared.NoDataToExport, 100.0M);

                    if (IsNotFirstWaveOrIteration)
                    {
                        this.AddAssetsOnNoDataWaves();
                    }
                    return false;
                }

                // Progress events fire every tenth of the expected rows, using integer division,
                // e.g. 1234 expected rows give 123.
                var progressIncrement = Convert.ToInt64(Math.Round(Convert.ToDecimal(_expectedCount.Value / 10)));

                // ExportUpdate events report progress and can cancel the play when the run should
                // stop.
                exportData.ExportUpdate += DataExport_ExportUpdate;

                // Add the export folder path to the export control.
                LogCurrentActivity_FlushOnLargeOutput(string.Format(PelneRex.Plugins.Globalization.Shared.AboutExtractDataLocation, ExportFilePath));

                var seeds = new List<SeedGroup>();

                // Seeds are used only for channels supporting them; a missing contact key in seed
                // administration logs a warning but the seeds are still used.
                if (channel.SupportsSeeds)
                {
                    if (InstanceContactKey != null && processAction.SeedGroups.Count > 0 && !SeedsHelper.AttributeExists(ProcessInstance.OperationalDatabase.ConnectionString, InstanceContactKey))
                    {
                        LogCurrentActivity(
                            string.Format(PelneRex.Plugins.Globalization.Shared.WarningRequiredChannelAttributeNotConfiguredWithinSeedAdmin,
                                InstanceContactKey.Name));
                    }

                    seeds = processAction.SeedGroups;
                }

                int seedCount;
                if (IsDocumentDatabase)
                {
                    _rowCount = exportData.Play(ProcessInstance.OutputWriter, contextDocumentDb, ProcessInstance.OperationalDatabase.ConnectionString,
                        out seedCount,
                        null, progressIncrement, seeds, this);

                    contextDocumentDb.TidyUp();
                }
                else
                {
                    _rowCount = exportData.Play(ProcessInstance.OutputWriter, ProcessInstance.ConnectionDetails, new DocumentAudienceDefinitionLoader(this.ProcessInstance.OperationalDatabase.ConnectionString),
                        out seedCount,
                        progressIncrement, seeds);
                }

                // The export is stored before the checks below, so it is kept even when they
                // return false or throw.
                _outboundDataExport = exportData;

                SeedCount = seedCount;

                // -1 from Play ends the export without results.
                if (_rowCount == -1)
                {
                    return false;
                }

                if (_rowCount == 0)
                {
                    LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.AttributesUsedWithinDataExportResultedRowsBeingExportedInsteadExpected, _expectedCount.Value.ToString()));
                }
                else if (_rowCount < _expectedCount)
                {
                    LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.AttributesUsedWithinDataExportResultedOnlyRowsBeingExportedInsteadExpected, _rowCount, _expectedCount.Value));
                }
                else if (!channel.AllowDuplicatesInFileExports && _rowCount > _expectedCount)
                {
                    LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.AttributesUsedWithinDataExportResultedIn0RowsBeingExportedInsteadExpected1, _rowCount, _expectedCount.Value));
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.PleaseCheckCardinalityEachJoinUsedCreateExport);
                }

                // Log this messages if there are issues with count.
                if (_rowCount < _expectedCount || (!channel.AllowDuplicatesInFileExports && _rowCount > _expectedCount))
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.AttributesExportedAre);
                    foreach (ExportAttribute exportAttribute in exportTemplate.Attributes)
                    {
                        if (exportAttribute.Attribute.DatabaseTable != null)
                        {
                            LogCurrentActivity("[" + exportAttribute.Attribute.DatabaseTable.Name + "] " + exportAttribute.Attribute.Name);
                        }
                        else
                        {
                            LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.NoTableWithFormat, exportAttribute.Attribute.Name));
                        }
                    }
                }


                // Zero rows, or more rows than expected without duplicates allowed, reset
                // _rowCount and throw; extra rows with duplicates allowed only log.
                if (_rowCount == 0)
                {
                    _rowCount = 0;
                    throw OutboundDeliveryUserException.AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported();
                }
                
                if (!channel.AllowDuplicatesInFileExports && _rowCount > _expectedCount)
                {
                    _rowCount = 0;
                    throw OutboundDeliveryUserException.JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected();
                }

                if (channel.AllowDuplicatesInFileExports && _rowCount > _expectedCount)
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.DuplicatesResolutionPermittedThisChannelThisResultedDuplicateKeysOutputFile);
                }

                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.Exported0Records, _rowCount));
                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.Exported0Seeds, seedCount));

                // Seeds are added after logging, so the result set and progress show contacts plus
                // seeds, e.g. 1000 records and 5 seeds give 1005.
                _rowCount = _rowCount + seedCount;

                var contentResult = Results.AddResultSet(PelneRex.Plugins.Globalization.Shared.ExportedRows,
                    PelneRex.Plugins.Globalization.Shared.ExportResults, PelneRex.Plugins.Globalization.Shared.Count);
                contentResult.AddRow(PelneRex.Plugins.Globalization.Shared.NumberOfRows, _rowCount);

                UpdateProgress(PelneRex.Plugins.Globalization.Shared.ExportContactList, ProgressStatus.Completed, string.Format(PelneRex.Plugins.Globalization.Shared.ExportCompleteExported0Records, _rowCount), 100.0M);
                return true;

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                UpdateProgress(PelneRex.Plugins.Globalization.Shared.ExportContactList, ProgressStatus.Failed, PelneRex.Plugins.Globalization.Shared.ExportFailed + ex.Message, decimal.Zero);
                throw;
            }
            finally
            {
                SetSQLLoggingContext(string.Empty);
            }
        }

        /// <summary>
        /// Reports the exported fraction, e.g. 250 of 1000 rows gives 0.25, and sets Cancel when
        /// the progress check says to stop.
        /// </summary>
        private void DataExport_ExportUpdate(object source, ExportEventArgs args)
        {
            var progress = (decimal)args.ExportedRows / _rowCount;
            UpdateProgress(PelneRex.Plugins.Globalization.Shared.ExportOutboundDeliveryContactList, ProgressStatus.InProgress, string.Format(PelneRex.Plugins.Globalization.Shared.Exported0RecordsOf1, args.ExportedRows, _rowCount.ToString()), progress);
            if (!PerformProgressCheck())
            {
                args.Cancel = true;
            }
        }

        #region MailMerge

        /// <summary>
        /// Builds the content using the mail merge process.
        /// </summary>
        private void BuildMailMerge()
        {
            // Loads or generates templates for the execution key and builds the options; only with
            // a dataflow template does it compute asset columns, ensure the relative export folder
            // exists and run ExportData. Without a dataflow template no rows are written and
            // _rowCount keeps its previous value.
            try
            {
                var offerTemplate = (OutboundDeliveryOffer)((ActionChannelExecution)ProcessAction).OfferTemplate;

                var personalizeContentTemplates = GetPersonalizeContentTemplates(ExpectedEmailKeyName);
                var configOptions = (MailMergeParameters)GetPersonalizeContentConfigurationOptions(personalizeContentTemplates);

                LogCurrentActivity_FlushOnLargeOutput("Starting mailmerge using template " + personalizeContentTemplates.FirstOrDefault()?.Source);

                // Reformatted names of the XML attributes, passed to ExportData as table asset
                // attributes.
                var attrXMLs = ExportedAttributes
                    .Where(a => a is AttributeXML)
                    .Select(a => ExportHelper.ReformatAttributeName(a)).ToArray();

                if (HasDataflowTemplate)
                {
                    string[] allassetxml = GetMailMergeAssets(configOptions, attrXMLs);

                    if (ProcessInstance.OutputWriter.IsDirectoryCreationRequired &&
                        !ProcessInstance.OutputWriter.RelativeDirectoryExists(RelativeExportFilePath))
                    {
                        ProcessInstance.OutputWriter.CreateRelativeDirectory(RelativeExportFilePath);
                    }

                    if (!ExportData(_startTag, _endTag, allassetxml, attrXMLs, offerTemplate, this, configOptions))
                    {
                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.OutboundDeliveryServiceWasNotExported);
                    }
                }

                LogCurrentActivity($"Mail merge successfully created containing {_rowCount} row(s)");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }


        /// <summary>
        /// Create mail merge data and template data for the given arguments to build the content and for storing
        /// </summary>
        /// <param name="previewParameters">contains key-value pair where key represents an attribute with datatype and value</param>
        /// <param name="testRecipientAddresses">email addresses that receives test messages</param>
        /// <param name="mailMergeID">mail merge id will be used to store and retrieve positional tags content</param>
        private void BuildTestMailMerge(List<PreviewParameter> previewParameters,
            List<string> testRecipientAddresses, out string mailMergeID)
        {
            // The ID joins a new GUID and the local time as "yyyyMMddHHmmss".
            mailMergeID = Guid.NewGuid().ToString() + '-' + DateTime.Now.ToString("yyyyMMddHHmmss");
            try
            {
                List<PersonalizeContentTemplate> personalizeContentTemplates = GetPersonalizeContentTemplates(ExpectedEmailKeyName);
                var configOptions = (MailMergeParameters)GetPersonalizeContentConfigurationOptions(personalizeContentTemplates);

                // Preview parameters are de-duplicated by database column name, ignoring case,
                // keeping the first; parameters without an attribute are kept here and skipped
                // when rows are built.
                var distinctPreviewParams = new List<PreviewParameter>();
                foreach (var pp in previewParameters)
                {
                    if (!distinctPreviewParams.Where(distinctPreviewParameter =>
                        pp.Attribute != null && distinctPreviewParameter.Attribute != null && string.Equals(pp.Attribute.DatabaseColumnName, distinctPreviewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                    {
                        distinctPreviewParams.Add(pp);
                    }

                }

                // Configures data content based on data-type to override fallback SystemFormat from ExportTemplate
                // expected to work with Preview parameters in the FE
                foreach (var testAddress in testRecipientAddresses)
                {
                    // Every test address becomes one row whose first column is the instance
                    // contact key column, so InstanceContactKey must be set on this path.
                    var dataSourceRow = new List<ContentData>
                    {
                        new ContentData(
                            InstanceContactKey.DatabaseColumnName, ColumnDataType.String, testAddress,
                            true, new List<string>(), _startTag, _endTag),
                    };

                    foreach (var contactAttribute in distinctPreviewParams)
                    {
                        if (contactAttribute?.Attribute != null)
                        {
                            string contactFieldName = ExportHelper.ReformatAttributeName(contactAttribute.Attribute);

                            if (contactFieldName == InstanceContactKey.DatabaseColumnName)
                            {
                                continue;
                            }

                            var evalValue = new ContentData(contactFieldName, contactAttribute.DataType, contactAttribute.PreviewValue, _startTag, _endTag);
                            // Dates here use the export template's date format rather than the
                            // offer's; times use "HH:mm:ss" and doubles "#.00", e.g. 3.5 becomes
                            // "3.50".
                            if (contactAttribute.PreviewValue is DateTime && (contactAttribute.DataType == ColumnDataType.DateTime || contactAttribute.DataType == ColumnDataType.Date))
                            {
                                evalValue.SetDefaultFormatting(ExportDetails.Template.ExportSettings.ExportDateFormat.SystemFormat);
                            }
                            else if (contactAttribute.PreviewValue is DateTime && contactAttribute.DataType == ColumnDataType.Time)
                            {
                                evalValue.SetDefaultFormatting("HH:mm:ss");
                            }
                            else if (contactAttribute.PreviewValue is double && (contactAttribute.DataType == ColumnDataType.Double || contactAttribute.DataType == ColumnDataType.Money))
                            {
                                evalValue.SetDefaultFormatting("#.00");
                            }

                            dataSourceRow.Add(evalValue);

                        }
                    }

                    configOptions.DataSource.Add(new DataSourceRow(dataSourceRow));
                }

                // _contentHelper must already exist; ExecuteTestFulfillment creates it before
                // calling this.
                PersistMailMergeContent(configOptions);
                _contentHelper.ExportEnd();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Persists each template with replaced asset tags along with the data into the output file system
        /// </summary>
        /// <param name="mailMergeParams">parameters required to parse the templates where contents are replacements of tags</param>
        private void PersistMailMergeContent(MailMergeParameters mailMergeParams)
        {
            // For each row and each template: formatting functions are attached once per row, the
            // template is parsed with the row's cached field values, asset blocks are split into
            // extra rootAssetContent_ columns, and row and content are written through
            // _contentHelper with the channel's tags in place of the internal markers.
            string exportFilePath = ExportDetails.OutputFilePath;

            foreach (var row in mailMergeParams.DataSource)
            {
                // rootAssetId counts across a row's templates and names the placeholders in
                // content, while tableAssetId restarts for each template and names the added
                // columns; with one template both run 1, 2, ... together.
                int rootAssetId = 1;
                foreach (var template in mailMergeParams.Templates)
                {
                    int tableAssetId = 1;

                    if (!row.IsSetFormattingFunctions)
                    {
                        ReformatRowValues(row, template.Tag, mailMergeParams.FormattingFunctions);
                    }
                    

                    string result = template.Source;

                    var cachedFields = row.CachedFields?.OfType<ContentData>().ToList();
                    // Parsing uses a field-to-text dictionary of the row, and non-ASCII escapes
                    // are decoded afterwards.
                    var content = Utils.DecodeNonAsciiCharacters(ContentTemplatingHelper.Parse(result, ToDictionary(cachedFields), null));

                    // An empty merge result throws with the template's tag.
                    if (string.IsNullOrEmpty(content))
                    {
                        throw OutboundDeliveryPelneRexException.MailMergeOutputForContentIsEmpty(template.Tag);
                    }

                    Dictionary<string, string> rootAssetContents = ParseAssetContents(content, ref rootAssetId, out content);

                    //Persiting columns to store dynamic content and table assets separately
                    if (rootAssetContents != null && rootAssetContents.Any())
                    {
                        foreach (var assetContent in rootAssetContents)
                        {
                            string assetvalue = assetContent.Value.Replace("<%%", _startTag).Replace("%%>", _endTag);
                            row.Data.Add(new ContentData("rootAssetContent_" + tableAssetId++, ColumnDataType.String, assetvalue, _startTag, _endTag));
                        }
                    }

                    // ExportStart receives the row data including any asset columns added above.
                    _contentHelper.ExportStart(ProcessInstance.OutputWriter, exportFilePath, row.Data, SelectedCount);

                    content = content.Replace("<%%", _startTag).Replace("%%>", _endTag);
                    _contentHelper.SetOutput(content);
                }
            }
        }

        #endregion

        /// <summary>
        /// Dry run of the persist parse on a row holding an empty value for every export attribute,
        /// to learn how many asset blocks the templates produce. Returns rootAssetContent_1..N for
        /// the last template that has any, or null; ExportData takes these as asset header columns,
        /// matching the columns PersistMailMergeContent adds.
        /// </summary>
        private string[] GetMailMergeAssets(MailMergeParameters mailMergeParams, ICollection<string> tableAssetsAttributeNames)
        {
            string[] assetObjects = null;

            var attributeDataList = new List<ContentData>();

            foreach (var exportAttribute in DataExport.Template.Attributes)
            {
                var contentData = new ContentData(exportAttribute.Attribute.DatabaseColumnName, exportAttribute.Attribute.DataType, string.Empty, tableAssetsAttributeNames, _startTag, _endTag);

                attributeDataList.Add(contentData);
            }

            var sampleRow = new DataSourceRow(attributeDataList);

            var rootAssetId = 1;
            foreach (var template in mailMergeParams.Templates)
            {
                int tableAssetId = 1;

                if (!sampleRow.IsSetFormattingFunctions)
                {
                    ReformatRowValues(sampleRow, template.Tag, mailMergeParams.FormattingFunctions);
                }

                string result = template.Source;

                var cachedFields = sampleRow.CachedFields?.OfType<ContentData>().ToList();
                var content = Utils.DecodeNonAsciiCharacters(ContentTemplatingHelper.Parse(result, ToDictionary(cachedFields), null));

                if (string.IsNullOrEmpty(content))
                {
                    throw OutboundDeliveryPelneRexException.MailMergeOutputForContentIsEmpty(template.Tag);
                }

                Dictionary<string, string> rootAssetContents = ParseAssetContents(content, ref rootAssetId, out content);

                //Persiting columns to store dynamic content and table assets separately
                if (rootAssetContents != null && rootAssetContents.Any())
                {
                    assetObjects = new string[rootAssetContents.Count];
                    for (int i = 0; i < rootAssetContents.Count; i++)
                    {
                        assetObjects[i] = "rootAssetContent_" + tableAssetId++;
                    }
                }
            }

            return assetObjects;
        }

        /// <summary>
        /// Gives the row only the functions whose target content type equals the template's tag; a
        /// null row or function list, or no match, leaves the row unchanged.
        /// </summary>
        private static void ReformatRowValues(DataSourceRow row, string contentType, IEnumerable<CustomFormattingFunc> formattingFunctions)
        {
            if (row == null || formattingFunctions == null)
            {
                return;
            }

            var funcsByContentType = formattingFunctions.Where(f => f.TargetContentType == contentType).ToList();
            if (funcsByContentType.Any())
            {
                row.SetReformattingFunctions(funcsByContentType.ToList());
            }
        }

        /// <summary>
        /// Replace custom formatting functions as normal tags
        /// </summary>
        /// <param name="content">content with custom formatting</param>
        /// <param name="contentType">content type</param>
        /// <param name="customFormattingFunctions"></param>
        /// <returns></returns>
        [Localizable(false)]
        internal static string ReTaggedAllFormatting(string content, string contentType, out List<CustomFormattingFunc> customFormattingFunctions)
        {
            // Collects every Custom_ formatting call in the template and replaces each with the
            // value of its first parameter, returning the rewritten content and the calls. Search
            // order is DateTime, Time, DecimalOrMoney, Currency, Currency2; empty content is
            // returned as is with an empty list, and any failure is wrapped in a dedicated
            // exception.
            try
            {
                customFormattingFunctions = new List<CustomFormattingFunc>();
                if (string.IsNullOrEmpty(content))
                {
                    return content;
                }

                //Find Date Time formatting
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatDateTime", contentType, content));

                //Find Datetime(time part) formatting
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatTime", contentType, content));

                //Find Decimal/Money formatting
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatDecimalOrMoney", contentType, content));

                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatCurrency", contentType, content));

                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatCurrency2", contentType, content));

                //ReTag attributes with and without formatting
                foreach (var func in customFormattingFunctions)
                {
                    // Replace changes every occurrence, so identical calls are all rewritten on
                    // the first pass while the list still holds one entry per occurrence.
                    content = content.Replace(func.FunctionDefinition, func.Parameters.First().Value);
                }

                return content;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToReTagAllCustomFormattingFunctions(ex);
            }
        }

        /// <summary>
        /// Finds and returns all the custom functions
        /// </summary>
        /// <param name="funcName">custom func names</param>
        /// <param name="contentType">content type name</param>
        /// <param name="source">complete content</param>
        /// <returns>list of added formatting functions</returns>
        internal static List<CustomFormattingFunc> FindAllFormatting(
            string funcName, string contentType, string source)
        {
            // Pushes the start of every name directly followed by "("; each later ")" pops the
            // latest start and records the whole call. E.g. "x Custom_FormatTime(<%%T%%>,HH:mm:ss)
            // y" records "Custom_FormatTime(<%%T%%>,HH:mm:ss)". A ")" with no pending start is
            // ignored.
            try
            {
                var formattingFunctions = new List<CustomFormattingFunc>();

                var content = source.ToCharArray();

                var stack = new Stack<int>();

                //Find functions and bind parameters
                for (var i = 0; i < content.Length; i++)
                {
                    // The strict comparison leaves room for the character after the name, which
                    // must be "(", so "Custom_FormatCurrency" never matches the start of
                    // "Custom_FormatCurrency2(".
                    if (i + funcName.Length < content.Length)
                    {
                        var funcTag = new char[funcName.Length];
                        for (var j = 0; j < funcTag.Length; j++)
                        {
                            funcTag[j] = content[i + j];
                        }

                        var functionTag = new string(funcTag);
                        if (funcName == functionTag && content[i + funcName.Length] == '(')
                        {
                            stack.Push(i);
                        }
                    }

                    if (content[i] == ')' && stack.Count > 0)
                    {
                        //Get FuncTag

                        var startPosition = stack.Pop();
                        var numberOfChars = i - startPosition;
                        var fullFuncTag = source.Substring(startPosition, numberOfChars + 1);

                        formattingFunctions.Add(new CustomFormattingFunc(fullFuncTag, contentType));
                    }
                }

                return formattingFunctions;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToSearchCustomFormattingFunctions(ex);
            }
        }

        /// <summary>
        /// Converts row fields to name and text pairs; the first value wins for duplicate field
        /// names, and a null or empty list gives an empty dictionary.
        /// </summary>
        private static Dictionary<string, object> ToDictionary(List<ContentData> data)
        {
            try
            {
                var dataDict = new Dictionary<string, object>();
                if (data != null && data.Any())
                {
                    foreach (var val in data)
                    {
                        if (!dataDict.ContainsKey(val.FieldName))
                        {
                            // Note: we have to pass the formatted value here, since Liquid cannot call C# functions
                            // to format values.
                            dataDict.Add(val.FieldName, val.FieldValueAsText);
                        }
                    }
                }
                return dataDict;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToConvertRowToAMailMergeSRowFormat(ex);
            }
        }

        /// <summary>
        /// Separate any asset contents and returns the content after replacing the asset content with an element
        /// </summary>
        /// <param name="content">content to look into for identifying asset types</param>
        /// <param name="rootAssetId">root assets defines asset names to unique</param>
        /// <returns>complete content after replacing the asset with an element</returns>
        private Dictionary<string, string> ParseAssetContents(string content, ref int rootAssetId, out string finalOutput)
        {
            // Lifts marker-wrapped blocks out of content. E.g.
            // "A<![DYNAMIC_ASSET_CONTENT[x<![TABLE_ASSET_CONTENT[t]]>y]]>B": the inner table
            // closes first and becomes placeholder P1, then the dynamic block containing P1
            // becomes P2, leaving "AP2B". P2 is top level, so it becomes the tag
            // rootAssetContent_1 between the channel tags, with value "xty" after
            // ReConstructAssets expands P1 and strips markers.
            try
            {
                finalOutput = content;
                var rootAssetContents = new Dictionary<string, string>();

                const string dynamicAssetBegin = DynamicAssetBeginTag;
                const string tableAssetBegin = TableAssetBeginTag;
                const string assetEnd = AssetEndTag;

                var assetPositionToRead = new Stack<AssetPosition>();
                var charArray = content.ToCharArray();
                var innerContent = content;

                var rootAssets = new Dictionary<string, string>();

                for (int i = 0; i < charArray.Length; i++)
                {
                    //Main engine to find content between an asset
                    if (i + 2 < charArray.Length && charArray[i] == '<' && charArray[i + 1] == '!' && charArray[i + 2] == '[')
                    {
                        var assetContentBegin = new StringBuilder(128);

                        for (int j = 0; j < dynamicAssetBegin.Length; j++)
                        {
                            if (j + i < charArray.Length)
                            {
                                assetContentBegin.Append(charArray[j + i]);
                            }
                        }

                        // The table begin marker is shorter than the dynamic one, so what was read
                        // is cut back to it when it starts with it.
                        if (assetContentBegin.ToString().StartsWith(tableAssetBegin, StringComparison.Ordinal))
                        {
                            // The table marker is a prefix length shorter, so the read text is cut
                            // back before comparing.
                            assetContentBegin.Length = tableAssetBegin.Length;
                        }

                        var assetPosition = new AssetPosition();
                        // A "<![" that matches neither marker is left in place and scanning
                        // continues from the next character.
                        if (dynamicAssetBegin.Equals(assetContentBegin.ToString().Trim()) ||
                            tableAssetBegin.Equals(assetContentBegin.ToString().Trim()))
                        {
                            assetPosition.AssetType = dynamicAssetBegin.Equals(assetContentBegin.ToString().Trim())
                                ? "DynamicAsset"
                                : "TableAsset";
                            assetPosition.Position = i;
                            assetPositionToRead.Push(assetPosition);
                            // Skips past the marker so its characters are not scanned again.
                            i += assetContentBegin.Length - 1;
                        }
                    }
                    else if (assetPositionToRead.Count > 0 && i + 2 < charArray.Length && charArray[i] == ']' && charArray[i + 1] == ']' && charArray[i + 2] == '>')
                    {
                        var assetPosition = assetPositionToRead.Pop();

                        var start = assetPosition.Position;

                        // The cut spans both markers. The block is replaced by a placeholder of
                        // the channel tags around its type and an uppercase dash-less GUID, and
                        // scanning restarts at the block's start, so an outer block later closes
                        // around the inner placeholder.
                        var rootAssetString = innerContent.Substring(start, i - start + assetEnd.Length);

                        // Replace asset content with a random varchar of max length
                        var varcharString = string.Format(
                            "{2}{0}_{1}{3}",
                            assetPosition.AssetType,
                            Guid.NewGuid().ToString().Replace("-", string.Empty).ToUpper(),
                            _startTag,
                            _endTag);

                        rootAssets.Add(varcharString, rootAssetString);

                        innerContent = innerContent.Remove(start, i - start + assetEnd.Length);

                        innerContent = innerContent.Insert(start, varcharString);
                        i = start - 1;
                        charArray = innerContent.ToCharArray();
                    }
                }

                //select content from the original content to replace it as a child element
                finalOutput = innerContent;

                //Re-construct all root assets
                var rootAssetKeyCollection = rootAssets.Keys.ToList();
                var rootAssetKeyRemoveCollection = new List<string>();

                // Only placeholders still in the final content are top level; each gets a
                // rootAssetContent_N tag numbered from rootAssetId, and its text is rebuilt by
                // ReConstructAssets, which removes nested entries from rootAssets as it uses them.
                foreach (var rootAsset in rootAssetKeyCollection)
                {
                    if (innerContent.Contains(rootAsset))
                    {
                        rootAssetKeyRemoveCollection.Add(rootAsset);
                    }
                }

                foreach (var rootAsset in rootAssetKeyRemoveCollection)
                {
                    rootAssetKeyCollection.Remove(rootAsset);
                    var content2 = rootAssets[rootAsset];

                    rootAssets.Remove(rootAsset);

                    var rootAssetContent = ReConstructAssets(content2, rootAssets);

                    var name = $"{_startTag}rootAssetContent_{rootAssetId++}{_endTag}";

                    finalOutput = finalOutput.Replace(rootAsset, name);
                    rootAssetContents.Add(rootAsset, rootAssetContent);
                }

                return rootAssetContents;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToParseAssetContentOnAGivenRow(ex);
            }
        }

        /// <summary>
        /// Reconstructs an entire content after identified
        /// </summary>
        /// <param name="content">Individual content for an asset identified</param>
        /// <param name="assets">Reference loop back for identifying smaller assets in a given content to re-construct for AssetContent</param>
        /// <returns>reconstructed asset content excluding any ECP tags</returns>
        private string ReConstructAssets(string content, Dictionary<string, string> assets)
        {
            // Replaces every nested placeholder found in the content with its recursively rebuilt
            // text, removing each from the shared dictionary so it is used once, then trims and
            // strips both begin markers and the end marker.
            try
            {
                var keyCollection = assets.Keys.ToList();
                var inCollection = new List<string>();

                foreach (var assetKey in keyCollection)
                {
                    if (content.Contains(assetKey))
                    {
                        inCollection.Add(assetKey);
                    }
                }

                foreach (var key in inCollection)
                {
                    keyCollection.Remove(key);
                    var localContent = assets[key];

                    assets.Remove(key);

                    content = content.Replace(key, this.ReConstructAssets(localContent, assets));
                }

                const string dynamicAssetBegin = DynamicAssetBeginTag;
                const string tableAssetBegin = TableAssetBeginTag;
                const string assetEnd = AssetEndTag;

                content = content.Trim().Replace(dynamicAssetBegin, string.Empty);
                content = content.Trim().Replace(tableAssetBegin, string.Empty);
                content = content.Trim().Replace(assetEnd, string.Empty);

                return content;
            }
            catch (Exception ex)
            {
                throw OutboundDeliveryPelneRexException.FailedToReConstructAssetContentOnAGivenRow(ex);
            }
        }


		/// <summary>
		/// Gets the personalize content templates.
		/// </summary>
		protected List<PersonalizeContentTemplate> GetPersonalizeContentTemplates(
			string contentTemplateGroupId)
		{
			// Always generates and saves templates when none are stored for the key.
			try
			{
				return GetPersonalizeContentTemplates(contentTemplateGroupId, true, true);
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex);
				throw;
			}
		}
        /// <summary>
        /// Gets the personalize content templates.
        /// </summary>
        private List<PersonalizeContentTemplate> GetPersonalizeContentTemplates(
            string contentTemplateGroupId,
            bool forceGenerate,
            bool forceSave)
        {
            // Loads templates for the group key and channel from the document collection or the
            // relational table. Stored templates are returned as they are; so is the list when
            // forceGenerate is false. Otherwise templates are generated from the offer content, an
            // empty result is returned unsaved, and new templates are saved unless forceSave is
            // false.
            var allPersonalizeContent = new List<PersonalizeContentTemplate>();
            var action = (ActionChannelExecution)ProcessAction;

            if (ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
            {
                var currentTemplates = GetPersonalizeContentTemplatesFromNoSql(contentTemplateGroupId, action.Channel.ID, PersonalizeContentTemplateName);

                if (currentTemplates.Any())
                {
                    allPersonalizeContent.AddRange(currentTemplates);
                }

                if (!forceGenerate)
                {
                    return allPersonalizeContent;
                }

                if (allPersonalizeContent.Any())
                {
                    return allPersonalizeContent;
                }

                currentTemplates = this.GeneratePersonalizeContentTemplates();
                if (currentTemplates == null || !currentTemplates.Any())
                {
                    if (allPersonalizeContent.Any())
                    {
                        return allPersonalizeContent;
                    }

                    return allPersonalizeContent;
                }
                else
                {
                    allPersonalizeContent.AddRange(currentTemplates);
                }

                if (!forceSave)
                {
                    return allPersonalizeContent;
                }

                // One document per template holds the group key, template ID, channel ID,
                // execution ID, tag, raw source and creation time.
                var collection = allPersonalizeContent.Select(template =>
                {
                    var childRecord = new DocumentElementList();
                    childRecord.Add(ContentTemplateGroupIdName, contentTemplateGroupId);
                    childRecord.Add(ContentTemplateIdName, template.Id.ToString());
                    childRecord.Add(ChannelIdName, action.Channel.ID.ToString());
                    childRecord.Add(ChannelExecutionIdName, ChannelExecutionID);
                    childRecord.Add(ContentTypeName, template.Tag);
                    childRecord.Add(ContentName, template.Source);
                    childRecord.Add(DateCreated, DateTime.Now);

                    return childRecord;
                }).ToList();

                var theContext = ProcessInstance.DatabaseObjects.DocumentDatabaseFactory
                    .GetDatabaseConnector().GetNewExecutionContextNoDefinition();

                theContext.InsertIntoCollection(PersonalizeContentTemplateName, collection);

            }
            else
            {
                var personalizeContent =
    GetPersonalizeContentTemplatesFromDatabase(contentTemplateGroupId, action.Channel.ID);

                if (personalizeContent.Any())
                {
                    allPersonalizeContent.AddRange(personalizeContent);
                }

                if (!forceGenerate)
                {
                    return allPersonalizeContent;
                }

                if (allPersonalizeContent.Any())
                {
                    return allPersonalizeContent;
                }

                personalizeContent = this.GeneratePersonalizeContentTemplates();
                if (personalizeContent == null || !personalizeContent.Any())
                {
                    if (allPersonalizeContent.Any())
                    {
                        return allPersonalizeContent;
                    }

                    return allPersonalizeContent;
                }
                else
                {
                    allPersonalizeContent.AddRange(personalizeContent);
                }

                if (!forceSave)
                {
                    return allPersonalizeContent;
                }

                // Table and index creation queries run before the bulk insert, and each source is
                // stored as a JSON object with one Content property, which
                // GetPersonalizeContentTemplatesFromDatabase reads back.
                var schema = ProcessInstance.DatabaseObjects.QueryGenerator.WriteSchema;

                var index = new DatabaseIndex(ContentTemplateGroupIdName);
                var table = CreateContentTemplatesDatabaseTable(ProcessInstance.DatabaseObjects.QueryGenerator,
                    PersonalizeContentTemplateName);
                var createTableQueries = new List<string>();
                ProcessInstance.DatabaseObjects.QueryGenerator.GetQueryStrings_CreateTable(createTableQueries, table, null, string.Empty, true);
                ProcessInstance.DatabaseObjects.QueryGenerator.GetQueryStrings_IndexColumn(createTableQueries, schema,
                    PersonalizeContentTemplateName,
                    index);
                ProcessInstance.DatabaseObjects.DatabaseAccess.Execute(createTableQueries);

                var transferTable = new DataTable();
                transferTable.Columns.Add(new DataColumn(ContentTemplateGroupIdName, typeof(string)));
                transferTable.Columns.Add(new DataColumn(ContentTemplateIdName, typeof(string)));
                transferTable.Columns.Add(new DataColumn(ChannelIdName, typeof(string)));
                transferTable.Columns.Add(new DataColumn(ChannelExecutionIdName, typeof(int)));
                transferTable.Columns.Add(new DataColumn(ContentTypeName, typeof(string)));
                transferTable.Columns.Add(new DataColumn(ContentName, typeof(string)));
                transferTable.Columns.Add(new DataColumn(DateCreated, typeof(DateTime)));


                foreach (var template in allPersonalizeContent)
                {
                    // System.Text.Json escapes HTML-sensitive characters such as < and > by
                    // default; reading with Newtonsoft restores them.
                    var jsonContent = System.Text.Json.JsonSerializer.Serialize(new { Content = template.Source });

                    var transferRow = transferTable.NewRow();
                    transferRow[ContentTemplateGroupIdName] = contentTemplateGroupId;
                    transferRow[ContentTemplateIdName] = template.Id.ToString();
                    transferRow[ChannelIdName] = action.Channel.ID.ToString();
                    transferRow[ChannelExecutionIdName] = ChannelExecutionID;
                    transferRow[ContentTypeName] = template.Tag;
                    transferRow[ContentName] = jsonContent;
                    transferRow[DateCreated] = DateTime.Now;

                    transferTable.Rows.Add(transferRow);
                }

                ProcessInstance.DatabaseObjects.DatabaseAccess.PerformBulkInsert(schema, PersonalizeContentTemplateName, transferTable);
            }
            return allPersonalizeContent;
        }

        private List<PersonalizeContentTemplate> GetPersonalizeContentTemplatesFromNoSql(
            string contentTemplateGroupId, Guid channelId, string collectionName)
        {
            // Reads templates from the document collection whose group key and channel ID match,
            // requesting group key, template ID, content and type.
            IDocumentDatabaseReader theReader = null;
            try
            {
                var def = CreateContentTemplatesDocumentDefinition(collectionName);
                var filterRule = new DocumentDatabaseDecision { DocumentDefinition = def };
                filterRule.AddDecisionItem(ContentTemplateGroupIdName, null, contentTemplateGroupId);
                filterRule.AddDecisionItem(ChannelIdName, null, channelId);

                // This use of "Execution" is correct, this is not audience filter code.
                var context = ProcessInstance.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector()
                    .GetNewExecutionContext(def);
                context.AddFilterRule(filterRule);

                var opts = new DataReaderOptions();
                opts.Attributes.Add(new AttributeParameter { Name = ContentTemplateGroupIdName });
                opts.Attributes.Add(new AttributeParameter { Name = ContentTemplateIdName });
                opts.Attributes.Add(new AttributeParameter { Name = ContentName });
                opts.Attributes.Add(new AttributeParameter { Name = ContentTypeName });


                theReader = context.GetReader(ProcessInstance.ConnectionStrings.DataWarehouse, opts);
                var templates = new List<PersonalizeContentTemplate>();
                
                

                // ReadNext returns batches of records, each a list of name and value elements;
                // every record yields a template, with empty strings for missing fields.
                while (true)
                {
                    List<List<DataReaderAttribute>> theRow;
                    if (!theReader.ReadNext(out theRow))
                    {
                        break;
                    }

                    foreach (var record in theRow)
                    {
                        var groupId = string.Empty;
                        var id = string.Empty;
                        var type = string.Empty;
                        var jsonContent = string.Empty;

                        foreach (var recordElement in record)
                        {
                            switch (recordElement.ElementName)
                            {
                                case ContentTemplateGroupIdName:
                                    groupId = recordElement.Value?.ToString();
                                    break;
                                case ContentTemplateIdName:
                                    id = recordElement.Value?.ToString();
                                    break;
                                case ContentName:
                                    jsonContent = recordElement.Value?.ToString();
                                    break;
                                case ContentTypeName:
                                    type = recordElement.Value?.ToString();
                                    break;

                            }
                        }

                            var template = PersonalizeContentTemplate.Create(groupId, id, type, jsonContent);
                            templates.Add(template);

                    }

                }

                return templates;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                // FinalizeRead runs on success and on failure.
                theReader?.FinalizeRead();
            }
        }

        /// <summary>
        /// Get the personalize content templates (content in needed form) associated with a particular content group id.
        /// </summary>
        /// <param name="contentTemplateGroupId">content template grouping id</param>
        /// <returns>List of personalize content templates. Will returns empty list if there are no applicable content templates available for the given content template group id</returns>
        private List<PersonalizeContentTemplate> GetPersonalizeContentTemplatesFromDatabase(string contentTemplateGroupId,
            Guid channelId)
        {
            // Selects group key, template ID, content and type from the template table filtered by
            // group key and channel ID compared as strings, without deduplication and with
            // no-lock; table and index creation queries precede the select in the same list given
            // to GetDatatable.
            try
            {
                var table = CreateContentTemplatesDatabaseTable(ProcessInstance.DatabaseObjects.QueryGenerator, PersonalizeContentTemplateName);

                var groupIdColumn = table.GetColumn(ContentTemplateGroupIdName);
                var templateIdColumn = table.GetColumn(ContentTemplateIdName);
                var channelColumn = table.GetColumn(ChannelIdName);

                var groupIdAttribute = new AttributeColumn(groupIdColumn);
                var templateIdAttribute = new AttributeColumn(templateIdColumn);
                var channelAttribute = new AttributeColumn(channelColumn);

                var attributeGroup = new AttributeGroup(table.GetAsDefaultResolutionLevel(ContentTemplateGroupIdName)) {
                    groupIdAttribute,
                    templateIdAttribute,
                    new AttributeColumn(table.GetColumn(ContentName)),
                    new AttributeColumn(table.GetColumn(ContentTypeName))
                };

                var rule = new SelectionRule(string.Empty, attributeGroup.ResolutionLevel);

                var criteriaList = new CriteriaList(string.Empty, table);

                rule.AddCriteria(criteriaList);

                criteriaList.Add(
                    new CriterionAttributeComparison(groupIdAttribute,
                        new AttributeConstant(contentTemplateGroupId, ColumnDataType.String)));
                criteriaList.Add(
                    new CriterionAttributeComparison(channelAttribute,
                        new AttributeConstant(channelId.ToString(), ColumnDataType.String)));

                var sampler = new DataSamplerSelect(attributeGroup)
                {
                    DeduplicationRule = eDeduplicationRule.NoDeduplication,
                    ApplyNoLock = true,
                };
                sampler.Filters.Add(rule);

                var indexColumns = new List<string> { ContentTemplateGroupIdName, ContentTemplateIdName };
                var index = new DatabaseIndex(ContentTemplateGroupIdName, indexColumns);
                var schema = ProcessInstance.DatabaseObjects.QueryGenerator.WriteSchema;
                var queries = new List<string>();
                ProcessInstance.DatabaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null,
                    string.Empty,
                    true);
                ProcessInstance.DatabaseObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, schema,
                    PersonalizeContentTemplateName,
                    index);
                var getData = ProcessInstance.DatabaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
                queries.AddRange(getData);

                var dt = ProcessInstance.DatabaseObjects.DatabaseAccess.GetDatatable(queries);
                var allRows = new List<PersonalizeContentTemplate>();
                foreach (DataRow row in dt.Rows)
                {
                    var groupId = row[ContentTemplateGroupIdName].ToString();
                    var templateId = row[ContentTemplateIdName].ToString();
                    var content = row[ContentName].ToString();
                    var tag = row[ContentTypeName].ToString();

                    // Rows whose content or decoded Content property is blank are skipped.
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        var contentAsJson = JsonConvert.DeserializeAnonymousType(
                            content,
                            new { Content = string.Empty });
                        if (!string.IsNullOrWhiteSpace(contentAsJson?.Content))
                        {
                            var template = PersonalizeContentTemplate.Create(groupId, templateId, tag,  contentAsJson.Content);
                            allRows.Add(template);
                        }
                    }
                }
                return allRows;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Document definition for the template collection with the same seven elements as the
        /// relational table; the two IDs are typed as GUID here while the table stores them as
        /// strings.
        /// </summary>
        private static DocumentDatabaseDefinition CreateContentTemplatesDocumentDefinition(string collectionName)
        {
            var asdf = new DocumentDatabaseObject
            {
                DisplayName = collectionName,
                Name = collectionName,
                Elements = new ObservableCollection<DocumentElement>(),
                EmbeddedObjects = new ObservableCollection<DocumentDatabaseObject>()
            };

            asdf.Elements.Add(new DocumentElement
            {
                DisplayName = ContentTemplateGroupIdName,
                Name = ContentTemplateGroupIdName,
                PathName = ContentTemplateGroupIdName,
                DataType = ColumnDataType.GUID
            });

            asdf.Elements.Add(new DocumentElement
            {
                DisplayName = ContentTemplateIdName,
                Name = ContentTemplateIdName,
                PathName = ContentTemplateIdName,
                DataType = ColumnDataType.GUID
            });

            asdf.Elements.Add(new DocumentElement
            {
                DisplayName = ChannelIdName,
                Name = ChannelIdName,
                PathName = ChannelIdName,
                DataType = ColumnDataType.String
            });

            asdf.Elements.Add(new DocumentElement
            {
                DisplayName = ChannelExecutionIdName,
                Name = ChannelExecutionIdName,
                PathName = ChannelExecutionIdName,
                DataType = ColumnDataType.Integer
            });

            asdf.Elements.Add(new DocumentElement
            {
                DisplayName = ContentTypeName,
                Name = ContentTypeName,
                PathName = ContentTypeName,
                DataType = ColumnDataType.String
            });

            asdf.Elements.Add(new DocumentElement
            {
                DisplayName = ContentName,
                Name = ContentName,
                PathName = ContentName,
                DataType = ColumnDataType.String
            });

            asdf.Elements.Add(new DocumentElement
            {
                DisplayName = DateCreated,
                Name = DateCreated,
                PathName = DateCreated,
                DataType = ColumnDataType.DateTime
            });

            return new DocumentDatabaseDefinition
            {
                Name = collectionName,
                CollectionName = collectionName,
                JSONDocumentDefinition = JsonConvert.SerializeObject(asdf)
            };
        }

        /// <summary>
        /// Creates the database table (based on schema) to store personalize content template
        /// </summary>
        /// <param name="queryGenerator">to access database specific queries</param>
        /// <param name="tableName">name of the table to persist</param>
        /// <returns>created database table</returns>
        private static DatabaseTable CreateContentTemplatesDatabaseTable(IQueryGenerator queryGenerator, string tableName)
        {
            // Columns hold 100 characters for group key, template ID and channel ID, 50 for the
            // content type, and the generator's JSON type for content; the table name is limited
            // by the generator.
            var table = new DatabaseTable
            {
                TableName = queryGenerator.GetDBLimitedFieldName(tableName),
                Schema = queryGenerator.WriteSchema
            };

            table.AddColumn(ContentTemplateGroupIdName, ColumnDataType.String,
                queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            table.AddColumn(ContentTemplateIdName, ColumnDataType.String,
                queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            table.AddColumn(ChannelIdName, ColumnDataType.String,
                queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            table.AddColumn(ChannelExecutionIdName, ColumnDataType.Integer,
                queryGenerator.GetDatabaseType(ColumnDataType.Integer));
            table.AddColumn(ContentTypeName, ColumnDataType.String,
                queryGenerator.GetDatabaseType(ColumnDataType.String, 50));
            table.AddColumn(ContentName, ColumnDataType.String,
                queryGenerator.GetJsonDataType());
            table.AddColumn(DateCreated, ColumnDataType.DateTime,
                queryGenerator.GetDatabaseType(ColumnDataType.DateTime));
            return table;
        }

        /// <summary>
        /// Generates the persoalize content for the fulfilled buckets
        /// </summary>
        /// <returns>list of personalize content templates</returns>
        private List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
        {
            // Renders the offer's content for the channel as a non-test message and returns it as
            // a single template tagged "TEXT".
            try
            {
                var template = (OutboundDeliveryOffer)((ActionChannelExecution)ProcessAction).OfferTemplate;
                var channel = (ChannelOutboundDelivery)((ActionChannelExecution)ProcessAction).Channel;
                string messageContent = this.CreateOutboundContent(channel, template, false);
                return new List<PersonalizeContentTemplate>
                {
                    PersonalizeContentTemplate.Create("TEXT", messageContent)
                };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Creates mail merge message content for the given arguments
        /// </summary>
        /// <param name="channel">to access channel specific configurations</param>
        /// <param name="template">to access template configurations as an outbound delivery offer type</param>
        /// <param name="isTest">Specifies the content is meant for a test message</param>
        /// <returns>message content</returns>
        private string CreateOutboundContent(ChannelOutboundDelivery channel, OutboundDeliveryOffer template,
            bool isTest)
        {
            // Gets the channel execution object and renders the offer's outbound content through
            // BuildMessageContent.
            try
            {
                var chExecution = this.GetChannelExecutionObject();

                return BuildMessageContent(chExecution, channel, template.OutboundDeliveryContent, isTest);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the Custom Configuration options required to perform mail merge operation
        /// </summary>
        /// <returns>MailMergeConfigurationOptions</returns>
        private IPersonalizeContentConfigurationOptions GetPersonalizeContentConfigurationOptions(IEnumerable<PersonalizeContentTemplate> templates)
        {
            // Builds mail merge parameters for the templates, the channel and the offer.
            // GetCustomFormattingFunctions also rewrites the template sources, so the templates
            // passed in hold bare placeholders afterwards.
            try
            {
                var processAction = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelOutboundDelivery)processAction.Channel;
                var offerTemplate = (OutboundDeliveryOffer)processAction.OfferTemplate;

                var tableAssetsAttributeNames = ExportedAttributes
                    .Where(a => a is AttributeXML)
                    .Select(a => this.ReformatAttributeName(a)).ToList();

                var templateList = templates.ToList();

                return new MailMergeParameters
                {
                    Templates = templateList,
                    FormattingFunctions = GetCustomFormattingFunctions(templateList),
                    ChannelExecutionID = ChannelExecutionID,
                    ChannelName = ExportHelper.ReformatAttributeName(channel.Name),
                    ClientID = GetCurrentClientId().ToString(),
                    RpContactIdAttribute = _attrRPContactID,
                    OutboundTemplate = offerTemplate,
                    Channel = channel,
                    TableAssetsAttributeNames = tableAssetsAttributeNames,
                };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Rewrites each template's source through ReTaggedAllFormatting with UpdateSource and
        /// gathers all formatting calls, each tagged with its template's tag; null templates give
        /// an empty list and templates with empty source are skipped.
        /// </summary>
        private static IEnumerable<CustomFormattingFunc> GetCustomFormattingFunctions(IEnumerable<PersonalizeContentTemplate> templates)
        {
            try
            {
                var formattingFunctions = new List<CustomFormattingFunc>();

                if (templates == null)
                {
                    return formattingFunctions;
                }

                foreach (var personalizeContentTemplate in templates)
                {
                    if (!string.IsNullOrEmpty(personalizeContentTemplate.Source))
                    {
                        var content = ReTaggedAllFormatting(personalizeContentTemplate.Source, personalizeContentTemplate.Tag, out var taggedFunctions);

                        personalizeContentTemplate.UpdateSource(content);
                        formattingFunctions.AddRange(taggedFunctions);
                    }
                }

                return formattingFunctions;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private string ReformatAttributeName(IAttribute attribute)
        {
            return ReformatAttributeName(attribute, _attrRPContactID);
        }

        /// <summary>
        /// Uses the contact ID attribute's column name when it matches the attribute's, ignoring
        /// case, otherwise the attribute's own column name, then reformats it; a null attribute
        /// gives an empty string.
        /// </summary>
        private static string ReformatAttributeName(IAttribute attribute, IAttribute rpContactIdAttribute)
        {
            var attrName = string.Empty;
            if (rpContactIdAttribute != null && attribute != null && string.Equals(rpContactIdAttribute.DatabaseColumnName, attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
            {
                attrName = rpContactIdAttribute.DatabaseColumnName;
            }

            if (string.IsNullOrEmpty(attrName) && attribute != null)
            {
                attrName = attribute.DatabaseColumnName;
            }

            if (!string.IsNullOrEmpty(attrName))
            {
                return ExportHelper.ReformatAttributeName(attrName);
            }

            return attrName;
        }

        #endregion

        #region TableText

        /// <summary>
        /// Writes a header line and a dashed separator for text default tables shown with headers.
        /// Names are padded or cut to the column's text width, e.g. "Name" at width 10 gives "Name"
        /// plus six spaces, and "VeryLongColumnName" at width 8 gives "VeryLong"; a width of 0
        /// gives an empty name and a single dash.
        /// </summary>
        [Localizable(false)]
        private static void DoGetTextTableDefinition(
            DynamicTableContent tableObject,
            StringBuilder textBuilder)
        {
            if (tableObject.DisplayMode != RepeaterDisplayMode.DefaultTable)
            {
                return;
            }

            if (!tableObject.ShowHeaders)
            {
                return;
            }

            StringBuilder headerBuilder = new StringBuilder(64);
            StringBuilder seperatorBuilder = new StringBuilder(64);

            for(int index = 0; index < tableObject.Columns.Count; index++)
            {
                var column = tableObject.Columns[index];

                // Format the column headings bearing in mind specified column widths.
                string colAttributeName = column.Name;
                colAttributeName = (colAttributeName.Length < column.TextColumnLength)
                    ? colAttributeName.PadRight(column.TextColumnLength)
                    : colAttributeName.Substring(0, column.TextColumnLength);

                headerBuilder.Append(colAttributeName);
                seperatorBuilder.Append(colAttributeName.Length > 0 ? "-".PadRight(colAttributeName.Length, '-') : "-");

                if (index < tableObject.Columns.Count - 1)
                {
                    int whiteSpaceCount = 1;

                    // Tabs between columns depend on the padded length: under 7 gives 5, 8–14
                    // gives 4, 15–22 gives 3, 23–29 gives 2 and over 29 gives 1; exactly 7 matches
                    // no branch and keeps 1. No tabs follow the last column.
                    if (colAttributeName.Length < 7)
                        whiteSpaceCount = 5;
                    else if (colAttributeName.Length > 7 && colAttributeName.Length <= 14)
                        whiteSpaceCount = 4;
                    else if (colAttributeName.Length > 14 && colAttributeName.Length <= 22)
                        whiteSpaceCount = 3;
                    else if (colAttributeName.Length > 22 && colAttributeName.Length <= 29)
                        whiteSpaceCount = 2;
                    else if (colAttributeName.Length > 29)
                        whiteSpaceCount = 1;

                    var whiteSpaceString = GenerateTabCharacters(whiteSpaceCount);
                    headerBuilder.Append(whiteSpaceString);
                    seperatorBuilder.Append(whiteSpaceString);
                }
            }

            textBuilder.AppendLine(headerBuilder.ToString());
            textBuilder.AppendLine(seperatorBuilder.ToString());
        }

        /// <summary>
        /// Returns count tab characters; zero or a negative count gives an empty string.
        /// </summary>
        [Localizable(false)]
        private static string GenerateTabCharacters(int count)
        {
            var tabBuilder = new StringBuilder(128);
            for (var index = 0; index < count; index++)
            {
                tabBuilder.Append('\t');
            }
            return tabBuilder.ToString();
        }

        #endregion

        #region Content Format Embedded object requested

        /// <summary>
        /// Searches the offer content's embedded objects for the attribute's format; content
        /// without embedded objects gives null, and any exception is logged and also gives null.
        /// </summary>
        private IContentFormat GetContentFormat(IAttribute attribute, OutboundDeliveryOffer template)
        {
            try
            {
                IContentFormat format = null;
                if (template.OutboundDeliveryContent != null && template.OutboundDeliveryContent.GetAllEmbeddedObjects()
                    .Any())
                {
                    format = GetFormat(template.OutboundDeliveryContent, attribute);
                }

                return format;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return null;
            }
        }

        /// <summary>
        /// For text content, the first embedded object linked to an attribute with the same ID
        /// supplies its format; other embedded objects are searched recursively through their
        /// linked objects.
        /// </summary>
        private IContentFormat GetFormat(INotifyPropertyChanged currentObject, IAttribute attribute)
        {
            if (currentObject == null || attribute == null)
            {
                return null;
            }

            var textContainer = currentObject as ITextContent;
            if (textContainer != null)
            {
                if (!textContainer.GetAllEmbeddedObjects().Any())
                {
                    return null;
                }

                IContentFormat format = null;
                foreach (var embeddedObject in textContainer.GetAllEmbeddedObjects())
                {
                    format = embeddedObject.LinkedObject is IAttribute && embeddedObject.LinkedObject.ID == attribute.ID
                        ? embeddedObject.ContentFormat
                        : GetFormat(embeddedObject.LinkedObject, attribute);
                    if (format != null)
                    {
                        break;
                    }
                }

                return format;
            }

            var dynamicContent = currentObject as DynamicContent;
            if (dynamicContent == null)
            {
                return null;
            }

            foreach (DynamicContentItem item in dynamicContent.ContentList)
            {
                GetFormat(item.Content, attribute);
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Accepts a string dynamic content attribute value returning the same, with single-quote (') escapes if one is found.
        /// Warning: Attribute values containing single-quote will result in bad assets being generated into MailMerge output!
        /// </summary>
        /// <param name="val">Attribute value (contains, starts or ends with)</param>
        /// <returns>String containing escapes when found for single-quote</returns>
        private static string TrimOrEscapeDynamicContentValue(string val)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return val;
            }

            val = Utils.EncodeNonAsciiCharacters(val);

            if (val.Contains("\r\n"))
            {
                val = val.Replace("\r\n", string.Empty);
            }

            if (val.Contains('\n'))
            {
                val = val.Replace("\n", string.Empty);
            }

            if (val.Contains('"'))
            {
                val = val.Replace("\"", "\\u0022"); // Unicode escape for double-quotes
            }

            if (!val.Contains('\''))
            {
                return val;
            }

            return val.Replace("'", "\\'");
        }
    }
}
