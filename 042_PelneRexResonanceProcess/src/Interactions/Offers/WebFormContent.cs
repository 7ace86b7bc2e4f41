/*
 * Models a web form as publishable digital content. It holds the form's settings and three
 * observable collections: form elements, script and style elements, and notification email
 * addresses. Setters raise change notifications and, for most settings, re-run validation.
 * Collection handlers point each added item back at this form and propagate edit status. GetHTML
 * renders the form markup and GetHeaderScripts gathers the head entries. GetHTMLSnippet combines
 * both on a serialized copy into an embeddable snippet with an absolute form action.
 * ApplyRuntimeFormActionLink makes the same action rewrite in HTML that was already rendered, and
 * ValidationIssues collects presence, length and duplicate checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Acts both as publishable content and as an attribute parameter source; its parameters come
    /// from the form elements through GetParameterAttributes.
    /// </summary>
    public class WebFormContent : DigitalContentBase, IPublishable, IAttributeParameterSource
    {
        /// <summary>
        /// Relative action path written into the form tag by GetHTML. GetHTMLSnippet and
        /// ApplyRuntimeFormActionLink find the tag by rebuilding the exact text name="X"
        /// action="/api/v2/form-data". Any change to the tag's format in GetHTML must therefore be
        /// made in both of those places too.
        /// </summary>
        private const string FormProcessingEndPoint = "api/v2/form-data";

        /// <summary>
        /// Collections are assigned through their property setters, so the CollectionChanged
        /// handlers are attached before any item arrives and every added item gets its
        /// back-reference. The empty CSS strings make GetHTML skip the wrapper div and
        /// GetHeaderScripts skip the style block.
        /// </summary>
        public WebFormContent()
        {
            FormElements = new OrderedCollection<IWebFormElement>();
            NotificationEmailAddresses = new ObservableCollection<EmailAddress>();
            SubmitButtonText = "Submit";
            GeneralFormCSSStyle = string.Empty;
            HeaderLabelCSSStyle = string.Empty;
            StyleAndScriptElements = new OrderedCollection<ScriptStyleElement>();
            _isRedirectToLandingPage = false;
        }

        public override string SubTypeName => "Web Form";

        #region IPublishable

        public string PublishedObjectType => "Web Form";

        public override string EmbeddedTag => "WebForm";


        private string _submitButtonText;

        /// <summary>
        /// An equal value returns early, with no notification and no revalidation. Otherwise
        /// validation runs again because the text is capped at 100 characters. GetHTML still
        /// renders "Submit" when this is set to null or empty.
        /// </summary>
        [SerializorProperty("sBTxt")]
        public string SubmitButtonText
        {
            get => _submitButtonText;
            set
            {
                if (_submitButtonText == value)
                {
                    return;
                }

                _submitButtonText = value;
                RaisePropertyChanged(nameof(SubmitButtonText));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Serialized face of PublishedIdentifier, whose setter is private, so this setter is the
        /// way the identifier changes here. The value keys the formRequest call and prefixes the
        /// hidden visitor input ids. It is required and limited to 100 characters by validation.
        /// </summary>
        [SerializorProperty("fID")]
        public string FormIdentifier
        {
            get => PublishedIdentifier;
            set
            {
                if (PublishedIdentifier == value)
                {
                    return;
                }
                PublishedIdentifier = value;
                RaisePropertyChanged(nameof(FormIdentifier));
                ValidationStateChanged();
            }
        }

        public string PublishedIdentifier { get; private set; }

        private string _formHeader;

        /// <summary>
        /// Rendered as an h2 above the visible fields when not empty; validation caps it at 100
        /// characters.
        /// </summary>
        [SerializorProperty("fHdr")]
        public string FormHeader
        {
            get => _formHeader;
            set
            {
                if (_formHeader == value)
                {
                    return;
                }

                _formHeader = value;
                RaisePropertyChanged(nameof(FormHeader));
                ValidationStateChanged();
            }
        }

        private string _redirectURL;

        /// <summary>
        /// Used as the redirect target only while IsRedirectToLandingPage is false. An empty value
        /// is accepted, and a non-empty one must be an absolute, well-formed URI of at most 1000
        /// characters.
        /// </summary>
        [SerializorProperty("rdURL")]
        public string RedirectURL
        {
            get => _redirectURL;
            set
            {
                if (_redirectURL == value)
                {
                    return;
                }

                _redirectURL = value;
                RaisePropertyChanged(nameof(RedirectURL));
                ValidationStateChanged();
            }
        }

        private bool _isRedirectToLandingPage;

        /// <summary>
        /// Outside deserialization, switching the flag off drops any chosen landing page and
        /// announces that property as changed. While deserializing, the stored page is kept
        /// whatever value the flag receives. Validation runs in either case because the redirect
        /// checks depend on this mode.
        /// </summary>
        [SerializorProperty("iRLP", Order = 10)]
        public bool IsRedirectToLandingPage
        {
            get => _isRedirectToLandingPage;
            set
            {
                if (_isRedirectToLandingPage == value)
                {
                    return;
                }

                _isRedirectToLandingPage = value;
                RaisePropertyChanged(nameof(IsRedirectToLandingPage));
                if (!IsDeserializing)
                {
                    if (!_isRedirectToLandingPage && _redirectLandingPage != null)
                    {
                        _redirectLandingPage = null;
                        RaisePropertyChanged(this, nameof(RedirectLandingPage), false);
                    }
                }
                ValidationStateChanged();
            }
        }

        private WebPage _redirectLandingPage;

        /// <summary>
        /// Moves the OnSave subscription from the previous page to the new one. Saving the current
        /// landing page then re-runs this form's validation, since that page's site map, folder and
        /// file name feed ValidationIssues.
        /// </summary>
        [SerializorProperty("rLP", IsDynamic = true, Order = 11)]
        public WebPage RedirectLandingPage
        {
            get => _redirectLandingPage;
            set
            {
                if (_redirectLandingPage == value)
                {
                    return;
                }

                if (_redirectLandingPage != null)
                {
                    _redirectLandingPage.OnSave -= _RedirectLandingPage_OnSave;
                }
                _redirectLandingPage = value;
                if (_redirectLandingPage != null)
                {
                    _redirectLandingPage.OnSave += _RedirectLandingPage_OnSave;
                }
                RaisePropertyChanged(nameof(RedirectLandingPage));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Revalidates when the linked landing page is saved, because its publish settings may have
        /// changed.
        /// </summary>
        private void _RedirectLandingPage_OnSave(object? sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        /// <summary>
        /// In landing page mode, this builds the address from the site map's folder URL for the
        /// page's publish folder plus the page's current file name. A slash is added only when
        /// missing, so folder "a/b" and file "c.html" give "a/b/c.html". If the folder URL is null,
        /// string concatenation yields just the file name. An incomplete page gives an empty
        /// string. In URL mode this returns RedirectURL, which may be null.
        /// </summary>
        public string ResolvedAddress
        {
            get
            {
                if (_isRedirectToLandingPage)
                {
                    if (_redirectLandingPage != null &&
                        _redirectLandingPage.WebPublishSiteMap != null &&
                        _redirectLandingPage.PublishFolder != null)
                    {
                        var folderURL = _redirectLandingPage.WebPublishSiteMap.GetFolderURL(_redirectLandingPage.PublishFolder.ID);
                        if (folderURL != null && !folderURL.EndsWith('/'))
                        {
                            folderURL += '/';
                        }

                        folderURL += _redirectLandingPage.CurrentFileName;
                        return folderURL;
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
                else
                {
                    return _redirectURL;
                }
            }
        }

        public override bool IsRealtimeSmartAssetEnabled => true;

        /// <summary>
        /// Returns JSON only when CustomMetaData is a MetaItems. Any other type, a null value or an
        /// exception thrown while building the string all yield null.
        /// </summary>
        public string GetPublishMeta()
        {
            try
            {
                var data = CustomMetaData;

                if (data != null && data is MetaItems)
                {
                    return (data as MetaItems)?.GetJSONMetaString();
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }


        private string _triggerKey;

        /// <summary>
        /// Does not trigger revalidation. GetHTML renders it as the hidden field nortaliaTrKey only
        /// when it is not blank.
        /// </summary>
        [SerializorProperty("trKey")]
        public string TriggerKey
        {
            get => _triggerKey;
            set
            {
                if (_triggerKey == value)
                {
                    return;
                }

                _triggerKey = value;
                RaisePropertyChanged(nameof(TriggerKey));
            }
        }



        private Guid? _listenerInteractionID;

        /// <summary>
        /// Reported through GetStorageItemReferences. The ListenerInteractionFile setter writes the
        /// backing field directly, so changes made that way raise no notification for this
        /// property.
        /// </summary>
        [SerializorProperty("lIId")]
        public Guid? ListenerInteractionID
        {
            get => _listenerInteractionID;
            set
            {
                if (_listenerInteractionID == value)
                {
                    return;
                }

                _listenerInteractionID = value;
                RaisePropertyChanged(nameof(ListenerInteractionID));
            }
        }

        private FileStorageItem? _listenerInteractionFile;

        /// <summary>
        /// Has no serializer attribute, so only the ID above is stored. Setting a file copies its
        /// ID, and setting null clears the ID. Validation rejects a file that is a template.
        /// </summary>
        public FileStorageItem? ListenerInteractionFile
        {
            get => _listenerInteractionFile;
            set
            {
                if (_listenerInteractionFile == value)
                {
                    return;
                }

                _listenerInteractionFile = value;
                if (_listenerInteractionFile == null)
                {
                    _listenerInteractionID = null;
                }
                else
                {
                    _listenerInteractionID = _listenerInteractionFile.ID;
                }
                RaisePropertyChanged(nameof(ListenerInteractionFile));
            }
        }

        private string _generalFormCssStyle;

        /// <summary>
        /// A non-empty value becomes a .rpiformdiv rule in GetHeaderScripts. A non-blank value also
        /// makes GetHTML wrap the form in a div with that class. A whitespace-only value therefore
        /// produces the rule but no wrapper.
        /// </summary>
        [SerializorProperty("gFCSS")]
        public string GeneralFormCSSStyle
        {
            get => _generalFormCssStyle;
            set
            {
                if (_generalFormCssStyle == value)
                {
                    return;
                }

                _generalFormCssStyle = value;
                RaisePropertyChanged(nameof(GeneralFormCSSStyle));
            }
        }

        private string _headerLabelCssStyle;

        /// <summary>
        /// Applied in GetHeaderScripts to the h2, label, textarea and select elements inside the
        /// form's nortalia_contact_form class.
        /// </summary>
        [SerializorProperty("hlCSS")]
        public string HeaderLabelCSSStyle
        {
            get => _headerLabelCssStyle;
            set
            {
                if (_headerLabelCssStyle == value)
                {
                    return;
                }

                _headerLabelCssStyle = value;
                RaisePropertyChanged(nameof(HeaderLabelCSSStyle));
            }
        }

        private OrderedCollection<ScriptStyleElement> _styleAndScriptElements;

        /// <summary>
        /// The setter moves the CollectionChanged handler from the old collection to the new one,
        /// so back-references and edit status track only the collection currently assigned.
        /// </summary>
        [SerializorProperty("ssE", PropogateSaveStatus = true)]
        public OrderedCollection<ScriptStyleElement> StyleAndScriptElements
        {
            get => _styleAndScriptElements;
            set
            {
                if (_styleAndScriptElements == value)
                {
                    return;
                }
                if (_styleAndScriptElements != null)
                {
                    _styleAndScriptElements.CollectionChanged -= _StyleAndScriptElements_CollectionChanged;
                }
                _styleAndScriptElements = value;
                if (_styleAndScriptElements != null)
                {
                    _styleAndScriptElements.CollectionChanged += _StyleAndScriptElements_CollectionChanged;
                }
                RaisePropertyChanged(nameof(StyleAndScriptElements));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Add points new items at this form and Remove clears them. Other actions, such as Reset,
        /// leave back-references unchanged. Edit status is propagated and validation re-run for
        /// every action, because duplicate and blank elements are validation issues.
        /// </summary>
        private void _StyleAndScriptElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (ScriptStyleElement item in e.NewItems)
                    {
                        item.WebForm = this;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (ScriptStyleElement item in e.OldItems)
                    {
                        item.WebForm = null;
                    }
                    break;
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }

        private string _notificationMessage;

        /// <summary>
        /// Validation limits this message to 5000 characters; null is allowed.
        /// </summary>
        [SerializorProperty("nfMsg")]
        public string NotificationMessage
        {
            get => _notificationMessage;

            set
            {
                if (_notificationMessage == value)
                {
                    return;
                }

                _notificationMessage = value;
                RaisePropertyChanged(nameof(NotificationMessage));
                ValidationStateChanged();
            }
        }

        private ObservableCollection<EmailAddress> _notificationEmailAddresses;

        /// <summary>
        /// Replacing the collection rewires the handler but does not re-run validation; only
        /// changes inside the collection do.
        /// </summary>
        [SerializorProperty("nEA")]
        public ObservableCollection<EmailAddress> NotificationEmailAddresses
        {
            get => _notificationEmailAddresses;
            set
            {
                if (_notificationEmailAddresses == value)
                {
                    return;
                }
                if (_notificationEmailAddresses != null)
                {
                    _notificationEmailAddresses.CollectionChanged -= _NotificationEmailAddresses_CollectionChanged;
                }
                _notificationEmailAddresses = value;
                if (_notificationEmailAddresses != null)
                {
                    _notificationEmailAddresses.CollectionChanged += _NotificationEmailAddresses_CollectionChanged;
                }
                RaisePropertyChanged(nameof(NotificationEmailAddresses));
            }
        }

        /// <summary>
        /// Only Add sets Parent. A removed address keeps its Parent, and other actions assign
        /// nothing. Edit status and validation follow every change.
        /// </summary>
        private void _NotificationEmailAddresses_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (EmailAddress item in e.NewItems)
                    {
                        item.Parent = this;
                    }
                    break;
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }

        private OrderedCollection<IWebFormElement> _formElements;

        /// <summary>
        /// The setter moves the CollectionChanged handler to the new collection, so only elements
        /// in the assigned collection receive ParentContent.
        /// </summary>
        [SerializorProperty("fE", PropogateSaveStatus = true)]
        public OrderedCollection<IWebFormElement> FormElements
        {
            get => _formElements;
            set
            {
                if (_formElements == value)
                {
                    return;
                }
                if (_formElements != null)
                {
                    _formElements.CollectionChanged -= _FormElements_CollectionChanged;
                }
                _formElements = value;
                if (_formElements != null)
                {
                    _formElements.CollectionChanged += _FormElements_CollectionChanged;
                }
                RaisePropertyChanged(nameof(FormElements));
            }
        }

        private Guid? _publishID;

        [SerializorProperty("pID")]   // Cross version backwards compatibility - Web Form ID should be backwards compatible
        public Guid PublishID
        {
            // When unset or empty, this falls back to the content ID and stores it in the field
            // without raising a change notification, so later reads return the same value.
            get
            {
                if (_publishID == null || _publishID == Guid.Empty)
                {
                    _publishID = ID;
                }
                return _publishID.Value;
            }

            set
            {
                if (_publishID == value)
                {
                    return;
                }

                _publishID = value;
                RaisePropertyChanged(nameof(PublishID));
            }
        }

        /// <summary>
        /// Applies the same fallback right after loading, so stored data without a pID ends up with
        /// PublishID equal to ID.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            if (_publishID == null || _publishID == Guid.Empty)
            {
                _publishID = ID;
            }
        }

        /// <summary>
        /// The base resets ID first, and then a separate fresh Guid becomes PublishID, so the two
        /// no longer match afterwards.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            PublishID = Guid.NewGuid();
        }

        private string _requiredFieldText;

        /// <summary>
        /// Shown under the header only when at least one visible element is editable and required;
        /// capped at 100 characters.
        /// </summary>
        [SerializorProperty("rFT")]
        public string RequiredFieldText
        {
            get => _requiredFieldText;
            set
            {
                if (_requiredFieldText == value)
                {
                    return;
                }

                _requiredFieldText = value;
                RaisePropertyChanged(nameof(RequiredFieldText));
            }
        }

        /// <summary>
        /// Add sets ParentContent to this form and Remove clears it. Edit status is propagated and
        /// validation re-run after any change, because the element list drives several validation
        /// issues.
        /// </summary>
        private void _FormElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (IWebFormElement item in e.NewItems)
                    {
                        item.ParentContent = this;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (IWebFormElement item in e.OldItems)
                    {
                        item.ParentContent = null;
                    }
                    break;
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }

        #endregion

        #region Navigation Handlers

        /// <summary>
        /// Starts from WebPublishingHelper's standard header dictionary and adds a fixed stylesheet
        /// link under a fixed key, plus an optional inline style block. Script and style elements
        /// follow under their own IDs, then each form element's scripting entries. Keys identify
        /// entries, and a form element entry whose key already exists is skipped. Exceptions are
        /// logged and rethrown.
        /// </summary>
        public Dictionary<Guid, string> GetHeaderScripts(string previewScriptURL)
        {
            try
            {
                if (!string.IsNullOrEmpty(previewScriptURL))
                    previewScriptURL.TrimEnd('/');

                var standardHeaderScript = WebPublishingHelper.GetStandardHeaderScript(previewScriptURL);

                standardHeaderScript.Add(new Guid("5cee84d2-bcb8-423b-b131-f15d41244f4c"), "<link href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" rel=\"stylesheet\" type=\"text/css\"/>");

                // Each rule is written only when its style is present. The doubled braces in the
                // format produce literal braces, so "color:red" becomes ".rpiformdiv {color:red}".
                if (!string.IsNullOrEmpty(_generalFormCssStyle) || !string.IsNullOrEmpty(_headerLabelCssStyle))
                {
                    var builder = new StringBuilder(128);
                    builder.AppendLine("<style>");
                    if (!string.IsNullOrEmpty(_generalFormCssStyle))
                    {
                        builder.AppendLine(string.Format(".rpiformdiv {{{0}}}", _generalFormCssStyle));
                    }
                    if (!string.IsNullOrEmpty(_headerLabelCssStyle))
                    {
                        builder.AppendLine(string.Format(".nortalia_contact_form h2, .nortalia_contact_form label, .nortalia_contact_form textarea, .nortalia_contact_form select {{{0}}}", _headerLabelCssStyle));
                    }
                    builder.AppendLine("</style>");
                    standardHeaderScript.Add(new Guid("0e2b8dc4-c06d-4e9d-b053-79ca54469a92"), builder.ToString());
                }

                //Add SCript and Style elements to the returned script list
                foreach (ScriptStyleElement item in _styleAndScriptElements)
                {
                    // Blank elements are skipped, matching the validation issue raised for them.
                    // The element's ID is the key and is added without a presence check, so it
                    // must differ from every key already added.
                    if (!string.IsNullOrWhiteSpace(item.Element))
                        standardHeaderScript.Add(item.ID, item.Element);
                }

                //Add form element scripts to the returned script list
                foreach (IWebFormElement element in _formElements)
                {
                    // The ContainsKey check lets two elements share a script key, with the first
                    // element's value kept.
                    foreach (var header in element.ElementScripting)
                    {
                        if (!standardHeaderScript.ContainsKey(header.Key))
                            standardHeaderScript.Add(header.Key, header.Value);
                    }
                }

                return standardHeaderScript;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the form in a fixed order. It writes an optional wrapper div, the form tag, the
        /// system hidden fields, the hidden elements, then the header and required-field text. Next
        /// come the visible elements, one row each, then the submit row and the closing tags. The
        /// action is the relative endpoint, which the snippet and runtime methods replace later.
        /// Exceptions are logged and rethrown.
        /// </summary>
        public string GetHTML()
        {
            try
            {
                var builder = new StringBuilder(128);

                // The sanitized name goes into the form's name attribute. The action rewrite
                // searches for this same sanitized value, so both sides must use
                // RemoveIllegalCharacters.
                var name = QueryGeneratorHelper.RemoveIllegalCharacters(Name);

                var onSubmitRequestClient = string.Empty;

                // The onsubmit hook is emitted only when an editable element maps to a database
                // lookup and an identifier is set. It calls formRequest, which GetHTMLSnippet
                // defines. For identifier "signup" the tag gets onsubmit="formRequest('signup')".
                if (FormElements
                    .Where(elem => elem is IWebFormEditableElement && (elem as IWebFormEditableElement).MapsToDatabaseLookup != null)
                    .Select(elem => (IWebFormEditableElement)elem)
                    .Any() && !string.IsNullOrEmpty(PublishedIdentifier))
                {
                    onSubmitRequestClient = $" onsubmit=\"formRequest('{PublishedIdentifier}')\"";
                }

                //Bit changed because pelnerex javascript is looking for the form element immediately under the inclosing div.
                if (!string.IsNullOrWhiteSpace(_generalFormCssStyle))
                {
                    // Opened under the same non-blank check as the closing div after the form, so
                    // the two tags stay paired.
                    builder.AppendLine("<div class=\"rpiformdiv\">");
                }

                // Spacing and attribute order here are what the action rewrite matches, so name
                // must stay directly before action.
                builder.AppendLine($"<form class=\"nortalia_contact_form\" name=\"{name}\" action=\"/{FormProcessingEndPoint}\"{onSubmitRequestClient} method=\"post\">");

                // Carries the content ID, not PublishID, so submissions can be tied to this
                // content.
                builder.AppendLine(new WebFormElementHidden()
                {
                    ParentContent = this,
                    FieldName = "nortaliaID",
                    Value = ID.ToString()
                }.GetHTML());

                //Set the redirect URL element which is hidden.
                if (!string.IsNullOrWhiteSpace(ResolvedAddress))
                {
                    // Added only when the resolved address is not blank, so in URL mode with no
                    // URL, or with an incomplete landing page, no redirect field is posted.
                    builder.AppendLine(new WebFormElementHidden()
                    {
                        ParentContent = this,
                        FieldName = "nortaliaRedirect",
                        Value = ResolvedAddress
                    }.GetHTML());
                }

                if (!string.IsNullOrEmpty(PublishedIdentifier))
                {
                    // Posts the form identifier, which is the same value the onsubmit hook passes
                    // to formRequest.
                    builder.AppendLine(new WebFormElementHidden()
                    {
                        ParentContent = this,
                        FieldName = "nortaliaFormID",
                        Value = PublishedIdentifier
                    }.GetHTML());
                }

                //Have a default email element if one has been defined for the form for later processing
                var emailElement = _formElements.Where(elem => elem is WebFormElementEmail).FirstOrDefault();
                // Only the first email element counts. Its field name tells the processor which
                // posted field holds the address, and any later email elements are not named here.
                if (emailElement != null)
                {
                    builder.AppendLine(new WebFormElementHidden()
                    {
                        ParentContent = this,
                        FieldName = "nortaliaEmail",
                        Value = emailElement.FieldName
                    }.GetHTML());
                }

                // The ids are prefixed with the form identifier so several forms on one page get
                // distinct ids. With no identifier they become "_nortaliaCID" and "_nortaliaExID".
                builder.AppendLine($"<input type=\"hidden\" id=\"{PublishedIdentifier}_nortaliaCID\" name=\"nortaliaCID\" title=\"nortaliaCID\" />");
                builder.AppendLine($"<input type=\"hidden\" id=\"{PublishedIdentifier}_nortaliaExID\" name=\"nortaliaExID\" title=\"nortaliaExID\" />");

                //Set the triggered marketing key
                if (!string.IsNullOrWhiteSpace(_triggerKey))
                {
                    // The trigger key is posted only when it is not blank.
                    builder.AppendLine(new WebFormElementHidden()
                    {
                        ParentContent = this,
                        FieldName = "nortaliaTrKey",
                        Value = _triggerKey
                    }.GetHTML());
                }

                //Create a list of available form elements.
                var allFormElements = _formElements.Where(elem => elem is WebFormElementHidden).ToList();
                // Hidden elements go straight after the system fields, outside any row layout, in
                // collection order.
                foreach (var element in allFormElements)
                {
                    builder.AppendLine(element.GetHTML());
                }

                // Everything that is not hidden is laid out below, in collection order.
                var otherElements = _formElements
                    .Where(elem => !(elem is WebFormElementHidden))
                    .ToList();

                // Checks IsRequired on any visible editable element; unlike the asterisk logic
                // below, it does not look at IsRequiredSupported.
                bool displayRequtiredFieldsText = otherElements.Any(elem => elem is IWebFormEditableElement && ((IWebFormEditableElement)elem).IsRequired);

                // Append is used without a line break, so the h2 and the muted div sit on one
                // line. With no header, required text "Fields marked * are required" and one
                // required field, only the muted div is written.
                if (!string.IsNullOrEmpty(_formHeader) || (displayRequtiredFieldsText && !string.IsNullOrEmpty(_requiredFieldText)))
                {
                    if (!string.IsNullOrEmpty(_formHeader))
                    {
                        builder.Append(string.Format("<h2>{0}</h2>", _formHeader));
                    }

                    if (displayRequtiredFieldsText && !string.IsNullOrEmpty(_requiredFieldText))
                    {
                        builder.Append(string.Format("<div class=\"form-text text-muted\">{0}</div>", _requiredFieldText));
                    }
                }



                // Each visible element gets a row with a col-auto column. Static elements are
                // wrapped in form-text, self-labeling editable elements render alone, and the rest
                // get a label built from Name.
                foreach (var element in otherElements)
                {
                    builder.AppendLine("<div class=\"form-row m-3\">");
                    builder.AppendLine("    <div class=\"col-auto\">");
                    if (element is WebFormElementStatic)
                    {
                        builder.AppendLine($"        <div class=\"form-text\">{element.GetHTML()}</div><br />");
                    }
                    else if (element is IWebFormEditableElement && ((IWebFormEditableElement)element).IsSelfLabeling)
                    {
                        builder.AppendLine(element.GetHTML());
                    }
                    else
                    {
                        var label = element.Name;

                        //Do not add asteric if field name is missing.
                        if (!string.IsNullOrWhiteSpace(label) && element is IWebFormEditableElement && ((IWebFormEditableElement)element).IsRequiredSupported && ((IWebFormEditableElement)element).IsRequired)
                        {
                            // For example, a required element named "Email" that supports required
                            // fields is labelled "Email *". A blank name gets neither label nor
                            // asterisk.
                            label = $"{element.Name} *";
                        }

                        // With a blank name, the element's HTML goes into the already open column
                        // with no label and no second column.
                        if (!string.IsNullOrWhiteSpace(element.Name))
                        {
                            // Below-label elements keep the label and the input in one column, so
                            // no extra column is opened here.
                            if (element is IWebFormEditableElement webFormEditableElement && webFormEditableElement.IsInputBelowLabel)
                            {
                                //The "for" attribute is not to point to the input field, but an ID on the input, push it lower
                                builder.AppendLine($"       <label for=\"{webFormEditableElement.ElementID}\" class=\"form-label\">{label}</label>");
                            }
                            else
                            {
                                // For the side-by-side layouts, a single-line list gets plain
                                // text, and other elements get a label tied to their ElementID.
                                if (element is IWebFormEditableElement checkBoxListElement && checkBoxListElement.IsSingleLineList)
                                {
                                    //The "for" attribute is not supported on checkbox lists because of the way list displays
                                    builder.AppendLine($"       {label}");
                                }
                                else
                                {
                                    builder.AppendLine($"       <label for=\"{element.ElementID}\" class=\"col-form-label\">{label}</label>");
                                }

                                // Closes the label column and opens a second column for the input.
                                // The closing tags after the element then close whichever column
                                // is open.
                                builder.AppendLine("    </div>");
                                builder.AppendLine("    <div class=\"col-auto\">");
                            }
                        }
                        builder.AppendLine(element.GetHTML());
                    }
                    builder.AppendLine("    </div>");
                    builder.AppendLine("</div>");
                }

                // An empty or null button text falls back to "Submit", as in the constructor.
                var formSubmit = _submitButtonText;
                if (string.IsNullOrEmpty(formSubmit))
                {
                    formSubmit = "Submit";
                }

                builder.AppendLine("<div class=\"form-row m-3\">");
                builder.AppendLine("    <div class=\"col-auto\">");
                builder.AppendLine($"       <button type=\"submit\" class=\"btn btn-primary\">{formSubmit}</button>");
                builder.AppendLine("    </div>");
                builder.AppendLine("</div>");
                builder.AppendLine("</form>");
                //Need to close up the outer div if it exists for the css styles.
                if (!string.IsNullOrWhiteSpace(_generalFormCssStyle))
                {
                    // Closes the wrapper div under the same whitespace check that opened it.
                    builder.AppendLine("</div>");
                }

                return builder.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Produces a standalone snippet: the head entries, then the form HTML of a serialized copy
        /// with three extra hidden fields and an absolute action, then an init script carrying the
        /// client ID and server URL. The settings keys read are LandingPageJavascriptLibraryURL,
        /// RealtimeAPIAddress, WebFormDefaultStyleScripts and FormSubmissionProcessingURL. A
        /// missing key falls back to an empty value, and a value of the wrong type makes the string
        /// cast throw, which is logged and rethrown.
        /// </summary>
        public string GetHTMLSnippet(Dictionary<string, object> configSettings, Guid clientID)
        {
            try
            {
                var builder = new StringBuilder(128);
                builder.AppendLine("<!-- Scripts and Stylesheets -->");
                builder.AppendLine();

                //The url path to the FileUploadDownload JS Library.
                string standardFileUploadUrlPath = string.Empty;
                if (configSettings.ContainsKey("LandingPageJavascriptLibraryURL"))
                {
                    standardFileUploadUrlPath = (string)configSettings["LandingPageJavascriptLibraryURL"];
                }

                // GetHeaderScripts starts from the same standard dictionary for the same path, so
                // its shared keys are skipped in the merge below and only its extra entries are
                // added.
                var dependentHeaderScript = WebPublishingHelper.GetStandardHeaderScript(standardFileUploadUrlPath);

                // Collects the body of a formRequest(form) function. It is emitted only when debug
                // becomes true, meaning an editable element maps to a database lookup.
                var debugScript = new StringBuilder(128);
                var debug = false;

                //Find the Server URL which coorelates to the resonance server and write that into the landing page javascript for tracking
                var serverUrl = string.Empty;
                if (configSettings.ContainsKey("RealtimeAPIAddress"))
                {
                    serverUrl = (string)configSettings["RealtimeAPIAddress"];
                }

                debugScript.AppendLine("<script type=\"text/javascript\">");

                debugScript.AppendLine("function formRequest(form) {");

                foreach (var item in GetHeaderScripts(standardFileUploadUrlPath))
                {
                    if (!dependentHeaderScript.ContainsKey(item.Key))
                        dependentHeaderScript.Add(item.Key, item.Value);
                }

                // The extra hidden fields are added to the object returned by
                // CopySerializorObject, not to this form's FormElements. The cast requires that
                // object to be a WebFormContent.
                var clone = (WebFormContent)CopySerializorObject(false, true, false);

                // Appended after the existing elements and rendered with empty values in the
                // hidden block of the copy's HTML.
                clone.FormElements.Add(new WebFormElementHidden() { Name = "nortaliaVisitorID", FieldName = "nortaliaVisitorID", Value = string.Empty });
                clone.FormElements.Add(new WebFormElementHidden() { Name = "nortaliaDeviceID", FieldName = "nortaliaDeviceID", Value = string.Empty });
                clone.FormElements.Add(new WebFormElementHidden() { Name = "nortaliaImpID", FieldName = "nortaliaImpID", Value = string.Empty });

                // Only the first element with a database lookup mapping is wired into formRequest;
                // any others are not.
                var formWithPageMapped = clone.FormElements
                   .Where(elem => elem is IWebFormEditableElement && ((IWebFormEditableElement)elem).MapsToDatabaseLookup != null)
                       .Select(elem => (IWebFormEditableElement)elem)
                   .FirstOrDefault();

                if (formWithPageMapped != null)
                {
                    debug = true;

                    var name = QueryGeneratorHelper.RemoveIllegalCharacters(clone.Name);
                    // The generated script compares the argument with FormIdentifier, the value
                    // the onsubmit hook passes. It reads the mapped field by form name and field
                    // name, and a non-empty value goes to _cacheDBData with the lookup ID. The
                    // function then returns true so the submit still proceeds.
                    debugScript.AppendLine($"if (form == '{clone.FormIdentifier}') {{");
                    debugScript.AppendLine($"var val = document.forms[\"{name}\"][\"{formWithPageMapped.FieldName}\"].value;");
                    debugScript.AppendLine("if (val != undefined && val != null && val != \"\") {");
                    debugScript.AppendLine($"nortaliaWebClient._cacheDBData('{formWithPageMapped.MapsToDatabaseLookup.ID.ToString()}', val);");
                    debugScript.AppendLine("}");
                    debugScript.AppendLine("}");
                }

                // The setting must be a ConfigurationList. Each non-blank item is added under a
                // fresh Guid, so identical items from the list are all written.
                if (configSettings.ContainsKey("WebFormDefaultStyleScripts") && configSettings["WebFormDefaultStyleScripts"] is ConfigurationList)
                {
                    foreach (ConfigurationListItem item in ((ConfigurationList)configSettings["WebFormDefaultStyleScripts"]).Items)
                    {
                        if (!string.IsNullOrWhiteSpace(item.StringValue))
                            dependentHeaderScript.Add(Guid.NewGuid(), item.StringValue);
                    }
                }

                debugScript.AppendLine("return true;");
                debugScript.AppendLine("}");
                debugScript.AppendLine("</script>");

                if (debug)
                {
                    // The formRequest script is added under a fixed key only when debug is true.
                    // Otherwise the onsubmit hook is not rendered either, since both depend on a
                    // mapped element.
                    dependentHeaderScript.Add(new Guid("2360ab2b-bc59-4864-a921-771421f2cb59"), debugScript.ToString());
                }

                // Writes every collected head entry, in the dictionary's enumeration order.
                foreach (var item in dependentHeaderScript)
                {
                    builder.AppendLine(item.Value);
                }

                builder.AppendLine();
                builder.AppendLine();

                builder.AppendLine("<!-- Form HTML -->");
                builder.AppendLine();

                var snippet = clone.GetHTML();

                var formActionOverride = string.Empty;
                if (configSettings.ContainsKey("FormSubmissionProcessingURL"))
                {
                    formActionOverride = (string)configSettings["FormSubmissionProcessingURL"];
                }


                // The configured action is trimmed. When it is empty, the server URL plus a slash
                // plus the endpoint is used: "host" gives "host/api/v2/form-data". With no
                // RealtimeAPIAddress, an empty URL gives "/api/v2/form-data", the same relative
                // path as before.
                if (formActionOverride != null)
                {
                    formActionOverride = formActionOverride.Trim();
                }
                if (string.IsNullOrEmpty(formActionOverride))
                {
                    formActionOverride = serverUrl;
                    if (!formActionOverride.EndsWith('/'))
                    {
                        formActionOverride += "/";
                    }

                    formActionOverride += FormProcessingEndPoint;
                }
                // Replaces the copy's form tag text, matched by its sanitized name and the
                // relative endpoint, with the absolute action. String.Replace changes every
                // occurrence of that text.
                if (!string.IsNullOrEmpty(formActionOverride))
                {
                    var name = QueryGeneratorHelper.RemoveIllegalCharacters(clone.Name);
                    var original = string.Format("name=\"{0}\" action=\"/{1}\"", name, FormProcessingEndPoint);
                    var replacements = string.Format("name=\"{0}\" action=\"{1}\"", name, formActionOverride);

                    snippet = snippet.Replace(original, replacements);
                }

                builder.Append(snippet);

                // The init call receives indented JSON with the client ID, the server URL and link
                // tracking switched on, and a callback that sets up form tracking.
                var formsJParams = new JObject();
                formsJParams.Add("clientId", clientID.ToString());
                formsJParams.Add("serverUrl", serverUrl);
                formsJParams.Add("enableLinkTracking", true);

                var formsParams = new StringBuilder(128);
                formsParams.AppendLine("<script type=\"text/javascript\">");
                formsParams.AppendLine("nortaliaWebClient.pageParameters.pageTitle = '_pageTitle_';");
                formsParams.AppendLine($"nortaliaWebClient.init({formsJParams.ToString(Newtonsoft.Json.Formatting.Indented)}, () => nortaliaWebClient._setFormTracking());");
                formsParams.AppendLine("</script>");

                builder.AppendLine(formsParams.ToString());

                return builder.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects one parameter for each element that returns one. Each parameter's ID is
        /// overwritten with the element's ID so it can be matched back to that element. Exceptions
        /// are logged and rethrown.
        /// </summary>
        public List<AttributeParameter> GetParameterAttributes()
        {
            try
            {
                var allAttributes = new List<AttributeParameter>();
                foreach (IWebFormElement element in _formElements)
                {
                    var fe_params = element.GetAttributeParameter();
                    if (fe_params != null)
                    {
                        fe_params.ID = element.ID;
                        allAttributes.Add(fe_params);
                    }
                }
                return allAttributes;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override bool IsTextContent => false;


        #endregion

        /// <summary>
        /// Adds the listener interaction ID to the base references only when one is set.
        /// </summary>
        public override List<Guid> GetStorageItemReferences()
        {
            var refs = base.GetStorageItemReferences();
            if (_listenerInteractionID.HasValue)
            {
                refs.Add(_listenerInteractionID.Value);
            }
            return refs;
        }

        /// <summary>
        /// Takes the first item as the listener file and writes the field directly, so no change
        /// notification is raised and ListenerInteractionID is left as it is. An empty list leaves
        /// the current file in place.
        /// </summary>
        public override void ApplyStorageItemReferences(List<FileStorageItem> storageItems)
        {
            if (storageItems.Any())
            {
                _listenerInteractionFile = storageItems.First();
            }
        }

        /// <summary>
        /// Extends the base list. Only the redirect checks for the current mode apply. In landing
        /// page mode, only the first missing piece is reported, in the order page, site map,
        /// folder, file name, which is exactly what ResolvedAddress needs.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (_isRedirectToLandingPage)
                {
                    if (_redirectLandingPage == null)
                    {
                        issues.Add(ValidationIssue.NoRedirectLandingPageHasBeenConfigured());
                    }
                    else if (_redirectLandingPage.WebPublishSiteMap == null)
                    {
                        issues.Add(ValidationIssue.NoWebSiteHasBeenConfiguredForPublishingTheRedirectLandingPage());
                    }
                    else if (_redirectLandingPage.PublishFolder == null)
                    {
                        issues.Add(ValidationIssue.NoWebSiteFolderHasBeenConfiguredForPublishingTheRedirectLandingPage());
                    }
                    else if (String.IsNullOrEmpty(RedirectLandingPage.CurrentFileName))
                    {
                        issues.Add(ValidationIssue.TheRedirectLandingPageFileNameIsMissing());
                    }
                }
                else
                {
                    // In URL mode, an empty URL raises no issue. The length limit is checked only
                    // once the URL is well formed, so a malformed URL over 1000 characters reports
                    // only the format issue.
                    if (!string.IsNullOrEmpty(_redirectURL))
                    {
                        if (System.Uri.IsWellFormedUriString(_redirectURL, UriKind.Absolute) == false)
                        {
                            issues.Add(ValidationIssue.TheRedirectURLIsNotWellFormed());
                        }
                        else
                        {
                            if (_redirectURL.Length > 1000)
                            {
                                issues.Add(ValidationIssue.TheRedirectURLShouldBeNoMoreThan1000CharactersInLength());
                            }
                        }
                    }
                }

                // An identifier is required and limited to 100 characters, because it keys the
                // onsubmit hook and the hidden field ids.
                if (string.IsNullOrEmpty(PublishedIdentifier))
                {
                    issues.Add(ValidationIssue.NoFormIdentifierHasBeenConfigured());
                }
                else
                {
                    if (PublishedIdentifier.Length > 100)
                    {
                        issues.Add(ValidationIssue.TheFormIdentifierShouldBeNoMoreThan100CharactersInLength());
                    }
                }

                // These length limits skip null values, so an unset header, button text, required
                // text or message is not an issue here.
                if (_formHeader != null && _formHeader.Length > 100)
                {
                    issues.Add(ValidationIssue.TheFormHeaderShouldBeNoMoreThan100CharactersInLength());
                }

                if (_submitButtonText != null && _submitButtonText.Length > 100)
                {
                    issues.Add(ValidationIssue.TheSubmitButtonTextShouldBeNoMoreThan100CharactersInLength());
                }

                if (_requiredFieldText != null && (_requiredFieldText.Length > 100))
                {
                    issues.Add(ValidationIssue.TheRequiredFieldTextShouldBeNoMoreThan100CharactersInLength());
                }

                if (_notificationMessage != null && _notificationMessage.Length > 5000)
                {
                    issues.Add(ValidationIssue.TheNotificationMessageShouldBeNoMoreThan5000CharactersInLength());
                }

                // Each address adds its own issues first. Duplicates are then grouped by Address
                // with its default equality, and each duplicated address is reported once, however
                // many times it appears.
                foreach (var emailAddress in NotificationEmailAddresses)
                {
                    issues.AddRange(emailAddress.ValidationIssues);
                }

                if (_listenerInteractionFile != null && _listenerInteractionFile.IsFileTemplate)
                {
                    issues.Add(ValidationIssue.InteractionIsATemplateAndCannotBeUsedWithAWebFormWithFormat(_listenerInteractionFile.Name));
                }

                var duplicateAddresses = NotificationEmailAddresses
                    .GroupBy(i => i.Address)
                    .Where(g => g.Count() > 1)
                    .Select(g => g.Key);
                if (duplicateAddresses.Any())
                {
                    foreach (var duplicateAddress in duplicateAddresses)
                    {
                        issues.Add(ValidationIssue.TheEmailAddressMayNotBeDuplicated(duplicateAddress));
                    }
                }

                // Compares the exact Element text of non-blank entries only. One issue is raised
                // however many duplicates exist, and blank entries are reported separately below.
                var duplicateScriptStyles = _styleAndScriptElements
                    .Where(e => !string.IsNullOrWhiteSpace(e.Element))
                    .GroupBy(i => i.Element)
                    .Where(g => g.Count() > 1)
                    .Select(g => g.Key);

                if (duplicateScriptStyles.Any())
                {
                    issues.Add(ValidationIssue.DuplicateHtmlStyleOrScriptElementsHaveBeenSpecified());
                }

                if (_styleAndScriptElements.Where(e => string.IsNullOrWhiteSpace(e.Element)).Any())
                {
                    issues.Add(ValidationIssue.OneOrMoreBlankHtmlStyleOrScriptElementsHaveBeenAdded());
                }

                // An empty form is an issue. Otherwise, field names of elements that require one
                // are compared after Trim, so "email" and " email" collide. Each colliding name is
                // reported once, and then every element's own issues are added.
                if (!_formElements.Any())
                {
                    issues.Add(ValidationIssue.NoFormElementsHaveBeenAdded());
                }
                else
                {
                    var duplicateFieldNames = _formElements
                        .Where(elem =>
                            elem != null &&
                            elem.IsFieldNameRequired &&
                            elem.FieldName != null)
                        .GroupBy(elem => elem.FieldName.Trim())
                        .Where(elemG => elemG.Count() > 1)
                        .Select(elemG => elemG.Key)
                        .ToList();

                    foreach (var duplicateFieldName in duplicateFieldNames)
                    {
                        issues.Add(ValidationIssue.TheFieldNameIsUsedMoreThanOnce(duplicateFieldName));
                    }

                    foreach (var element in _formElements)
                    {
                        issues.AddRange(element.ValidationIssues);
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Static counterpart of the snippet rewrite, for HTML that was already rendered. For every
        /// listed form, the relative action in its form tag, matched by sanitized name, is
        /// replaced. The action is the trimmed override, or else processorServer plus the endpoint:
        /// "srv" gives "srv/api/v2/form-data". Exceptions are logged and rethrown.
        /// </summary>
        public static string ApplyRuntimeFormActionLink(string bodyHTML, string processorServer, string formActionOverride, List<WebFormContent> webForms, bool useRedirectURL)
        {
            try
            {
                if (formActionOverride != null)
                {
                    formActionOverride = formActionOverride.Trim();
                }
                if (string.IsNullOrEmpty(formActionOverride))
                {
                    formActionOverride = processorServer;
                    if (!formActionOverride.EndsWith('/'))
                    {
                        formActionOverride += "/";
                    }

                    formActionOverride += FormProcessingEndPoint;
                }
                if (!string.IsNullOrEmpty(formActionOverride) || useRedirectURL)
                {
                    foreach (var form in webForms)
                    {
                        // Each form starts from the shared action. With useRedirectURL, a form
                        // whose resolved address is not blank posts there instead, and forms
                        // without one keep the processor action.
                        var formAction = formActionOverride;
                        if (useRedirectURL && !string.IsNullOrWhiteSpace(form.ResolvedAddress))
                            formAction = form.ResolvedAddress;

                        var name = QueryGeneratorHelper.RemoveIllegalCharacters(form.Name);
                        var original = string.Format("name=\"{0}\" action=\"/{1}\"", name, FormProcessingEndPoint);
                        var replacements = string.Format("name=\"{0}\" action=\"{1}\"", name, formAction);

                        bodyHTML = bodyHTML.Replace(original, replacements);
                    }

                }

                return bodyHTML;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
