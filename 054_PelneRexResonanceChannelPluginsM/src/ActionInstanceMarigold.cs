/*
 * Part of the channel action instance that keeps its persisted execution state and turns each
 * embedded content object into the personalization markup the channel's email templates expect.
 * GenerateContentTag dispatches on the object's runtime type: attributes become either
 * custom-table xml_attribute expressions or personalization field names with a formatting tag,
 * images become a single img element, tables and dynamic contents become asset tokens or inline
 * templates, and anything else goes to the base class. The same call gives different output
 * depending on instance flags read from fields: custom-table tagging, triggered-campaign execution
 * and text-template creation. Nested dynamic content is tracked through per-ID counters in
 * _topLevelEmbeddedObjects, which GenerateContentTag raises and lowers around each parent it
 * renders. The API provider is built lazily under a lock and then cached, and TidyUp removes the
 * instance's working directory and personalize templates.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Content;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using IO = System.IO;
using PelneRex.Resonance.Process.Interactions.Web;
using System.Collections.Immutable;
using System.Text.Json;
using System.Globalization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
    {
        private const int MaxReportedSendFaults = 20;
        private int _sendFaultReportCount;

        private IReadOnlyList<string> _tableAssetNames;

        /// <summary>
        /// Field mappings passed to the helper that resolves personalization attribute names, in
        /// both the classic and the templating form.
        /// </summary>
        private DataFieldMap[] _customDataFieldMappings;

        private ConcurrentQueue<BatchProcessedContactsArgs> _batchExportContactQueue;

        /// <summary>
        /// Row-set variable written as the first argument of every xml_attribute expression;
        /// custom-table tags are produced only when tagging is enabled and this value is not blank.
        /// </summary>
        private string _customTableRowSetVar;
        private bool _isCustomTableTaggingEnabled;
        /// <summary>
        /// When set, dynamic-content asset names get a "_txt" suffix and are registered as text
        /// content, and an operational test fulfillment renders the asset template inline.
        /// </summary>
        private bool _isCreatingTextTemplate;

        /// <summary>
        /// Chooses the triggered (operational) path in GenerateContentTag: templating syntax for
        /// formatted attributes, operational asset tokens for tables and dynamic contents, and
        /// token wrapping for top-level text and HTML content.
        /// </summary>
        private bool _isTriggeredCampaignExecution;
        internal const int EmptyReadConfirmationAttempts = 3;
        internal const int MaxEmptyReadsWithContentPending = 120;

        /// <summary>
        /// Each persisted property follows the same pattern: the setter returns early when the
        /// value is unchanged, so RaisePropertyChanged fires only on a real change.
        /// </summary>
        [SerializorProperty("lIv")]
        public long LastInvalidRowCount
        {
            get
            {
                return _lastInvalidRowCount;
            }
            set
            {
                if (_lastInvalidRowCount == value)
                {
                    return;
                }

                _lastInvalidRowCount = value;
                RaisePropertyChanged(nameof(LastInvalidRowCount));
            }
        }

        [SerializorProperty("auFiD")]
        public long AudienceFilterId
        {
            get
            {
                return _audienceFilterId;
            }
            set
            {
                if (_audienceFilterId == value)
                {
                    return;
                }

                _audienceFilterId = value;
                RaisePropertyChanged(nameof(AudienceFilterId));
            }
        }

        /// <summary>
        /// For list properties the equality test compares references, so adding items to the same
        /// list raises no change notification; only assigning a different list instance does.
        /// </summary>
        [SerializorProperty("iiD")]
        public List<long> ImportIds
        {
            get
            {
                return _importIds;
            }
            set
            {
                if (_importIds == value)
                {
                    return;
                }

                _importIds = value;
                RaisePropertyChanged(nameof(ImportIds));
            }
        }

        [SerializorProperty("bmId")]
        public long BatchImportId
        {
            get
            {
                return _batchImportId;
            }
            set
            {
                if (_batchImportId == value)
                {
                    return;
                }

                _batchImportId = value;
                RaisePropertyChanged(nameof(BatchImportId));
            }
        }

        [SerializorProperty("bmNm")]
        public string BatchImportName
        {
            get
            {
                return _batchImportName;
            }
            set
            {
                if (_batchImportName == value)
                {
                    return;
                }

                _batchImportName = value;
                RaisePropertyChanged(nameof(BatchImportName));
            }
        }

        [SerializorProperty("emId")]
        public long EmailFieldId
        {
            get
            {
                return _emailFieldId;
            }
            set
            {
                if (_emailFieldId == value)
                {
                    return;
                }

                _emailFieldId = value;
                RaisePropertyChanged(nameof(EmailFieldId));
            }
        }

        [SerializorProperty("cmpId")]
        public long CampaignId
        {
            get
            {
                return _campaignId;
            }
            set
            {
                if (_campaignId == value)
                {
                    return;
                }

                _campaignId = value;
                RaisePropertyChanged(nameof(CampaignId));
            }
        }

        [SerializorProperty("dsAd")]
        public string DynamicSenderAddress
        {
            get
            {
                return _dynamicSenderAddress;
            }
            set
            {
                if (_dynamicSenderAddress == value)
                {
                    return;
                }

                _dynamicSenderAddress = value;
                RaisePropertyChanged(nameof(DynamicSenderAddress));
            }
        }

        /// <summary>
        /// Read by GenerateContentTag to match image objects by ImageId; it must hold a list by
        /// then, because the lookup calls Where on it.
        /// </summary>
        [SerializorProperty("upIMG")]
        public List<ImageUrl> UploadedImages
        {
            get
            {
                return _uploadedImages;
            }
            set
            {
                if (_uploadedImages == value)
                {
                    return;
                }
                _uploadedImages = value;
                RaisePropertyChanged(nameof(UploadedImages));
            }
        }

        [SerializorProperty("sdID")]
        public long SeedId
        {
            get
            {
                return _seedId;
            }
            set
            {
                if (_seedId == value)
                {
                    return;
                }
                _seedId = value;
                RaisePropertyChanged(nameof(SeedId));
            }
        }


        /// <summary>
        /// A campaign seed filter, available for backwards compatibility only. This enables <see cref="CreateCampaignTrigger"/> to
        /// trigger an email from a test audience. This option is not exposed to COMET and will generally not be used.
        /// </summary>
        [SerializorProperty("sdFId")]
        public long? SeedFilterId
        {
            get
            {
                return _seedFilterId;
            }
            set
            {
                if (_seedFilterId == value)
                {
                    return;
                }
                _seedFilterId = value;
                RaisePropertyChanged(nameof(SeedFilterId));
            }
        }

        [SerializorProperty("cTg")]
        public Guid? ContentTemplateGroupId
        {
            get
            {
                return _contentTemplateGroupId;
            }
            set
            {
                if (_contentTemplateGroupId == value)
                {
                    return;
                }
                _contentTemplateGroupId = value;
                RaisePropertyChanged(nameof(ContentTemplateGroupId));
            }
        }

        private long _lastInvalidRowCount;
        private long _audienceFilterId;
        private List<long> _importIds;
        private long _batchImportId;
        private string _batchImportName;
        private long _emailFieldId;
        private long _campaignId;
        private string _dynamicSenderAddress;
        private List<ImageUrl> _uploadedImages;
        private long _seedId;
        private long? _seedFilterId;

        private Guid? _contentTemplateGroupId;

        private MarigoldApiProvider _apiProviderInstance;

        /// <summary>
        /// The provider is created once, inside the lock, so concurrent first reads share one
        /// instance. It requires ProcessAction to be an ActionChannelExecution whose Channel is the
        /// channel type cast here, and ProcessInstance to carry connection strings; otherwise the
        /// casts or null-forgiving dereferences throw on first access.
        /// </summary>
        internal MarigoldApiProvider ApiProviderInstance
        {
            get
            {
                lock (Locker)
                {
                    if (_apiProviderInstance != null)
                    {
                        return _apiProviderInstance;
                    }

                    var channel = (ChannelMarigold)((ActionChannelExecution)ProcessAction!).Channel!;
                    _apiProviderInstance = MarigoldApiProvider.Create(channel, ProcessInstance!.ConnectionStrings!.OperationDatabase, ProcessInstance!.ConnectionStrings!.ClientID);

                    return _apiProviderInstance;
                }
            }
        }

        /// <summary>
        /// True only when the channel resolves the offer template's effective purpose to
        /// Operational; unlike GenerateContentTag it casts without null checks, so it needs an
        /// EmailTemplate offer template.
        /// </summary>
        public bool IsTriggerCampaign
        {
            get
            {
                var processAction = ((ActionChannelExecution?)ProcessAction)!;
                var offerTemplate = (EmailTemplate)processAction.OfferTemplate!;
                return ((ChannelMarigold)processAction.Channel!).GetEffectiveOfferPurpose(offerTemplate) == MessageType.Operational;
            }
        }

        public override bool IsOverrideChannelExportSettingsEnabled => true;

        /// <summary>
        /// Returns the markup for one embedded object, chosen by the object's runtime type in
        /// order. Attribute, personalized link, image, table, dynamic content, text and HTML each
        /// have their own branch, and every other type falls back to the base implementation. Any
        /// exception is logged and then rethrown unchanged.
        /// </summary>
        public override string GenerateContentTag(ISerializor? embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
        {
            try
            {
                // These lookups are null-tolerant, so offerPurpose can be null; it is only used to
                // fill in the text of the exceptions thrown for unsupported table or nested
                // content.
                var processAction = (ActionChannelExecution?)ProcessAction;
                var offerTemplate = (EmailTemplate?)processAction?.OfferTemplate;
                var offerPurpose = ((ChannelMarigold?)processAction?.Channel)?.GetEffectiveOfferPurpose(offerTemplate);

                // A null object yields an empty string before any type dispatch.
                if(embeddedObject is null)
                    return string.Empty;

                if (embeddedObject is IAttribute attribute)
                {
                    // Custom-table tagging takes priority over normal personalization, provided a
                    // row-set variable is available. Decimal formats are tested first, then other
                    // attribute formats, then the attribute's own data type as the default.
                    if (_isCustomTableTaggingEnabled && !string.IsNullOrWhiteSpace(_customTableRowSetVar))
                    {
                        var attributeName = MarigoldHelper.ReformatAttributeName(attribute);
                        // Example: with row variable "row", attribute "Price", Currency style, two
                        // decimals and current culture "en-GB", this produces
                        // {{xml_attribute(row,'Price','currency','',2,'en-GB')}}; the quadruple
                        // braces in the interpolated string emit the double braces.
                        if (contentFormat is DecimalAttributeFormat decimalCustomTableTagFormat)
                        {
                            if (decimalCustomTableTagFormat.DecimalDisplay == DecimalStyle.Currency)
                            {
                                // currency = '' will default to the currency code in the plugin settings
                                return $"{{{{xml_attribute({_customTableRowSetVar},'{attributeName}','currency','',{decimalCustomTableTagFormat.NumberOfDecimalPlaces},'{CultureInfo.CurrentCulture.Name}')}}}}";
                            }
                            else
                            {
                                // Non-currency decimal styles still use the 'currency' type but
                                // pass the format string taken from the decimal format.
                                return $"{{{{xml_attribute({_customTableRowSetVar},'{attributeName}','currency','{decimalCustomTableTagFormat.GetSystemFormat(offerTemplate?.SystemDateFormat)}')}}}}";
                            }
                        }
                        else if (contentFormat is IAttributeContentFormat attributeFormat)
                        {
                            // date time formats 
                            return $"{{{{xml_attribute({_customTableRowSetVar},'" + attributeName + "','" + ((attributeFormat is DateAttributeFormat) ? "date" : (attributeFormat is TimeAttributeFormat) ? "time" : string.Empty) + "','" + attributeFormat.GetSystemFormat(offerTemplate?.SystemDateFormat) + "')}}";
                        }
                        else if (attribute.DataType == ColumnDataType.Date || attribute.DataType == ColumnDataType.DateTime)
                        {
                            // default conditions for custom table tags
                            return "{{xml_attribute(" + _customTableRowSetVar + ",'" + attributeName + "','date','" + offerTemplate?.SystemDateFormat + "')}}";
                        }
                        else if (attribute.DataType == ColumnDataType.Time)
                        {
                            return "{{xml_attribute(" + _customTableRowSetVar + ",'" + attributeName + "','time','" + @"HH:mm:ss" + "')}}";
                        }
                        else if (attribute.DataType == ColumnDataType.Decimal || attribute.DataType == ColumnDataType.Money)
                        {
                            return "{{xml_attribute(" + _customTableRowSetVar + ",'" + attributeName + "','currency','#.00" + "')}}";
                        }
                        else
                        {
                            return "{{xml_attribute(" + _customTableRowSetVar + ", '" + attributeName + "')}}";
                        }
                    }
                    else
                    {
                        // The classic formatting tag starts empty and stays empty for types
                        // without a date or decimal rule, leaving the bare attribute name.
                        var formattingTag = string.Empty;
                        // A date tag is only considered when an offer template exists; the
                        // template's date format is used unless the content format explicitly
                        // overrides it.
                        if (offerTemplate is not null && (attribute.DataType == ColumnDataType.Date || attribute.DataType == ColumnDataType.DateTime))
                        {
                            //overridden for a date attribute
                            if (contentFormat is DateAttributeFormat dateFormat && dateFormat.IsOverridingTemplateDateFormat)
                                formattingTag = dateFormat.GetSystemFormat(offerTemplate.SystemDateFormat);
                            else
                                formattingTag = offerTemplate.SystemDateFormat;

                            // The "d:" prefix is added only to a non-blank format, so "dd/MM/yyyy"
                            // becomes "d:dd/MM/yyyy" and a blank format leaves no tag.
                            if (!string.IsNullOrWhiteSpace(formattingTag))
                                formattingTag = "d:" + formattingTag;
                        }

                        // A decimal format replaces any earlier tag: Currency with 2 places gives
                        // "f:C2", None gives "f:", and Percentage uses its system format. Any
                        // other style leaves the tag unchanged.
                        if (contentFormat is DecimalAttributeFormat decimalFormat)
                        {
                            //overridden for a decimal attribute
                            if (decimalFormat.DecimalDisplay == DecimalStyle.Currency)
                                formattingTag = $"f:C{decimalFormat.NumberOfDecimalPlaces}";
                            else if (decimalFormat.DecimalDisplay == DecimalStyle.None)
                                formattingTag = $"f:";
                            else if (decimalFormat.DecimalDisplay == DecimalStyle.Percentage)
                                formattingTag = "f:" + decimalFormat.GetSystemFormat(offerTemplate?.SystemDateFormat);
                        }

                        // The resolved name includes the contact-key attribute and the standard
                        // email field name from settings, so the formatting tag computed above is
                        // part of the returned string.
                        var attributeName = MarigoldHelper.GetPersonalizeAttributeName(InstanceContactKey?.AttributeStaticID,
                                         AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName,
                                         attribute,
                                         _customDataFieldMappings,
                                         formattingTag);

                        // Templating syntax replaces the classic tag only in triggered execution,
                        // only when a classic tag was produced, and only when the helper reports
                        // that this object ID is not already among the top-level embedded objects.
                        if (!MarigoldHelper.IsEmbeddedObjectContains(this, embeddedObject.ID, _topLevelEmbeddedObjects)
                            && _isTriggeredCampaignExecution && !string.IsNullOrEmpty(formattingTag))
                        {
                            // New Templating
                            if (contentFormat is DecimalAttributeFormat decimalAttributeFormat)
                            {
                                // Numbers and currencies			Apply using the syntax "format_number:'numberformat'". The format is copied directly from C#.
                                //  format_number: 'n2' - Two decimal places, grouped thousand separators. Example: 3.14159 becomes 3.14.
                                //  format_number: 'n3' - Three decimal places, grouped thousand separators. Example: 3.14159 becomes 3.142.

                                // https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-numeric-format-strings#TableGFormatString
                                formattingTag = decimalAttributeFormat.DecimalDisplay == DecimalStyle.Currency ? $"format_number:'N{decimalAttributeFormat.NumberOfDecimalPlaces}'" : $"format_number:'{decimalAttributeFormat.GetSystemFormat(offerTemplate?.SystemDateFormat)}'";
                            }
                            else
                            {
                                // Dates			Apply using the syntax "format_date:'dateformat'". The format is copied directly from C#.
                                //  format_date: 'HH:mm' - Example: 13:57.
                                //  format_date: 'd MMMM yyyy' - Example: 2 February 2022
                                if (contentFormat is IAttributeContentFormat formatContent)
                                {
                                    // https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-date-and-time-format-strings
                                    var formatDate = formatContent.GetSystemFormat(offerTemplate?.SystemDateFormat)?.Replace(",", "%2C");
                                    // Commas in the date format are written as %2C, so "d MMM,
                                    // yyyy" becomes format_date:'d MMM%2C yyyy'.
                                    formattingTag = $"format_date:'{formatDate}'";
                                }
                            }

                            if (string.IsNullOrWhiteSpace(formattingTag) && !string.IsNullOrWhiteSpace(offerTemplate?.SystemDateFormat) && (attribute.DataType == ColumnDataType.Date || attribute.DataType == ColumnDataType.DateTime))
                            {
                                formattingTag = $"format_date:'{offerTemplate?.SystemDateFormat}'";
                            }
                            else if (string.IsNullOrWhiteSpace(formattingTag) && attribute.DataType == ColumnDataType.Time)
                            {
                                formattingTag = $"format_date:'{@"HH:mm:ss"}'";
                            }
                            else if (string.IsNullOrWhiteSpace(formattingTag) && (attribute.DataType == ColumnDataType.Decimal || attribute.DataType == ColumnDataType.Money))
                            {
                                formattingTag = $"format_number:'N'";
                            }

                            // The templating name is rebuilt without the contact-key attribute and
                            // replaces the classic name computed earlier.
                            attributeName = MarigoldHelper.GetPersonalizeTemplatingAttributeName(AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, attribute, _customDataFieldMappings, formattingTag);
                        }
                        return attributeName;
                    }
                }
                else if (embeddedObject is PersonalizedLink personalizedLink)
                {
                    // Links are rendered as HTML or plain text to match the output, then converted
                    // to channel content with the test-fulfillment flag passed through.
                    return isHTML 
                        ? personalizedLink.GenerateHTML(false, false).GetChannelContent(this, false, isTestFulfillment)
                        : personalizedLink.GenerateText(false).GetChannelContent(this, false, isTestFulfillment);
                }
                else if ((embeddedObject is IImageContent) ||
                        (embeddedObject is ExternalFileObject externalFile && embeddedObject.SubTypeName.Equals("Image", StringComparison.InvariantCultureIgnoreCase))  || 
                        (embeddedObject is IWebDynamicContent image && image.IsOutboundRealtimeActivated))
                {
                    // Realtime dynamic images never get a format, so their img element has only
                    // src and an alt taken from the object name, with no id, class or style.
                    ImageContentFormat? format = null;
                    var dynamicImage = embeddedObject as IWebDynamicContent;
                    string name;
                    string url;

                    if (dynamicImage != null)
                    {
                        url = GetRealtimeDynamicImageURL(dynamicImage, contentFormat);
                        name = embeddedObject.Name;
                    }
                    else
                    {
                        // Only the first uploaded image whose ImageId equals the object ID is
                        // used; an image that was never uploaded falls back to the base tag.
                        var uploadedImage = UploadedImages.Where(upl => upl.ImageId == embeddedObject.ID).FirstOrDefault();
                        if(uploadedImage is null)
                            return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
                        
                        name = uploadedImage.Name;
                        url = uploadedImage.FileUrl;
                        if(uploadedImage.Format is not null)
                        {
                            format = uploadedImage.Format;
                        }
                        // A URL-only format returns the file URL wrapped in double quotes, with no
                        // img element.
                        if (format?.RenderURLOnly == true)
                        {
                            return $"\"{uploadedImage.FileUrl}\"";
                        }
                    }
                    
                    // XElement escapes attribute values, so characters such as quotes or
                    // ampersands in the URL, alt text or CSS cannot break the generated markup.
                    var img = new XElement("img");
                    img.SetAttributeValue("src", url);
                    if (!string.IsNullOrWhiteSpace(format?.HTML_ID))
                    {
                        img.SetAttributeValue("id", format.HTML_ID);
                    }
                    if (!string.IsNullOrWhiteSpace(format?.HTML_Class))
                    {
                        img.SetAttributeValue("class", format.HTML_Class);
                    }
                    // Explicit alt text wins; otherwise the image or object name becomes the alt
                    // text.
                    if (!string.IsNullOrWhiteSpace(format?.AltText))
                    {
                        img.SetAttributeValue("alt", format.AltText);
                    }
                    else
                    {
                        img.SetAttributeValue("alt", name);
                    }

                    string? css = null;
                    if (format != null)
                    {
                        // AddIfNotExists keeps any property already in the format's own CSS, so
                        // explicit styles override the border and float defaults.
                        var helper = new CSSStyleHelper(format.CSSStyle);
                        if (format.Border.HasValue)
                        {
                            // A border of 0 or less yields border-width 0px; a border of 2 yields
                            // border-style solid and border-width 2px.
                            if (format.Border.Value <= 0)
                            {
                                helper.AddIfNotExists("border-width", "0px");
                            }
                            else
                            {
                                helper.AddIfNotExists("border-style", "solid");
                                helper.AddIfNotExists("border-width", format.Border.Value + "px");
                            }
                        }
                        // The float value is the alignment enum member name in lower case.
                        helper.AddIfNotExists("float", format.Alignment.ToString().ToLower());
                        css = helper.GetCSSString();
                    }

                    if (!string.IsNullOrWhiteSpace(css))
                    {
                        img.SetAttributeValue("style", css);
                    }

                    // DisableFormatting keeps the element on one line with no added indentation.
                    return img.ToString(SaveOptions.DisableFormatting);
                }

                else if (embeddedObject is DynamicTableContent tbl)
                {
                    // Tables are supported only in triggered execution: a top-level table is
                    // wrapped in an operational table token, while a nested one returns its
                    // template inline.
                    if (_isTriggeredCampaignExecution)
                        return _topLevelEmbeddedObjects.ContainsKey(tbl.ID)
                             ? MarketingDynamicAssetTokenizer.CreateOperationalTableAssetToken(tbl.ID, CreateOperationalDynamicTableAssetTemplate(tbl, isHTML, isTestFulfillment))
                             : CreateOperationalDynamicTableAssetTemplate(tbl, isHTML, isTestFulfillment);

                    throw MarigoldUserException.TableAssetsAreNotSupportedForTypeOfEmailOffer(offerPurpose?.ToString());
                }
                
                else if (embeddedObject is DynamicContent dynamicContent)
                {
                    // True only when this content is registered as top-level and its counter is 0;
                    // a counter above 0 means a parent is currently rendering it.
                    var isParentEmbedded = _topLevelEmbeddedObjects.ContainsKey(dynamicContent.ID) && _topLevelEmbeddedObjects[dynamicContent.ID] == 0;

                    string assetName;

                    if (_isTriggeredCampaignExecution)
                    {
                        // context : API email. 
                        // Purpose : API email supports embedded objects.
                        // embedded dynamic contents can at level 1 or level N
                        // get a count of the number of dynamic content objects that is directly embedded in this content
                        var children = dynamicContent.GetEmbeddedObjects<DynamicContent>();
                        // Each direct child that is also top-level goes from 0 to 1. If building
                        // this parent's template reaches a child through this method, that child
                        // sees a non-zero counter and returns its template inline instead of a
                        // separate token.
                        foreach (var childContent in children)
                        {
                            // dynamic content is at level 1 if it is directly embedded in the email offer
                            if (_topLevelEmbeddedObjects.ContainsKey(childContent.ID) && _topLevelEmbeddedObjects[childContent.ID] == 0)
                                _topLevelEmbeddedObjects[childContent.ID]++;
                        }

                        // isParentEmbedded = false - is at root. (1 :n, where n is the number of levels of dynamic contents)
                        // isParentEmbedded = true - is at level 1.

                        // processing inner dynamic content first
                        if (!isParentEmbedded)
                        {
                            // Content not at level 1, including a child reached from its parent,
                            // returns its template directly without a token.
                            return CreateOperationalDynamicAssetTemplate(dynamicContent, isHTML, isTestFulfillment, offerTemplate);
                        }

                        assetName = CreateOperationalDynamicAssetTemplate(dynamicContent, isHTML, isTestFulfillment, offerTemplate);

                        // The level-1 content is wrapped in an operational asset token keyed by
                        // its ID.
                        string token = MarketingDynamicAssetTokenizer.CreateOperationalDynamicAssetToken(dynamicContent.ID, assetName);

                        // we need to reset the counter for the embedded dynamic content, because we processed it here before "GenerateContentTag" for child.
                        // furthermore, we don't want the embedded dynamic content at level n to be processed again by "GenerateContentTag".
                        foreach (var childContent in children)
                        {
                            // Children are restored to 0 after the parent's template is built, so
                            // their counters are ready for the next tag request.
                            if (_topLevelEmbeddedObjects.ContainsKey(childContent.ID) && _topLevelEmbeddedObjects[childContent.ID] > 0)
                                _topLevelEmbeddedObjects[childContent.ID]--;
                        }
                        return token;
                    }
                    else
                    {
                        // context : vis-à-vis email. 
                        // Purpose : does not support nested embedded objects, exception
                        if (isTestFulfillment && _isCreatingTextTemplate && offerPurpose == MessageType.Operational)
                        {
                            // In an operational test fulfillment that builds the text template,
                            // the asset template is rendered inline rather than registered as an
                            // asset.
                            return CreateOperationalDynamicAssetTemplate(dynamicContent, isHTML, true, offerTemplate);
                        }
                        else if (!_topLevelEmbeddedObjects.ContainsKey(dynamicContent.ID))
                        {
                            // Outside triggered execution, only content directly embedded in the
                            // offer is allowed; anything nested deeper throws.
                            throw MarigoldUserException.NestedDynamicContentIsNotSupportedForTypeEmailOffer(offerPurpose?.ToString());
                        }

                        // The asset name is the ID in Guid "N" format, 32 hex digits with no
                        // hyphens, plus "_txt" for the text template. This keeps the HTML and text
                        // versions of the same content as separate assets.
                        assetName = embeddedObject.ID.ToString("N").Replace("-", string.Empty);

                        if (_isCreatingTextTemplate)
                            assetName += "_txt";

                        // The first registration of a name wins; later requests for the same asset
                        // keep the original content and flags.
                        if (!_dynamicAssets.ContainsKey(assetName))
                        {
                            _dynamicAssets.Add(assetName, new DynamicAssetInfo()
                            { 
                                Content = dynamicContent,
                                IsHtml = isHTML,
                                IsTextContent = _isCreatingTextTemplate,
                            });
                        }
                        // The token is returned whether or not the asset was newly added, so
                        // repeated uses of the same content all point to one asset.
                        return MarketingDynamicAssetTokenizer.CreateMarketingDynamicAssetToken(this, dynamicContent, isHTML, isTestFulfillment);
                    }
                }
                else if (embeddedObject is TextContent tc)
                {
                    // token is created using UUID - EmbeddedObjectUId
                    if (_isTriggeredCampaignExecution && _topLevelEmbeddedObjects.ContainsKey(tc.ID))
                    {
                        // Text content is always resolved as HTML; in triggered execution a
                        // top-level text object is also wrapped in an operational token keyed by
                        // its ID.
                        var resolvedHtmlContent = base.GenerateContentTag(tc, isHTML: true, isTestFulfillment, contentFormat);
                        return MarketingDynamicAssetTokenizer.CreateOperationalDynamicAssetToken(embeddedObject.ID, resolvedHtmlContent);
                    }

                    return base.GenerateContentTag(tc, isHTML: true, isTestFulfillment, contentFormat);
                }
                else if (embeddedObject is HTMLContent htmlContent)
                {
                    // HTML content keeps the caller's isHTML flag and gets a token only under the
                    // same triggered, top-level conditions as text content.
                    var tag = base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);

                    if (_isTriggeredCampaignExecution && _topLevelEmbeddedObjects.ContainsKey(embeddedObject.ID))
                        return MarketingDynamicAssetTokenizer.CreateOperationalDynamicAssetToken(embeddedObject.ID, tag);

                    return tag;
                }
                else
                    return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
            }
            catch (Exception exception)
            {
                // Want to catch business validation errors here - for logging only, then rethrow.
                LoggerHelper.HandleException(exception, "Business Error");
                // A bare rethrow keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Runs the base tidy-up first, then deletes this instance's working directory with all its
        /// contents, then cleans up personalize content templates. Any exception is traced and
        /// swallowed, so a failure early on skips the later steps and is not reported to the
        /// caller.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                base.TidyUp(tidyUpCurrentInstancesOnly);
                // The directory that is resolved depends on whether this is a test-fulfillment
                // instance, so tidying one kind of run does not delete the other's directory.
                ResolvePrimaryWorkingDirectory(out string primaryWorkingDirectory, IsTestFulfillmentInstance);

                if (IO.Directory.Exists(primaryWorkingDirectory))
                {
                    IO.Directory.Delete(primaryWorkingDirectory, recursive: true);
                }

                CleanupPersonalizeContentTemplates();
            }
            catch (Exception exc)
            {
                // The error goes only to trace output with the full type name, and the method
                // returns normally.
                Trace.TraceError(typeof(ActionInstanceMarigold).FullName + Environment.NewLine + exc);
            }
        }
    }
}
