/*
 * An abstract offer template that holds a default notification message, optional per-channel
 * override messages (iOS, Android, SMS, Messenger), tap-action targets, a landing page and
 * retarget tags. Each content setter moves edit-status monitoring, validation-status monitoring
 * and the OnContentChange subscription from the old child to the new one, so edits inside a child
 * reach this template. ValidationIssues and GetContentAttributeList use an override message only
 * while its matching Override flag is true. For Direct delivery, validation also walks every
 * embedded object of the active messages through ValidateMessageContentForDirect.
 */
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public abstract class PushNotificationTemplateBase : OfferTemplateBase
    {
        /// <summary>
        /// Maps each message action to its display label. Reading a value that has no entry through
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<MessageActionEnum, string> MessageAction = new Dictionary<MessageActionEnum, string> 
        {
            { MessageActionEnum.None, "None" },
            { MessageActionEnum.Home, "Home" },
            { MessageActionEnum.LandingPage, "Landing page" },
            { MessageActionEnum.WebPage, "Web page" },
            { MessageActionEnum.DeepLink, "Deep link" },
            { MessageActionEnum.Share, "Share" }
        };

        /// <summary>
        /// Maps each tag action to its display label, in the same way as MessageAction.
        /// </summary>
        public static readonly Dictionary<TagActionEnum, string> TagAction = new Dictionary<TagActionEnum, string>
        {
            { TagActionEnum.Add, "Add" },
            { TagActionEnum.Remove, "Remove" }
        };

        #region OnContentChange
        /// <summary>
        /// Raised by Content_OnContentChange whenever a monitored content child raises its own
        /// OnContentChange. The children are Message, the four override messages and LandingPage,
        /// and the child is passed on as the sender.
        /// </summary>
        public event EventHandler OnContentChange;
        #endregion

        #region Constructors

        /// <summary>
        /// Assigns every content through its setter, so each starts out monitored and hooked to
        /// Content_OnContentChange. Tags is not set here and stays null until it is assigned.
        /// </summary>
        protected PushNotificationTemplateBase()
        {
            Message = new TextContent();
            IosMessage = new TextContent();
            AndroidMessage = new TextContent();
            SmsMessage = new TextContent();
            FacebookMessengerMessage = new TextContent();
            LandingPage = new HTMLContent();            
            NotifyAction = MessageActionEnum.None;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Builds on the base class list. It adds one issue for an empty default message, one for
        /// each enabled override with an empty body, and, for Direct delivery only, one issue per
        /// distinct embedded-content problem.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issueList = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(Message.Content))
                {
                    issueList.Add(ValidationIssue.NoPushNotificationMessageHasBeenProvided());
                }

                // An override body is required only while its flag is on. A filled body with the
                // flag off is neither checked here nor exported.
                if (OverrideIos)
                {
                    if (string.IsNullOrWhiteSpace(IosMessage?.Content))
                    {
                        issueList.Add(ValidationIssue.NoAppleNotificationBodyHasBeenProvided());
                    }
                }

                if (OverrideAndroid)
                {
                    if (string.IsNullOrWhiteSpace(AndroidMessage?.Content))
                    {
                        issueList.Add(PelneRex.Shared.Validation.Globalization.ValidationIssue
                            .NoAndroidFcmNotificationBodyHasBeenProvided);
                    }
                }

                if (OverrideSms)
                {
                    if (string.IsNullOrWhiteSpace(SmsMessage?.Content))
                    {
                        issueList.Add(PelneRex.Shared.Validation.Globalization.ValidationIssue
                            .NoSMSNotificationBodyHasBeenProvided);
                    }
                }

                if (OverrideMessenger)
                {
                    if (string.IsNullOrWhiteSpace(FacebookMessengerMessage?.Content))
                    {
                        issueList.Add(ValidationIssue.NoFacebookMessengerNotificationBodyHasBeenProvided());
                    }
                }

                // The embedded-content rules below apply only to Direct delivery, so other
                // delivery types stop here.
                if (DeliveryType != DeliveryTypes.Direct)
                {
                    return issueList;
                }

                // A problem message is added only once. For example, two image attributes with the
                // same name and type produce identical text, and that text appears in the list a
                // single time.
                foreach (var an_object in GetAllEmbeddedObjects())
                {
                    ValidateMessageContentForDirect(an_object.LinkedObject, out var valid, out var message);
                    if (!valid && !issueList.Contains(message))
                    {
                        issueList.Add(message);
                    }
                }

                return issueList;
            }
        }

        /// <summary>
        /// Reports whether one embedded object can be used in Direct content. A null object passes.
        /// A DynamicContent passes only when every item in its ContentList is TextContent or a
        /// DynamicContent that passes in turn. An attribute column fails when its data type is one
        /// of the three image types. Both out values are reset at entry, so a recursive call
        /// overwrites the caller's values.
        /// </summary>
        private static void ValidateMessageContentForDirect(
            ISerializor embeddedObject, out bool isValid, out string message)
        {
            message = string.Empty;
            isValid = true;
            if (embeddedObject == null)
            {
                return;
            }

            if (embeddedObject is DynamicContent dynamicContent)
            {
                var contentList = dynamicContent.ContentList;
                if (contentList != null)
                {
                    foreach (var item in contentList)
                    {
                        if (item.Content is DynamicContent)
                        {
                            // Recursion into a nested dynamic content stops the scan at the first
                            // failure, and that failure's message is returned unchanged.
                            ValidateMessageContentForDirect(
                                item.Content, out isValid, out message);
                            if (!isValid)
                            {
                                return;
                            }
                        }
                        else if (!(item.Content is TextContent))
                        {
                            message = PelneRex.Shared.Globalization.Shared.OnlyTextBasedAssetIsAllowed;
                            isValid = false;
                            return;
                        }
                    }
                }
            }

            // Only attribute columns get the data-type check. Every other object that reached this
            // point has passed.
            if (!(embeddedObject is Resonance.Attribute.AttributeColumn attr))
            {
                return;
            }

            // Image-typed attribute columns are rejected. The message is built from the
            // attribute's name and its data type.
            if (attr.DataType == ColumnDataType.ImageCustomUrl ||
                attr.DataType == ColumnDataType.ImageSharedPrimaryKey ||
                attr.DataType == ColumnDataType.ImageOffer)
            {
                message = string.Format(
                    PelneRex.Shared.Globalization.Shared.TheAttribute0IsOfType1AndIsNotSupportedYetWithinContent,
                    attr.Name, attr.DataType);
                isValid = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts from the base class attribute list and merges in the embedded attributes of
        /// Message and of each enabled, non-null override through
        /// ExportTemplate.AddNewExportAttributes. LandingPage is not consulted. Any exception is
        /// logged and then rethrown with its original stack trace.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(
            IDatabaseResolution defaultResolutionLevel,
            IAudienceDefinition dataFlowTemplate,
            IQueryGenerator queryGenerator)
        {
            try
            {
                var mainList = base.GetContentAttributeList(defaultResolutionLevel, dataFlowTemplate, queryGenerator);
                if (Message != null)
                {
                    ExportTemplate.AddNewExportAttributes(mainList,
                        Message.GetEmbeddedAttributes(defaultResolutionLevel, dataFlowTemplate));
                }
                
                if (OverrideIos && IosMessage != null)
                {
                    ExportTemplate.AddNewExportAttributes(mainList,
                        IosMessage.GetEmbeddedAttributes(defaultResolutionLevel, dataFlowTemplate));
                }

                if (OverrideAndroid && AndroidMessage != null)
                {
                    ExportTemplate.AddNewExportAttributes(mainList,
                        AndroidMessage.GetEmbeddedAttributes(defaultResolutionLevel, dataFlowTemplate));
                }

                if (OverrideSms && SmsMessage != null)
                {
                    ExportTemplate.AddNewExportAttributes(mainList,
                        SmsMessage.GetEmbeddedAttributes(defaultResolutionLevel, dataFlowTemplate));
                }

                if (OverrideMessenger && FacebookMessengerMessage != null)
                {
                    ExportTemplate.AddNewExportAttributes(mainList,
                        FacebookMessengerMessage.GetEmbeddedAttributes(defaultResolutionLevel, dataFlowTemplate));
                }

                return mainList;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects the embedded objects in this order: Message, then the iOS, Android, SMS and
        /// Messenger overrides, each included only while its flag is on. LandingPage is not
        /// included, so the Direct checks never see its objects.
        /// </summary>
        private IEnumerable<EmbeddedObject> GetAllEmbeddedObjects()
        {
            var embeddedObjects = new List<EmbeddedObject>();
            if (Message != null)
            {
                // The list returned by Message takes the place of the empty list, and the
                // overrides' objects are appended to it afterwards.
                embeddedObjects = Message.GetAllEmbeddedObjects();
            }

            if (OverrideIos && IosMessage != null)
            {
                embeddedObjects.AddRange(IosMessage.GetAllEmbeddedObjects());
            }

            if (OverrideAndroid && AndroidMessage != null)
            {
                embeddedObjects.AddRange(AndroidMessage.GetAllEmbeddedObjects());
            }

            if (OverrideSms && SmsMessage != null)
            {
                embeddedObjects.AddRange(SmsMessage.GetAllEmbeddedObjects());
            }

            if (OverrideMessenger && FacebookMessengerMessage != null)
            {
                embeddedObjects.AddRange(FacebookMessengerMessage.GetAllEmbeddedObjects());
            }

            return embeddedObjects;
        }
        #endregion

        #region Properties

        #region Title

        private string _title;

        /// <summary>
        /// Get or set the title for this message.
        /// </summary>
        [SerializorProperty("tTl")]
        public string Title
        {
            get => _title;
            // Assigning the current value again raises nothing. A real change raises
            // PropertyChanged and then a validation-state refresh.
            set
            {
                if (_title == value)
                {
                    return;
                }
                _title = value;
                RaisePropertyChanged(nameof(Title));
                ValidationStateChanged();
            }
        }

        #endregion

        #region Message

        private TextContent _message;

        /// <summary>
        /// The notification message to send.
        /// </summary>
        [SerializorProperty("cdMC", IsDynamic = true, PropogateSaveStatus = true)]
        public TextContent Message
        {
            get => _message;
            // The old child is unhooked before the swap, so a replaced message no longer drives
            // this template's edit status, validation status or OnContentChange. The new child is
            // hooked after the swap. A null value is stored without hooks, and ValidationIssues
            // then reads Message.Content without a null check.
            set
            {
                if (_message == value)
                {
                    return;
                }
                if (_message != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_message);
                    UnmonitorChildObjectValidationStatusEvents(_message);
                    _message.OnContentChange -= Content_OnContentChange;
                }
                _message = value;
                if (_message != null)
                {
                    MonitorChildObjectEditStatusEvents(_message);
                    MonitorChildObjectValidationStatusEvents(_message);
                    _message.OnContentChange += Content_OnContentChange;
                }
                RaisePropertyChanged(nameof(Message));
                ValidationStateChanged();
            }
        }

        #endregion

        #region OverrideIos / OverrideAndroid / OverrideSms / OverrideMessenger

        /// <summary>
        /// Each override flag raises a validation-state change because the flag decides whether the
        /// matching override message is validated, scanned for Direct content and exported.
        /// </summary>
        private bool _overrideIos;

        /// <summary>
        /// Gets or sets whether to override the Apple notification content.
        /// </summary>
        [SerializorProperty("oIos")]
        public bool OverrideIos
        {
            set
            {
                if (_overrideIos == value)
                {
                    return;
                }
                _overrideIos = value;
                RaisePropertyChanged(nameof(OverrideIos));
                ValidationStateChanged();
            }
            get => _overrideIos;
        }

        private bool _overrideAndroid;

        /// <summary>
        /// Gets or sets whether to override the Android notification content.
        /// </summary>
        [SerializorProperty("oAdr")]
        public bool OverrideAndroid
        {
            set
            {
                if (_overrideAndroid == value)
                {
                    return;
                }
                _overrideAndroid = value;
                RaisePropertyChanged(nameof(OverrideAndroid));
                ValidationStateChanged();
            }
            get => _overrideAndroid;
        }

        private bool _overrideSms;

        /// <summary>
        /// Gets or sets whether to override the SMS content.
        /// </summary>
        [SerializorProperty("oSms")]
        public bool OverrideSms
        {
            set
            {
                if (_overrideSms == value)
                {
                    return;
                }
                _overrideSms = value;
                RaisePropertyChanged(nameof(OverrideSms));
                ValidationStateChanged();
            }
            get => _overrideSms;
        }

        private bool _overrideMessenger;

        /// <summary>
        /// Gets or sets whether to override the Facebook messenger content.
        /// </summary>
        [SerializorProperty("oMsr")]
        public bool OverrideMessenger
        {
            set
            {
                if (_overrideMessenger == value)
                {
                    return;
                }
                _overrideMessenger = value;
                RaisePropertyChanged(nameof(OverrideMessenger));
                ValidationStateChanged();
            }
            get => _overrideMessenger;
        }

        #endregion

        #region IosMessage / AndroidMessage / SmsMessage / FacebookMessengerMessage

        private TextContent _iosMessage;

        /// <summary>
        /// Override Apple notification message to send.
        /// </summary>
        [SerializorProperty("iMo", IsDynamic = true, PropogateSaveStatus = true)]
        public TextContent IosMessage
        {
            get => _iosMessage;
            // Follows the same unhook, swap and hook order as Message. The content is validated
            // only while OverrideIos is true.
            set
            {
                if (_iosMessage == value)
                {
                    return;
                }
                if (_iosMessage != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_iosMessage);
                    UnmonitorChildObjectValidationStatusEvents(_iosMessage);
                    _iosMessage.OnContentChange -= Content_OnContentChange;
                }
                _iosMessage = value;
                if (_iosMessage != null)
                {
                    MonitorChildObjectEditStatusEvents(_iosMessage);
                    MonitorChildObjectValidationStatusEvents(_iosMessage);
                    _iosMessage.OnContentChange += Content_OnContentChange;
                }
                RaisePropertyChanged(nameof(IosMessage));
                ValidationStateChanged();
            }
        }

        private TextContent _androidMessage;

        /// <summary>
        /// Override Android notification message to send.
        /// </summary>
        [SerializorProperty("aMo", IsDynamic = true, PropogateSaveStatus = true)]
        public TextContent AndroidMessage
        {
            get => _androidMessage;
            // Follows the same unhook, swap and hook order as Message. The content is used only
            // while OverrideAndroid is true.
            set
            {
                if (_androidMessage == value)
                {
                    return;
                }
                if (_androidMessage != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_androidMessage);
                    UnmonitorChildObjectValidationStatusEvents(_androidMessage);
                    _androidMessage.OnContentChange -= Content_OnContentChange;
                }
                _androidMessage = value;
                if (_androidMessage != null)
                {
                    MonitorChildObjectEditStatusEvents(_androidMessage);
                    MonitorChildObjectValidationStatusEvents(_androidMessage);
                    _androidMessage.OnContentChange += Content_OnContentChange;
                }
                RaisePropertyChanged(nameof(AndroidMessage));
                ValidationStateChanged();
            }
        }

        private TextContent _smsMessage;

        /// <summary>
        /// Gets or sets the override SMS content.
        /// </summary>
        [SerializorProperty("sMo", IsDynamic = true, PropogateSaveStatus = true)]
        public TextContent SmsMessage
        {
            get => _smsMessage;
            // Follows the same unhook, swap and hook order as Message. The content is used only
            // while OverrideSms is true.
            set
            {
                if (_smsMessage == value)
                {
                    return;
                }
                if (_smsMessage != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_smsMessage);
                    UnmonitorChildObjectValidationStatusEvents(_smsMessage);
                    _smsMessage.OnContentChange -= Content_OnContentChange;
                }
                _smsMessage = value;
                if (_smsMessage != null)
                {
                    MonitorChildObjectEditStatusEvents(_smsMessage);
                    MonitorChildObjectValidationStatusEvents(_smsMessage);
                    _smsMessage.OnContentChange += Content_OnContentChange;
                }
                RaisePropertyChanged(nameof(SmsMessage));
                ValidationStateChanged();
            }
        }

        private TextContent _facebookMessengerMessage;

        /// <summary>
        /// Gets or sets the override Facebook messenger content.
        /// </summary>
        [SerializorProperty("fbMo", IsDynamic = true, PropogateSaveStatus = true)]
        public TextContent FacebookMessengerMessage
        {
            get => _facebookMessengerMessage;
            // Follows the same unhook, swap and hook order as Message. The content is used only
            // while OverrideMessenger is true.
            set
            {
                if (_facebookMessengerMessage == value)
                {
                    return;
                }
                if (_facebookMessengerMessage != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_facebookMessengerMessage);
                    UnmonitorChildObjectValidationStatusEvents(_facebookMessengerMessage);
                    _facebookMessengerMessage.OnContentChange -= Content_OnContentChange;
                }
                _facebookMessengerMessage = value;
                if (_facebookMessengerMessage != null)
                {
                    MonitorChildObjectEditStatusEvents(_facebookMessengerMessage);
                    MonitorChildObjectValidationStatusEvents(_facebookMessengerMessage);
                    _facebookMessengerMessage.OnContentChange += Content_OnContentChange;
                }
                RaisePropertyChanged(nameof(FacebookMessengerMessage));
                ValidationStateChanged();
            }
        }

        #endregion

        #region ShareText

        private string _shareText;

        /// <summary>
        /// The text to send with the share action.
        /// </summary>
        [SerializorProperty("sTx")]
        public string ShareText
        {
            get => _shareText;
            // Raises only edit-status propagation, not a validation-state change, because no check
            // in this class reads ShareText. WebpageUrl and DeepLink follow the same pattern.
            set
            {
                if (_shareText == value)
                {
                    return;
                }
                _shareText = value;
                RaisePropertyChanged(nameof(ShareText));
                PropogateEditStatus();
            }
        }

        #endregion

        #region WebpageUrl

        private string _webpageUrl;

        /// <summary>
        /// The URL to load when the user taps on the push notification and has the WebPage action configured.
        /// </summary>
        [SerializorProperty("wPu")]
        public string WebpageUrl
        {
            get => _webpageUrl;
            set
            {
                if (_webpageUrl == value)
                {
                    return;
                }
                _webpageUrl = value;
                RaisePropertyChanged(nameof(WebpageUrl));
                PropogateEditStatus();
            }
        }

        #endregion

        #region DeepLink

        private string _deepLink;

        /// <summary>
        /// The URL to load when the user taps on the push notification and has the DeepLink action configured.
        /// </summary>
        [SerializorProperty("dLk")]
        public string DeepLink
        {
            get => _deepLink;
            set
            {
                if (_deepLink == value)
                {
                    return;
                }
                _deepLink = value;
                RaisePropertyChanged(nameof(DeepLink));
                PropogateEditStatus();
            }
        }

        #endregion

        #region LandingPage

        private HTMLContent _landingPage;

        /// <summary>
        /// The URL or content to load when the user taps on the push notification and has the LandingPage action configured.
        /// </summary>
        [SerializorProperty("lPg", IsDynamic = true, PropogateSaveStatus = true)]
        public HTMLContent LandingPage
        {
            get => _landingPage;
            // Monitored like the message contents, so its edits and content changes bubble up to
            // this template. Validation and attribute export in this class do not read it.
            set
            {
                if (_landingPage == value)
                {
                    return;
                }
                if (_landingPage != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_landingPage);
                    UnmonitorChildObjectValidationStatusEvents(_landingPage);
                    _landingPage.OnContentChange -= Content_OnContentChange;
                }
                _landingPage = value;
                if (_landingPage != null)
                {
                    MonitorChildObjectEditStatusEvents(_landingPage);
                    MonitorChildObjectValidationStatusEvents(_landingPage);
                    _landingPage.OnContentChange += Content_OnContentChange;
                }
                RaisePropertyChanged(nameof(LandingPage));
                ValidationStateChanged();
            }
        }

        #endregion

        #region IsLandingPageHTML

        private bool _isLandingPageHTML;

        /// <summary>
        /// Indicates whether the landing page content/URL is an HTML URL or HTML content to inline display.
        /// </summary>
        [SerializorProperty("iLPh", IsDynamic = true, PropogateSaveStatus = true)]
        public bool IsLandingPageHTML
        {
            get => _isLandingPageHTML;
            // A change raises a validation-state refresh in addition to PropertyChanged.
            set
            {
                if (_isLandingPageHTML == value)
                {
                    return;
                }
                _isLandingPageHTML = value;
                RaisePropertyChanged(nameof(IsLandingPageHTML));
                ValidationStateChanged();
            }
        }

        #endregion

        #region Tags

        private ObservableCollection<PushNotificationRetargetTag> _tags;

        /// <summary>
        /// Returns the list of the retargeting tags that needs to be fired after the action.
        /// </summary>
        [SerializorProperty("sT", PropogateSaveStatus = true)]
        public ObservableCollection<PushNotificationRetargetTag> Tags
        {
            // Moves the CollectionChanged handler from the old collection to the new one, so only
            // the assigned collection drives edit and validation status.
            set
            {
                if (_tags == value)
                {
                    return;
                }

                if (_tags != null)
                {
                    _tags.CollectionChanged -= Tags_CollectionChanged;
                }

                _tags = value;

                if (_tags != null)
                {
                    _tags.CollectionChanged += Tags_CollectionChanged;
                }

                RaisePropertyChanged(nameof(Tags));
            }
            get => _tags;
        }

        /// <summary>
        /// On Add, each new tag's edit status is monitored, and on Remove, each removed tag's
        /// monitoring is dropped. Other actions, such as Reset, Replace or Move, change no
        /// monitoring, but every action still propagates edit status and refreshes validation.
        /// </summary>
        private void Tags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (PushNotificationRetargetTag an_Object in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(an_Object);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (PushNotificationRetargetTag an_Object in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(an_Object);
                }
            }

            PropogateEditStatus();
            ValidationStateChanged();
        }
        #endregion

        #region NotifyAction

        private MessageActionEnum _notifyAction;

        /// <summary>
        /// The action that needs to be performed when the user selects/slides the push notification
        /// </summary>
        [SerializorProperty("nMa")]
        public MessageActionEnum NotifyAction
        {
            // Unlike the link properties, this setter raises only PropertyChanged.
            set
            {
                if (_notifyAction == value)
                {
                    return;
                }
                _notifyAction = value;
                RaisePropertyChanged(nameof(NotifyAction));
            }
            get => _notifyAction;
        }
        #endregion

        /// <summary>
        /// Re-raises a child's content change on this template's OnContentChange, keeping the child
        /// as the sender.
        /// </summary>
        private void Content_OnContentChange(object sender, EventArgs e)
        {
            OnContentChange?.Invoke(sender, e);
        }

        #endregion
    }
}
