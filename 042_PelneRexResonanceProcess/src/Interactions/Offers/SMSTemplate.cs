/*
 * Models a mobile (SMS or MMS) offer template whose message body lives in a MobileMessageContent
 * container, alongside keyword, date format and URL shortener settings. Most setters follow one
 * pattern: return when unchanged, store, raise a change notification, then call
 * ValidationStateChanged so validation is re-evaluated. The template subscribes to its message
 * container and its keyword collection, so edits made inside them raise edit status and validation
 * on the template. The chosen date format's name and pattern are kept in private fields and
 * round-tripped through PropertiesXML attributes rather than serializor properties. The same file
 * defines the message container, the keyword item and a fulfillment state that exposes keywords as
 * content-specific events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// An SMS template.
    /// </summary>
    public class SMSTemplate : OfferTemplateBase
    {
        /// <summary>
        /// Backing field for IsUsingKeywords; the constructor and ValidationIssues use it directly,
        /// so those paths raise no change notification.
        /// </summary>
        Boolean _isUsingKeywords;

        /// <summary>
        /// The overall container for the message.
        /// </summary>
        MobileMessageContent _mobileMessage;
        /// <summary>
        /// Swapping the container moves the PropertyChanged subscription from the old instance to
        /// the new one, so a detached container can no longer mark this template as edited.
        /// </summary>
        [SerializorProperty("mm", IsDynamic = true, PropogateSaveStatus = true)]
        public MobileMessageContent MobileMessage
        {
            get
            {
                return this._mobileMessage;
            }
            set
            {
                // Reference equality: assigning the same instance does nothing, so the handler is
                // never subscribed twice.
                if (this._mobileMessage == value)
                    return;
                if (this._mobileMessage != null)
                    this._mobileMessage.PropertyChanged -= this._TextContent_PropertyChanged;
                this._mobileMessage = value;
                if (this._mobileMessage != null)
                    this._mobileMessage.PropertyChanged += this._TextContent_PropertyChanged;
                this.RaisePropertyChanged("MobileMessage");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The type of mobile messaging i.e. SMS or MMS.
        /// </summary>
        MobileMessagingType _mobileMessaging;
        /// <summary>
        /// Selects SMS or MMS; ValidationIssues uses it to reject image and external file assets
        /// when the value is SMS.
        /// </summary>
        [SerializorProperty("mmT")]
        public MobileMessagingType MobileMessaging
        {
            get
            {
                return this._mobileMessaging;
            }
            set
            {
                if (this._mobileMessaging == value)
                {
                    return;
                }
                this._mobileMessaging = value;
                this.RaisePropertyChanged("MobileMessaging");
                // Re-validates because the embedded-asset rules in ValidationIssues depend on this
                // value.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Relays changes from the message container: bookkeeping properties are ignored, the rest
        /// may mark the template as edited and always re-trigger validation.
        /// </summary>
        private void _TextContent_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // These names are compared as plain strings, so a container change to its own
            // PersistanceState or NextComment is dropped before any edit status propagates.
            if (e.PropertyName == nameof(PersistanceState) ||
                e.PropertyName == nameof(NextComment))
            {
                return;
            }

            if (e is TrackedPropertyChangedEventArgs args)
            {
                // For tracked events, edit status propagates when the event has not already raised
                // property changed, or always when the Content property changed; otherwise only
                // validation is refreshed below.
                if (!args.HasRaisedPropertyChanged ||
                    e.PropertyName == "Content")
                {
                    this.PropogateEditStatus();
                }
            }
            else
            {
                // Untracked events are always treated as edits.
                this.PropogateEditStatus();
            }
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Gets the delivery method name.
        /// </summary>
        public override String DeliveryMethod
        {
            get
            {
                return "SMS";
            }
        }

        /// <summary>
        /// Gets the direct delivery type, which means the SMS template is not considered a bulk delivery method.
        /// </summary>
        public override DeliveryTypes DeliveryType
        {
            get
            {
                return DeliveryTypes.Direct;
            }
        }

        /// <summary>
        /// Only read by AfterObjectDeserialization, which converts it into MobileMessage and then
        /// sets it to null.
        /// </summary>
        [SerializorProperty("tc")]
        public TextContent TextContent { get; set; } = null!;

        /// <summary>
        /// Gets the default attributes in the template. Subclasses can override this to provide different
        /// default attributes (such as email subject).
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator qg)
        {
            // Base columns come first; the message's embedded attributes are appended afterwards.
            var columns = base.GetContentAttributeList(defaultResolutionLevel, dataflowDefinition, qg);
            if (this.MobileMessage != null)
            {
                // The variation attributes always appear at the end.
                ExportTemplate.AddNewExportAttributes(columns, this.MobileMessage.GetEmbeddedAttributes(defaultResolutionLevel, dataflowDefinition));
            }
            return columns;
        }

        /// <summary>
        /// Gets a set of dynamic content containers connected to this offer, to use for bundling outbound
        /// requests in the case of a non-realtime offer.
        /// </summary>
        public override List<DynamicContent> GetOutboundActiveDynamicContent()
        {
            try
            {
                // Starts from the base list and adds dynamic content found inside the mobile
                // message.
                var result = base.GetOutboundActiveDynamicContent();

                var webContent = new List<ISerializor>();
                if (MobileMessage != null)
                {
                    webContent = ContentContainerHelper.GetAllEmbeddedObjects(MobileMessage);
                }

                foreach (var content in webContent)
                {
                    // A candidate is added only if it is outbound non-realtime activated and no
                    // entry with the same ID is already in the list, so the result holds at most
                    // one entry per ID.
                    if (content is DynamicContent dynamicContent &&
                        dynamicContent.IsOutboundNonRealtimeActivated &&
                        !result.Where(i => i.ID == dynamicContent.ID).Any())
                    {
                        result.Add(dynamicContent);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Logs the error, then rethrows with the original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<IContentContainer> GetExternalContentContainers()
        {
            var baseContent = base.GetExternalContentContainers();

            if (MobileMessage != null)
            {
                // Appends the message container to the base containers; when MobileMessage is null
                // the base list is returned unchanged.
                baseContent.Add(MobileMessage);
            }

            return baseContent;
        }

        /// <summary>
        /// The message type.
        /// </summary>
        MessageType _smsMessageType;
        /// <summary>
        /// Unlike most setters here, a change raises only the notification and does not
        /// re-validate. The constructor sets Marketing.
        /// </summary>
        [SerializorProperty("smT")]
        public MessageType SMSMessageType
        {
            get
            {
                return this._smsMessageType;
            }
            set
            {
                if (this._smsMessageType == value)
                {
                    return;
                }
                this._smsMessageType = value;
                this.RaisePropertyChanged("SMSMessageType");
            }
        }

        /// <summary>
        /// Whether to use keywords
        /// </summary>
        [SerializorProperty("iUsK")]
        public bool IsUsingKeywords
        {
            get
            {
                return this._isUsingKeywords;
            }
            set
            {
                // Turning keywords on or off re-validates, since all keyword checks in
                // ValidationIssues run only when this is true.
                if (this._isUsingKeywords == value)
                {
                    return;
                }
                this._isUsingKeywords = value;
                this.RaisePropertyChanged(nameof(this.IsUsingKeywords));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The primary keyword
        /// </summary>
        private string _primaryKeyword;
        /// <summary>
        /// ValidationIssues requires a non-blank value of at most 20 characters when keywords are
        /// enabled, and compares it case-insensitively with the additional keywords.
        /// </summary>
        [SerializorProperty("pKW")]
        public string PrimaryKeyword
        {
            get
            {
                return this._primaryKeyword;
            }
            set
            {
                if (this._primaryKeyword == value)
                {
                    return;
                }
                this._primaryKeyword = value;
                this.RaisePropertyChanged(nameof(this.PrimaryKeyword));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The additional keywords for an SMS Offer
        /// </summary>
        [SerializorProperty("addKW", PropogateSaveStatus = true)]
        public ObservableCollection<SMSKeyword> AdditionalKeywords
        {
            // The constructor assigns an empty collection, so this is non-null unless a caller or
            // deserialization sets it to null.
            get
            {
                return this._additionalKeywords;
            }
            set
            {
                if (this._additionalKeywords == value)
                {
                    return;
                }
                // Moves the CollectionChanged subscription so only the current collection keeps
                // parent links and edit status up to date.
                if (this._additionalKeywords != null)
                    this._additionalKeywords.CollectionChanged -= _AdditionalKeywords_CollectionChanged;
                this._additionalKeywords = value;
                if (this._additionalKeywords != null)
                    this._additionalKeywords.CollectionChanged += _AdditionalKeywords_CollectionChanged;
                this.RaisePropertyChanged(nameof(this.AdditionalKeywords));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Handler for when collection property changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _AdditionalKeywords_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove adjust ParentTemplate: added keywords point back to this
            // template, removed ones are detached. Any other action still falls through to the
            // edit and validation calls.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        foreach (SMSKeyword element in e.NewItems)
                        {
                            element.ParentTemplate = this;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        foreach (SMSKeyword element in e.OldItems)
                        {
                            element.ParentTemplate = null;
                        }
                    }
                    break;
            }
            // Runs for every collection change so adding or removing a keyword marks the template
            // edited and re-validates duplicates and lengths.
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Lookup list used by the SMSDateFormat getter to return a matching instance; it has no
        /// serializor attribute.
        /// </summary>
        List<DateTimeFormat> _availableDateFormats;
        public List<DateTimeFormat> AvailableDateFormats
        {
            get
            {
                return this._availableDateFormats;
            }
            set
            {
                if (this._availableDateFormats == value)
                {
                    return;
                }
                this._availableDateFormats = value;
                this.RaisePropertyChanged("AvailableDateFormats");
            }
        }

        /// <summary>
        /// Name and pattern of the selected date format; they are persisted only through the "edn"
        /// and "edf" attributes in PropertiesXML.
        /// </summary>
        private string _dateFormatName;
        private string _dateFormat;

        public DateTimeFormat SMSDateFormat
        {
            get
            {
                // An empty stored pattern means no format is selected, and null is returned.
                if (String.IsNullOrEmpty(_dateFormat))
                {
                    return null;
                }
                if (_availableDateFormats == null)
                {
                    return new DateTimeFormat
                    {
                        Name = _dateFormatName,
                        SystemFormat = _dateFormat
                    };
                }
                // Matches by pattern only, so the returned entry's Name can differ from the stored
                // name. If nothing matches, a new object is built from the stored fields, as
                // happens when there is no lookup list.
                var result = _availableDateFormats.Where(f => f.SystemFormat == _dateFormat).FirstOrDefault();
                if (result == null)
                {
                    result = new DateTimeFormat();
                    result.Name = _dateFormatName;
                    result.SystemFormat = _dateFormat;
                }
                return result;
            }
            set
            {
                // Clearing an already empty selection is a no-op. A value with the same pattern
                // and name is also a no-op, even when it is a different instance.
                if (value == null && String.IsNullOrEmpty(_dateFormat))
                {
                    return;
                }
                if (value != null && value.SystemFormat == _dateFormat && value.Name == _dateFormatName)
                {
                    return;
                }
                if (value == null)
                {
                    // Null clears both fields to empty, which makes the getter return null.
                    _dateFormat = String.Empty;
                    _dateFormatName = String.Empty;
                }
                else
                {
                    _dateFormat = value.SystemFormat;
                    _dateFormatName = value.Name;
                }

                // DateFormatExample and SystemDateFormat are derived from these fields, so their
                // notifications are raised as well.
                this.RaisePropertyChanged("SMSDateFormat");
                this.RaisePropertyChanged("DateFormatExample");
                this.RaisePropertyChanged("SystemDateFormat");
                this.ValidationStateChanged();
            }
        }

        bool _isDateFormatOverridden;
        [SerializorProperty("isdO")]
        public bool IsDateFormatOverridden
        {
            get
            {
                return this._isDateFormatOverridden;
            }
            set
            {
                if (this._isDateFormatOverridden == value)
                {
                    return;
                }
                this._isDateFormatOverridden = value;
                this.RaisePropertyChanged("IsDateFormatOverridden");
                // Switching between the selected format and the override changes SystemDateFormat
                // and its example, so both are notified.
                this.RaisePropertyChanged("DateFormatExample");
                this.RaisePropertyChanged("SystemDateFormat");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Custom .NET date format pattern used when IsDateFormatOverridden is true; the
        /// constructor defaults it to "d", the standard short-date pattern.
        /// </summary>
        private string _dateFormatOverride;
        [SerializorProperty("dfO")]
        public string DateFormatOverride
        {
            get
            {
                return this._dateFormatOverride;
            }
            set
            {
                if (this._dateFormatOverride == value)
                {
                    return;
                }
                this._dateFormatOverride = value;
                this.RaisePropertyChanged("DateFormatOverride");
                this.RaisePropertyChanged("DateFormatExample");
                this.RaisePropertyChanged("SystemDateFormat");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// ValidationIssues reports an issue when IsUrlShortenerEnabled is true and this is null.
        /// </summary>
        IWebAdaptor _selectedURLShortener;

        /// <summary>
        /// The url shortener chosen.
        /// </summary>
        [SerializorProperty("urlS", IsUpdatableFromSession = true)]
        public IWebAdaptor SelectedURLShortener
        {
            get { return this._selectedURLShortener; }
            set
            {
                if (this._selectedURLShortener == value)
                {
                    return;
                }
                this._selectedURLShortener = value;
                this.RaisePropertyChanged("SelectedURLShortener");
                this.ValidationStateChanged();
            }
        }

        bool _isUrlShortenerEnabled;
        /// <summary>
        /// Whether or not the url shortener is enabled.
        /// </summary>
        [SerializorProperty("urlsE")]
        public bool IsUrlShortenerEnabled
        {
            get { return _isUrlShortenerEnabled; }
            set
            {
                if (_isUrlShortenerEnabled == value) { return; }
                _isUrlShortenerEnabled = value;
                this.RaisePropertyChanged("IsUrlShortenerEnabled");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Effective pattern: the override when the flag is set, otherwise the selected format's
        /// pattern. Example: flag true with override "d" gives "d", whatever format is selected.
        /// </summary>
        public String SystemDateFormat
        {
            get
            {
                if (!IsDateFormatOverridden)
                {
                    return _dateFormat;
                }
                return _dateFormatOverride;
            }
        }

        public override string ContentDateFormat { get => this.SystemDateFormat; }

        /// <summary>
        /// Preview text for the effective pattern, formatted from the current local time, so the
        /// output changes on each read.
        /// </summary>
        public String DateFormatExample
        {
            get
            {
                if (String.IsNullOrEmpty(SystemDateFormat))
                {
                    return "[No date format provided]";
                }
                try
                {
                    DateTime currentDateTime = DateTime.Now;
                    // A pattern that DateTime.ToString rejects throws and is turned into the
                    // "[Invalid date format]" marker, which ValidationIssues compares against.
                    return currentDateTime.ToString(SystemDateFormat);
                }
                catch (Exception)
                {
                    return "[Invalid date format]";
                }
            }
        }

        /// <summary>
        /// Declared here but accessed through AdditionalKeywords, whose setter wires the collection
        /// handler.
        /// </summary>
        ObservableCollection<SMSKeyword> _additionalKeywords;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SMSTemplate()
        {
            // Goes through the property setter so the container's PropertyChanged handler is
            // subscribed.
            this.MobileMessage = new MobileMessageContent();
            this.Name = "SMS template";

            this.SMSMessageType = MessageType.Marketing;
            // Must be set before SMSDateFormat so the getter can match against the list; First()
            // below throws on an empty DateTimeFormats list.
            this.AvailableDateFormats = ExportTemplate.DateTimeFormats;
            this.IsDateFormatOverridden = false;
            this.DateFormatOverride = "d";
            this.SMSDateFormat = ExportTemplate.DateTimeFormats.First();

            // Set on the field directly, so no notification or validation runs for it.
            _isUsingKeywords = false;
            // Assigned through the property so the CollectionChanged handler is attached from the
            // start.
            this.AdditionalKeywords = new ObservableCollection<SMSKeyword>();
        }

        protected override System.Xml.Linq.XElement PropertiesXML
        {
            get
            {
                // Adds the date format pattern ("edf") and name ("edn") to the base properties
                // only when they are non-empty, so an empty selection leaves both attributes out.
                XElement element = base.PropertiesXML;

                if (!String.IsNullOrEmpty(_dateFormat))
                {
                    element.SetAttributeValue("edf", _dateFormat);
                }
                if (!String.IsNullOrEmpty(_dateFormatName))
                {
                    element.SetAttributeValue("edn", _dateFormatName);
                }

                return element;
            }
            set
            {
                // A null element is ignored entirely, including the base properties.
                if (value == null)
                    return;

                base.PropertiesXML = value;

                // When "edf" is absent and the override flag currently holds true, the stored
                // pattern is cleared; when the flag is false the existing pattern is kept.
                if (value.Attribute("edf") != null)
                {
                    _dateFormat = value.Attribute("edf")?.Value;
                }
                else if (_isDateFormatOverridden)
                {
                    _dateFormat = string.Empty;
                }
                // A missing "edn" leaves the current name untouched.
                if (value.Attribute("edn") != null)
                {
                    _dateFormatName = value.Attribute("edn")?.Value;
                }
            }
        }

        public override List<ITextContent> TextContentList
        {
            get
            {
                // Always a single-entry list holding MobileMessage.
                return new List<ITextContent>()
                {
                    this.MobileMessage
                };
            }
        }

        public override ITextContent GetSmartAssetPreviewContent()
        {
            return MobileMessage;
        }

        #region Dynamic Content Support

        /// <summary>
        /// All dynamic content operations below are delegated to the mobile message container.
        /// </summary>
        public override Boolean IsDynamicContentSupport
        {
            get { return true; }
        }

        public override List<DynamicContentInstance> GetDynamicContentInstances(BuildDyamicInstancesArgs args, out Boolean isLimitedByMax)
        {
            // isLimitedByMax is set by the container's own build.
            return MobileMessage.BuildDynamicContentInstances(args, out isLimitedByMax);
        }

        public override void SetTemplateSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            MobileMessage.SetSmartAssetMetadata(args, row, currentInstance);
        }

        public override DynamicContentInstance GetDynamicContentSearchInstance()
        {
            // Starts from an empty instance that the container fills in.
            var searchInstance = new DynamicContentInstance();
            this.MobileMessage.BuildDynamicContentSearchInstance(searchInstance);
            return searchInstance;
        }

        #endregion

        public override ParameterList<IParameter> Parameters
        {
            get
            {
                var result = base.Parameters;

                // With no message, only the base parameters are returned.
                if (MobileMessage == null) { return result; }

                // Preview parameters without an Attribute are skipped; each remaining attribute's
                // parameter list is added to the base list.
                var attributes = MobileMessage.GetPreviewParameters().Where(attr => attr.Attribute != null);

                foreach (var attribute in attributes)
                {
                    result.AddRange(attribute.Attribute!.Parameters, true);
                }
                return result;
            }
        }

        /// <summary>
        /// Get the validation issues with this object.
        /// </summary>
        public override List<String> ValidationIssues
        {
            get
            {
                List<String> result = base.ValidationIssues;
                // Issue texts use the template name, or a localized placeholder when the name is
                // empty.
                String effectName = this.Name;
                if (String.IsNullOrEmpty(this.Name))
                    effectName = PelneRex.Shared.Globalization.Shared.UnnamedSMSTemplate;

                String? content = this.MobileMessage?.Content;
                // A message over 1000 characters reports only the length issue; the container's
                // own issues are gathered only when the length is fine, each prefixed with the
                // template name in brackets. Example: 1001 characters yields the length issue and
                // skips container checks.
                if (!String.IsNullOrEmpty(content) && content.Length > 1000)
                    result.Add(ValidationIssue.SMSContentMustBeAMaximumOf1000Characters(effectName));
                else if (((SerializorBase?)this.MobileMessage)?.ValidationIssues is List<String> mobileMessageIssues)
                    result.AddRange(mobileMessageIssues.Select(iss => "[" + effectName + "] " + iss));

                if (!String.IsNullOrEmpty(content) && content.IndexOf('\t') >= 0)
                {
                    result.Add(ValidationIssue.SMSContentCannotContainTabCharacters(effectName));
                }

                // A missing override is reported instead of an invalid-format check. The invalid
                // check also covers the selected format when no override is set, because
                // DateFormatExample uses SystemDateFormat. An empty effective pattern yields the
                // "no date format" marker and no issue here.
                if (this._isDateFormatOverridden && String.IsNullOrEmpty(this._dateFormatOverride))
                {
                    result.Add(ValidationIssue.TheCustomDateFormatIsMissing(effectName));
                }
                else if (this.DateFormatExample == "[Invalid date format]")
                {
                    result.Add(ValidationIssue.TheCustomDateFormatIsInvalid(effectName));
                }

                if (this.IsUrlShortenerEnabled && SelectedURLShortener == null)
                    result.Add(ValidationIssue.PleaseProvideURLShortenerAdapter(effectName));

                if (this._isUsingKeywords)
                {
                    // Blank or whitespace-only primary keywords are reported; the 20-character
                    // limit applies only to a non-blank one.
                    if (String.IsNullOrWhiteSpace(this._primaryKeyword))
                    {
                        result.Add(ValidationIssue.PleaseProvideThePrimaryKeyword());
                    }
                    else if (this._primaryKeyword.Length > 20)
                    {
                        result.Add(ValidationIssue.ThePrimaryKeywordCanBeNoMoreThan20CharactersInLength());
                    }
                    // Blank additional keywords are reported first; the length limit of 20 is
                    // checked only when none are blank.
                    if (this._additionalKeywords.Any(k => String.IsNullOrWhiteSpace(k.Keyword)))
                    {
                        result.Add(ValidationIssue.AdditionalKeywordsCannotBeBlank());
                    }
                    else if (this._additionalKeywords.Any(k => k?.Keyword?.Length > 20))
                    {
                        result.Add(ValidationIssue.AdditionalKeywordsCanBeNoMoreThan20CharactersInLength());
                    }


                    // Builds the combined keyword list for the duplicate check: an uppercased copy
                    // of the primary keyword plus every additional keyword with a non-null text.
                    var keywordList = new ObservableCollection<SMSKeyword>();
                    if (this._primaryKeyword != null)
                    {
                        var primaryKeyword = new SMSKeyword
                        {
                            Keyword = this._primaryKeyword.ToUpper()
                        };
                        keywordList.Add(primaryKeyword);
                    }
                    foreach (SMSKeyword keyword in this._additionalKeywords)
                    {
                        if (keyword.Keyword != null)
                        {
                            keywordList.Add(keyword);
                        }
                    }

                    // Keywords are compared uppercased, so a set smaller than the list means a
                    // duplicate. Example: primary "Join" and additional "JOIN" give a set of one
                    // against a list of two.
                    HashSet<string?> uniqueKws = new HashSet<string?>(keywordList.Select(aa => aa.Keyword?.ToUpper()));

                    if (uniqueKws.Count < keywordList.Count)
                    {
                        result.Add(ValidationIssue.DuplicateKeywordsAreNotAllowed());
                    }
                }

                var embeddedObjects = MobileMessage?.GetAllEmbeddedObjects();
                // With no message or no embedded objects, the embedded-asset checks are skipped.
                if (embeddedObjects == null || !embeddedObjects.Any())
                    return result;

                foreach (var embedded in embeddedObjects)
                {
                    // Table assets are never allowed; image and external file assets are rejected
                    // only when the messaging type is SMS.
                    if (embedded.LinkedObject is DynamicTableContent)
                    {
                        result.Add(ValidationIssue.TableAssetIsNotAllowedInSMSOffers());
                    }
                    else if (this.MobileMessaging == MobileMessagingType.SMS && (embedded.LinkedObject is IImageContent || embedded.LinkedObject is ExternalFileObject))
                    {
                        result.Add($"[{embedded.LinkedObject.Name}] is only supported for MMS type messaging");
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Converts deserialized content: when TextContent was read, a MobileMessageContent copy is
        /// built from it unless MobileMessage already exists. TextContent is then set to null,
        /// leaving MobileMessage as the only content holder.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            if (this.TextContent == null)
            {
                if (this.MobileMessage == null)
                {
                    // With neither value present, an empty container is created so later code can
                    // rely on a non-null MobileMessage.
                    this.MobileMessage =  new MobileMessageContent();
                }
            }
            else
            {
                if (this.MobileMessage == null)
                {
                    this.MobileMessage = new MobileMessageContent(this.TextContent);
                }

                this.TextContent = null;
            }
        }
    }

    public class MobileMessageContent : TextContent
    {
        public MobileMessageContent()
        {
        }

        /// <summary>
        /// Copies the ID, the content text and each embedded object link from the source, so the
        /// new container matches the source's identity and embedded assets.
        /// </summary>
        public MobileMessageContent(ITextContent sourceContent)
        {
            base.ID = sourceContent.ID;
            base.Content = sourceContent.Content;

            var embeddedObjects = sourceContent.GetAllEmbeddedObjects();
            // A source with no embedded objects stops after the ID and content are copied.
            if (embeddedObjects == null || !embeddedObjects.Any())
                return;
            foreach (var item in embeddedObjects)
            {
                this.EmbeddedObjects.LinkedObjects.Add(item);
            }
        }

        public override List<String> ValidationIssues
        {
            get
            {
                // Builds its own list rather than starting from the base issues: first the issues
                // of every linked embedded object, then content checks.
                List<String> result = new List<String>();

                var embeddedObjects = this.EmbeddedObjects;
                if (embeddedObjects != null && embeddedObjects.LinkedObjects != null)
                {
                    foreach (var embeddedObject in this.EmbeddedObjects.LinkedObjects)
                    {
                        if (embeddedObject.LinkedObject != null)
                            result.AddRange(embeddedObject.LinkedObject.ValidationIssues);
                    }
                }

                // Checks for the overall content.
                if (!this.IsEmptyContentAllowed && String.IsNullOrEmpty(Content) && !IsLocalizedAsset)
                {
                    result.Add(ValidationIssue.PleaseProvideSomeTextContent());
                }

                // Each localized variant that is text content adds its own issues, plus an
                // empty-content issue naming the variant unless empty content is allowed.
                if (base.IsLocalizableAsset && base.HasLocalizedVariants)
                {
                    foreach (LocalizedAsset localizedContent in this.LocalizedAssets)
                    {
                        if (localizedContent.Asset is TextContent textContent)
                        {
                            result.AddRange(textContent.ValidationIssues);
                            if (!this.IsEmptyContentAllowed && String.IsNullOrEmpty(textContent.Content))
                            {
                                result.Add(ValidationIssue.PleaseProvideSomeTextContent() + " for " + localizedContent.Name + " variant");
                            }
                        }
                    }
                }
                return result;
            }
        }
    }

    public class SMSKeyword : SerializorBase
    {
        /// <summary>
        /// Set and cleared by the template's collection handler when the keyword is added to or
        /// removed from AdditionalKeywords.
        /// </summary>
        [ParentSerializorObject]
        public SMSTemplate? ParentTemplate { get; set; }

        private String _keyword;
        [SerializorProperty("kw")]
        public String Keyword
        {
            get
            {
                return this._keyword;
            }
            set
            {
                if (this._keyword == value)
                {
                    return;
                }
                // Re-validates so the owning template's blank, length and duplicate checks can be
                // refreshed.
                this._keyword = value;
                this.RaisePropertyChanged("Keyword");
                this.ValidationStateChanged();
            }
        }
    }

    public class SMSKeywordFulfillmentState : ChannelFulfillmentState
    {
        /// <summary>
        /// Reports that this fulfillment state supplies content-specific events, which
        /// GetContentSpecificEvents builds from the template's keywords.
        /// </summary>
        public override bool IsContentSpecificEventsSupported => true;

        public override List<string> GetContentSpecificEvents(IOfferTemplate template)
        {
            var result = new List<string>();

            // Templates other than SMSTemplate yield an empty list.
            if (template is not SMSTemplate smsTemplate)
            {
                return result;
            }

            // No events when keywords are disabled or there are no additional keywords.
            if (!smsTemplate.IsUsingKeywords || (!smsTemplate.AdditionalKeywords.Any()))
            {
                return result;
            }

            // Only the additional keywords become events, as their raw text; the primary keyword
            // is not included.
            result.AddRange(smsTemplate.AdditionalKeywords.Select(keyword => keyword.Keyword));

            return result;
        }
    }
}
