/*
 * Models an email offer made of three child content objects: a subject, an HTML body and a
 * plain-text body. It also holds sender, reply-to and BCC settings (fixed strings or per-recipient
 * attributes), the date format choice and a content mode that chooses between multipart, HTML-only
 * and text-only. Setters for the child objects attach and detach monitoring and content-change
 * forwarding, and most setters call ValidationStateChanged after raising PropertyChanged.
 * ContentMode decides which bodies feed export attributes, parameters, dynamic content and
 * embedded objects. Personalize content inserts are resolved three ways: into test-send preview
 * values, into a per-seed dictionary, or into a temporary table that is joined onto the export
 * query.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseMapping;
using System.Data;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.SelectionRules;
using System.Runtime.Serialization;
using PelneRex.Resonance.Shared;
using DateTimeFormat = PelneRex.Resonance.Shared.DateTimeFormat;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Puts its subject, HTML body and text body behind one template, and answers most container
    /// questions by asking the HTML body, the text body or both, filtered by ContentMode. Loaded
    /// state arrives through the SerializorProperty keys on the properties and, for the main date
    /// format, through the extra PropertiesXML attributes.
    /// </summary>
    public class EmailTemplate : OfferTemplateBase, ITextContentContainer, IContentContainer, IParameterContainer, IDigitalContentWithAttrbutes, ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, Resonance.DatabaseObjects.IValidateDatabaseObjects, IDigitalContent, IChangeableContent, IEmailTemplate
    {
        #region IChangeableContent


        /// <summary>
        /// Raised again for changes in the HTML and text bodies only, because those are the only
        /// children whose OnContentChange is subscribed to _Content_OnContentChange. Changes to the
        /// subject are not forwarded.
        /// </summary>
        public event EventHandler<AssetContentChangeArgs>? OnContentChange;
        
        
        

        #endregion

        #region Instance Variables

        //================================================================================
        public EmailTemplate() : base()
        {
            // Goes through the HTMLContent setter, which may wrap the new object in another
            // HTMLContent, so the next line reaches the stored object through the getter and not
            // through a local reference.
            HTMLContent = new HTMLContent() { Name = "HTML Template" };
            HTMLContent.UseDefaultContentLayout();

            // Assigned through the property so that the text body is monitored and its content
            // changes are forwarded from the start.
            TextContent = new TextContent() { Name = "Text Template" };

            // The subject is a TextContent, not a string, so that it can carry embedded
            // attributes, preview parameters and validation issues in the same way as the bodies.
            Subject = new TextContent() { Name = "Subject" };

            Name = "Email template";


            // The defaults below are written in a fixed order. AvailableDateFormats must be set
            // before EmailDateFormat because the EmailDateFormat getter looks the stored format up
            // in that list.
            EmailMessageType = MessageType.UseChannelDefault;
            _contentValidationResults = new List<EmailContentCheckerResult>();
            // The same list later supplies the default through First(), which throws if the list
            // is empty.
            AvailableDateFormats = ExportTemplate.DateTimeFormats;
            IsDateFormatOverridden = false;
            // "d" is the .NET short-date standard format specifier. It takes effect only while
            // IsDateFormatOverridden is true.
            DateFormatOverride = "d";
            // The EmailDateFormat setter copies only SystemFormat and Name into _dateFormat and
            // _dateFormatName. The object itself is not kept.
            EmailDateFormat = ExportTemplate.DateTimeFormats.First();
            UseDynamicSenderDetails = false;
            UseDynamicBccDetails = false;
            IsChannelHTMLFormattingDisabled = false;
            // Written to the fields directly, so the ContentMode and BCC setters do not raise
            // change or validation notifications while the object is being built.
            _contentMode = MultiPartMode.MultiPart;
            _isBccOverridden = false;
        }

        #region Subject

        /// <summary>
        /// Settable Subject
        /// </summary>
        [SerializorProperty("sbj", Order = 10, PropogateSaveStatus = true)]
        public TextContent Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                // A reference check stops the same child from being unsubscribed and subscribed
                // again, and stops a PropertyChanged event when nothing changed.
                if (_subject == value)
                {
                    return;
                }

                // The old subject is detached before the field is replaced, so its later edits or
                // validation changes no longer reach this template.
                if (_subject != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_subject);
                    UnmonitorChildObjectValidationStatusEvents(_subject);
                }

                _subject = value;

                if (_subject != null)
                {
                    // The new subject is attached only when it is non-null. Setting null leaves no
                    // child to monitor.
                    MonitorChildObjectEditStatusEvents(_subject);
                    MonitorChildObjectValidationStatusEvents(_subject);
                }

                // Unlike the body setters, this setter does not call ValidationStateChanged, even
                // though the subject is checked in ValidationIssues.
                RaisePropertyChanged("Subject");
            }
        }

        private TextContent _subject;

        #endregion

        #region Subject_Upgrade

        /// <summary>
        /// Settable Subject using a string 
        /// Used in when upgrading from AutoPoint V3 to V7. 
        /// </summary>
        [SerializorProperty("sb", Order = 11)]
        public string Subject_Upgrade
        {
            get
            {
                // Lets an older plain-string subject be loaded. The getter always returns null, so
                // this key never carries data when the template is saved.
                return null; //not relevant but required if this is to be used as a serializable property
            }
            set
            {
                // Creates the subject through the property, not the field, so the new TextContent
                // is monitored like any other subject.
                if (_subject == null)
                {
                    Subject = new TextContent();
                }

                // A null or empty value leaves the existing subject content as it is, so an empty
                // stored string cannot clear a subject.
                if (!string.IsNullOrEmpty(value))
                {
                    _subject.Content = value;
                }

            }
        }

        #endregion

        #region TextContent


        /// <summary>
        /// Settable TextContent
        /// </summary>
        [SerializorProperty("tc", IsDynamic = true, PropogateSaveStatus = true)]
        
        public TextContent TextContent
        {
            get
            {
                return _textContent;
            }
            set
            {
                // Reference equality avoids registering the content-change handler twice on the
                // same text body.
                if (_textContent == value)
                {
                    return;
                }

                if (_textContent != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_textContent);
                    UnmonitorChildObjectValidationStatusEvents(_textContent);
                    // The handler is removed from the old body before the switch. Without this, a
                    // replaced body would still raise OnContentChange through this template.
                    _textContent.OnContentChange -= _Content_OnContentChange;
                }

                _textContent = value;


                if (_textContent != null)
                {
                    MonitorChildObjectEditStatusEvents(_textContent);
                    MonitorChildObjectValidationStatusEvents(_textContent);
                    // This subscription feeds _Content_OnContentChange, which passes the event on
                    // to this template's own OnContentChange listeners.
                    _textContent.OnContentChange += _Content_OnContentChange;
                }


                RaisePropertyChanged("TextContent");
                // Validation depends on the text body when ContentMode is MultiPart or TextOnly,
                // so a change of body calls ValidationStateChanged.
                ValidationStateChanged();
            }
        }   

        #endregion

        #region HTMLContent



       



        /// <summary>
        /// Settable HTMLContent
        /// </summary>
        [SerializorProperty("hc", PropogateSaveStatus = true)]
        public HTMLContent HTMLContent
        {
            get
            {
                return _htmlContent;
            }
            set
            {
                // The check compares against the incoming object. If that object ends up wrapped,
                // the stored field holds a different instance from the one that was passed in.
                if (_htmlContent == value)
                {
                    return;
                }

                if (_htmlContent != null)
                {
                    // All three links to the old HTML body are removed before it is replaced: edit
                    // monitoring, validation monitoring and the content-change handler.
                    UnmonitorChildObjectEditStatusEvents(_htmlContent);
                    UnmonitorChildObjectValidationStatusEvents(_htmlContent);
                    _htmlContent.OnContentChange -= _Content_OnContentChange;
                }


                // upgrade/change user assets of the raw HTML control to the HTML Editor control
                // if upgraded from V3, english tags only exsit in content
                // if client adds locale after upgrade, this will not include existing
                // EmailTemplate objects

                if (value != null && !value.IsDynamic && (value.ContentLayout == null || value.IsRawHTML == true))
                {
                    // The incoming body is not dynamic and either has no layout or is raw HTML, so
                    // it is placed inside a new non-raw HTMLContent. The getter then returns the
                    // wrapper, not the assigned object.
                    _htmlContent = new HTMLContent() { Name = "HTML Template", IsRawHTML = false };

                    // Builds a layout with one row, one column and one cell that spans 1x1. The
                    // cell becomes the only place the old content lives.
                    ContentLayout layout = new ContentLayout() { Width = 0, Height = 0 };

                    // setup a single row layout
                    layout.RowDefinitions.Add(new ContentRowDefinition() { Height = 0 });

                    // setup a single column layout
                    layout.ColumnDefinitions.Add(new ContentColumnDefiniton() { Width = 0 });

                    // The wrapped body's own layout is cleared, so that only the new wrapper's
                    // layout arranges the content.
                    value.ContentLayout = null;
                    layout.Cells.Add(new ContentCell() { ColumnSpan = 1, RowSpan = 1, Content = value });
                    
                    _htmlContent.ContentLayout = layout;
                    

                    // Called after the layout is attached, so that the wrapper's embedded-object
                    // collection is rebuilt from the content now sitting in the cell.
                    _htmlContent.UpdateEmbeddedObjectCollection();
                }

                else
                {
                    // Dynamic bodies, bodies that already use a non-raw layout, and null all go
                    // straight into the field. Setting null is how test sends drop the HTML body.
                    _htmlContent = value;
                }

                if (_htmlContent != null)
                {
                    MonitorChildObjectEditStatusEvents(_htmlContent);
                    MonitorChildObjectValidationStatusEvents(_htmlContent);
                    // Only the stored object is hooked up. When wrapping happened, that is the
                    // wrapper and not the object that was passed in.
                    _htmlContent.OnContentChange += _Content_OnContentChange;
                }


                RaisePropertyChanged("HTMLContent");
                // The HTML body counts in validation for MultiPart and HTMLOnly modes, so
                // replacing it calls ValidationStateChanged.
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Forwards child content changes without changing them. The original sender is kept, so
        /// listeners can tell whether the HTML body or the text body changed.
        /// </summary>
        private void _Content_OnContentChange(object sender, AssetContentChangeArgs e)
        {
            // The null check skips the call when nothing has subscribed to this template's event.
            if (OnContentChange != null)
            {
                OnContentChange(sender, e);
            }
        }

        #endregion

        #region SenderAddress

        /// <summary>
        /// Settable SenderAddress
        /// </summary>
        [SerializorProperty("sa")]
        public string SenderAddress
        {
            get
            {
                return _senderAddress;
            }
            set
            {
                // String == compares by value, so setting the same address again raises no events.
                if (_senderAddress == value)
                    return;

                _senderAddress = value;

                RaisePropertyChanged("SenderAddress");
                // While UseDynamicSenderDetails is false, ValidationIssues checks this address for
                // format and a 100-character limit, so each change calls ValidationStateChanged.
                ValidationStateChanged();
            }
        }

        #endregion

        #region ReplyToAddress

        /// <summary>
        /// Settable ReplyToAddress
        /// </summary>
        [SerializorProperty("rTA")]
        public string ReplyToAddress
        {
            get
            {
                return _replyToAddress;
            }
            set
            {
                // Reply-to is optional. ValidationIssues checks it only when it is not blank.
                if (_replyToAddress == value)
                {
                    return;
                }


                _replyToAddress = value;

                RaisePropertyChanged("ReplyToAddress");
                ValidationStateChanged();
            }
        }

        #endregion

        #region SenderName

        /// <summary>
        /// Settable SenderName
        /// </summary>
        [SerializorProperty("sNm")]
        public string SenderName
        {
            get
            {
                return _senderName;
            }
            set
            {
                // Checked only in static sender mode: it must not be empty and may be at most 100
                // characters.
                if (_senderName == value)
                    return;

                _senderName = value;

                RaisePropertyChanged("SenderName");
                ValidationStateChanged();
            }
        }

        #endregion

        #region UseDynamicSenderDetails

        /// <summary>
        /// Sender details should be overiden dynamically
        /// </summary>
        [SerializorProperty("uDSD")]
        public bool UseDynamicSenderDetails
        {
            get
            {
                return _useDynamicSenderDetails;
            }
            set
            {
                // Switches between the static SenderAddress/SenderName pair and the
                // SenderAddressAttribute/SenderNameAttribute pair. ValidationIssues,
                // GetContentAttributeList, Parameters and GetNonContentPreviewParameters all
                // branch on this flag.
                if (_useDynamicSenderDetails == value)
                    return;

                _useDynamicSenderDetails = value;

                RaisePropertyChanged("UseDynamicSenderDetails");
                ValidationStateChanged();
            }
        }

        #endregion

        #region UseDynamicBccDetails

        /// <summary>
        /// BCC details should be overiden dynamically
        /// </summary>
        [SerializorProperty("uDbd")]
        public bool UseDynamicBccDetails
        {
            get
            {
                return _useDynamicBccDetails;
            }
            set
            {
                // Gates whether BccEmailAddressAttribute is added to export attributes, parameters
                // and preview parameters. The fixed BCC list in BCCEmailOverride is controlled
                // separately by IsBCCOverridden.
                if (_useDynamicBccDetails == value)
                    return;

                _useDynamicBccDetails = value;

                RaisePropertyChanged("UseDynamicBccDetails");
                ValidationStateChanged();
            }
        }

        #endregion

        #region SenderNameAttribute

        /// <summary>
        /// SenderNameAttribute
        /// </summary>
        [SerializorProperty("sNA", IsDynamic = true)]
        public IAttribute SenderNameAttribute
        {
            get
            {
                return _senderNameAttribute;
            }
            set
            {
                // Used only while UseDynamicSenderDetails is true. It must then be a column, raw
                // SQL, or a parameter with a DocumentAttributeID, and it must be typed as a
                // string.
                if (_senderNameAttribute == value)
                {
                    return;
                }

                _senderNameAttribute = value;


                RaisePropertyChanged("SenderNameAttribute");
                ValidationStateChanged();
            }
        }

        #endregion

        #region SenderAddressAttribute

        /// <summary>
        /// SenderAddressAttribute
        /// </summary>
        [SerializorProperty("sAA", IsDynamic = true)]
        public IAttribute SenderAddressAttribute
        {
            get
            {
                return _senderAddressAttribute;
            }
            set
            {
                // Same rules as SenderNameAttribute. GetContentAttributeList exports the pair only
                // when both attributes are set, while Parameters adds each one it finds on its
                // own.
                if (_senderAddressAttribute == value)
                {
                    return;
                }

                _senderAddressAttribute = value;

                RaisePropertyChanged("SenderAddressAttribute");
                ValidationStateChanged();
            }
        }

        #endregion

        #region ReplyToNameAttribute

        /// <summary>
        /// ReplyToNameAttribute
        /// </summary>
        [SerializorProperty("rTna", IsDynamic = true)]
        public IAttribute ReplyToNameAttribute
        {
            get
            {
                return _replyToNameAttribute;
            }
            set
            {
                // Used whether or not the sender details are dynamic. When set, it is exported,
                // added to the parameters and required to be typed as a string.
                if (_replyToNameAttribute == value)
                {
                    return;
                }

                _replyToNameAttribute = value;

                RaisePropertyChanged("ReplyToNameAttribute");
                ValidationStateChanged();
            }
        }

        #endregion

        #region BccEmailAddressAttribute

        /// <summary>
        /// BccEmailAddressAttribute
        /// </summary>
        [SerializorProperty("bEa", IsDynamic = true)]
        public IAttribute BccEmailAddressAttribute
        {
            get
            {
                return _bccEmailAddressAttribute;
            }
            set
            {
                // Used only when UseDynamicBccDetails is true. ValidationIssues does not check its
                // type.
                if (_bccEmailAddressAttribute == value)
                {
                    return;
                }

                _bccEmailAddressAttribute = value;

                RaisePropertyChanged("BccEmailAddressAttribute");
                ValidationStateChanged();
            }
        }

        #endregion

        #region EmailMessageType

        /// <summary>
        /// This field indicate whether the message is transactional or not
        /// </summary>
        [SerializorProperty("emT")]
        public MessageType EmailMessageType
        {
            get
            {
                return _emailMessageType;
            }
            set
            {
                // Nothing else in this class reads the message type, and changing it does not call
                // ValidationStateChanged.
                if (_emailMessageType == value)
                {
                    return;
                }

                _emailMessageType = value;

                RaisePropertyChanged("EmailMessageType");
            }
        }

        #endregion

        #region IsBCCOverridden

        /// <summary>
        /// Determines whether the Content Group is using its own BCC
        /// </summary>
        [SerializorProperty("iBCC")]
        public bool IsBCCOverridden
        {
            get
            {
                return _isBccOverridden;
            }
            set
            {
                // When true, ValidationIssues checks each semicolon-separated address in
                // BCCEmailOverride. When false, that string is ignored.
                if (_isBccOverridden == value)
                {
                    return;
                }

                _isBccOverridden = value;

                RaisePropertyChanged("IsBCCOverridden");
                ValidationStateChanged();
            }
        }

        #endregion

        #region BCCEmailOverride

        /// <summary>
        /// The Content Group BCC Email
        /// </summary>
        [SerializorProperty("bCC")]
        public string BCCEmailOverride
        {
            get
            {
                return _bccEmail;
            }
            set
            {
                // Holds one or more addresses separated by ';'. Each non-blank entry is checked
                // for format, and length is checked only for entries that pass the format check or
                // are blank.
                if (_bccEmail == value)
                {
                    return;
                }

                _bccEmail = value;

                RaisePropertyChanged("BCCEmailOverride");
                ValidationStateChanged();
            }
        }

        #endregion

        #region AvailableDateFormats

        /// <summary>
        /// AvailableDateFormats
        /// </summary>
        public List<DateTimeFormat> AvailableDateFormats
        {
            get
            {
                return _availableDateFormats;
            }
            set
            {
                // Not serialized. The list only lets EmailDateFormat hand back a shared
                // DateTimeFormat instance that matches the stored format string.
                if (_availableDateFormats == value)
                {
                    return;
                }

                _availableDateFormats = value;

                RaisePropertyChanged("AvailableDateFormats");
            }
        }

        #endregion

        #region EmailDateFormat

        /// <summary>
        /// EmailDateFormat
        /// </summary>
        public DateTimeFormat EmailDateFormat
        {
            get
            {
                // Reads from _dateFormat and _dateFormatName, which are saved through
                // PropertiesXML. An empty stored format means no date format is selected.
                if (string.IsNullOrEmpty(_dateFormat))
                {
                    return null;
                }

                if (_availableDateFormats == null)
                {
                    // With no list to search, a new DateTimeFormat is built from the stored name
                    // and format on every read.
                    return new DateTimeFormat() { Name = _dateFormatName, SystemFormat = _dateFormat };
                }
                // Matches on SystemFormat only. For example, stored "yyyy-MM-dd" returns the list
                // entry with that format even if its Name differs from _dateFormatName.
                var dtf = _availableDateFormats.Where(f => f.SystemFormat == _dateFormat).FirstOrDefault();
                if (dtf == null)
                {
                    // A stored format missing from the list, such as one loaded from XML, is still
                    // returned, as a new object that carries the stored name.
                    return new DateTimeFormat() { Name = _dateFormatName, SystemFormat = _dateFormat };
                }
                else
                {
                    return dtf;
                }
            }
            set
            {
                // Setting null when nothing is stored is a no-op, so no events are raised.
                if (value == null && string.IsNullOrEmpty(_dateFormat))
                {
                    return;
                }

                // Both the format and the name must match to skip the update. A renamed entry with
                // the same format string still gets stored.
                if (value != null && value.SystemFormat == _dateFormat && value.Name == _dateFormatName)
                {
                    return;
                }

                if (value == null)
                {
                    // Clearing stores empty strings, not null. Both the getter and PropertiesXML
                    // treat empty the same way as missing.
                    _dateFormat = "";
                    _dateFormatName = "";
                }
                else
                {
                    _dateFormat = value.SystemFormat;
                    _dateFormatName = value.Name;
                }

                RaisePropertyChanged("EmailDateFormat");
                // DateFormatExample and SystemDateFormat are computed from _dateFormat, so
                // bindings to them are told to refresh as well.
                RaisePropertyChanged("DateFormatExample");
                RaisePropertyChanged("SystemDateFormat");
                ValidationStateChanged();
            }
        }

        #endregion

        #region IsDateFormatOverridden

        /// <summary>
        /// Indicates if the default date format will be overridden
        /// </summary>
        [SerializorProperty("isdO")]
        public bool IsDateFormatOverridden
        {
            get
            {
                return _isDateFormatOverridden;
            }
            set
            {
                if (_isDateFormatOverridden == value)
                {
                    return;
                }

                // Only changes which stored format SystemDateFormat returns. Neither stored format
                // is cleared.
                _isDateFormatOverridden = value;

                RaisePropertyChanged("IsDateFormatOverridden");
                RaisePropertyChanged("DateFormatExample");
                RaisePropertyChanged("SystemDateFormat");
                ValidationStateChanged();
            }
        }

        #endregion

        #region DateFormatOverride

        /// <summary>
        /// DateFormatOverride
        /// </summary>
        [SerializorProperty("dfO")]
        public string DateFormatOverride
        {
            get
            {
                return _dateFormatOverride;
            }
            set
            {
                // The custom .NET format string used when IsDateFormatOverridden is true.
                // ValidationIssues reports it as missing if it is empty while the override is on.
                if (_dateFormatOverride == value)
                {
                    return;
                }

                _dateFormatOverride = value;

                RaisePropertyChanged("DateFormatOverride");
                RaisePropertyChanged("DateFormatExample");
                RaisePropertyChanged("SystemDateFormat");
                ValidationStateChanged();
            }
        }

        #endregion

        #region SystemDateFormat

        /// <summary>
        /// Property to Retrun Date Format
        /// </summary>
        public string SystemDateFormat
        {
            get
            {
                // Picks the format that is in force. For example, with the override on and "d"
                // stored it returns "d"; with the override off it returns the selected format's
                // SystemFormat.
                if (IsDateFormatOverridden)
                {
                    return _dateFormatOverride;
                }
                else
                {
                    return _dateFormat;
                }
            }
        }

        #endregion

        #region ContentDateFormat

        /// <summary>
        /// Returns Selected date Format
        /// </summary>
        public override string ContentDateFormat => SystemDateFormat;
        #endregion

        #region DateFormatExample

        /// <summary>
        /// Date Format Example
        /// </summary>
        public string DateFormatExample
        {
            get
            {
                try
                {
                    // The example uses the current time and the format in force. The placeholder
                    // strings returned here also serve as sentinels for ValidationIssues.
                    if (string.IsNullOrEmpty(SystemDateFormat))
                    {
                        return "[No date format provided]";
                    }

                    try
                    {
                        // A custom format such as "dd/MM/yyyy" yields today's date in that
                        // pattern. A format string that DateTime.ToString rejects falls through to
                        // the invalid placeholder.
                        return DateTime.Now.ToString(SystemDateFormat);
                    }
                    catch (Exception)
                    {
                        // ValidationIssues compares against this exact text, so changing it here
                        // requires the same change there.
                        return "[Invalid date format]";
                    }
                }
                catch
                {
                    return SystemDateFormat;
                }
            }
        }
        #endregion

        #region GetContentFormatOptions

        /// <summary>
        /// Gets the content format options - none for email templates
        /// </summary>
        public IContentFormat GetContentFormatOptions()
        {
            // Email templates expose no content format options, so callers get null.
            return null;
        }

        #endregion

        #region ContentMode

        /// <summary>
        /// ContentMode
        /// </summary>
        [SerializorProperty("mPM")]
        public MultiPartMode ContentMode
        {
            get
            {
                return _contentMode;
            }
            set
            {
                // MultiPart uses both bodies, HTMLOnly leaves out the text body and TextOnly
                // leaves out the HTML body. Attribute lists, parameters, dynamic content, embedded
                // objects and validation all follow this choice.
                if (_contentMode == value)
                {
                    return;
                }

                _contentMode = value;

                RaisePropertyChanged("ContentMode");
                // The choice of mode decides which body's validation issues are reported, so it
                // calls ValidationStateChanged.
                ValidationStateChanged();
            }
        }

        #endregion

        #region SupportsMultiModeTestSends

        /// <summary>
        /// Email Templates supports Multimode Testsends
        /// </summary>
        public bool SupportsMultiModeTestSends => true;

        #endregion

        #region IsChannelHTMLFormattingDisabled

        /// <summary>
        /// IsChannelHTMLFormattingDisabled
        /// </summary>
        [SerializorProperty("iCFD")]
        public bool IsChannelHTMLFormattingDisabled
        {
            get
            {
                return _isChannelHTMLFormattingDisabled;
            }
            set
            {
                // A stored flag only. Changing it does not call ValidationStateChanged.
                if (_isChannelHTMLFormattingDisabled == value)
                {
                    return;
                }

                _isChannelHTMLFormattingDisabled = value;

                RaisePropertyChanged("IsChannelHTMLFormattingDisabled");
            }
        }

        #endregion

        #region EmailAddressChannelOverride

        /// <summary>
        /// EmailAddressChannelOverride
        /// </summary>
        [SerializorProperty("eCA", IsDynamic = true)]
        public IAttribute EmailAddressChannelOverride
        {
            get
            {
                return _emailAddressChannelOverride;
            }
            set
            {
                // Replaces the recipient address attribute and is also returned as
                // ContactKeyOverride. ValidationIssues requires a main-database string column or a
                // document-backed parameter.
                if (_emailAddressChannelOverride == value)
                {
                    return;
                }

                _emailAddressChannelOverride = value;

                RaisePropertyChanged("EmailAddressChannelOverride");
                ValidationStateChanged();
            }
        }

        #endregion

        #region Implements IContentContainer

        /// <summary>
        /// Is the content raw HTML
        /// </summary>
        public bool IsRawHTML => false;

        /// <summary>
        /// Collects text-body links first, then HTML-body links, and ignores ContentMode. An
        /// address is kept only once, compared case-insensitively on OriginalAddress.
        /// </summary>
        public List<EmbeddedLink> GetLinks()
        {
            try
            {
                List<EmbeddedLink> links = new List<EmbeddedLink>();

                if (_textContent != null)
                {
                    foreach (EmbeddedLink link in _textContent.EmbeddedLinks)
                    {
                        if (links.Where(lnk => lnk.OriginalAddress.ToLower() == link.OriginalAddress.ToLower()).Any() == false)
                            links.Add(link);
                    }
                }

                if (_htmlContent != null)
                {
                    foreach (EmbeddedLink link in _htmlContent.EmbeddedLinks)
                    {
                        if (links.Where(lnk => lnk.OriginalAddress.ToLower() == link.OriginalAddress.ToLower()).Any() == false)
                            links.Add(link);
                    }
                }

                return links;
            }
            catch (Exception ex)
            {
                // Errors are logged and then rethrown, so callers still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region implements IOfferTemplateBase

        /// <summary>
        /// Gets the delivery type
        /// </summary>
        public override DeliveryTypes DeliveryType => DeliveryTypes.Direct;

        /// <summary>
        /// Gets the delivery method
        /// </summary>
        public override string DeliveryMethod => "Email";

        /// <summary>
        /// Gets the name of the type when it is being used
        /// </summary>
        public override string TypeName => "Email Template";

        /// <summary>
        /// Returns the email-address override attribute, or null when no override is set.
        /// </summary>
        public override IAttribute ContactKeyOverride => _emailAddressChannelOverride;

        #endregion

        #region IDigitalContent interface

        /// <summary>
        /// Is this template content supported in connected environments and multichannel journeys
        /// </summary>
        public bool IsOutboundRealtimeEnabled => false;

        #endregion

        #region Protected Instance Variables
        /// <summary>
        /// IsImageContent is false for EmailTemplate
        /// </summary>
        public bool IsImageContent
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// IsLinkAddress is false for EmailTemplate
        /// </summary>
        public bool IsLinkAddress
        {
            get
            {
                return false;
            }
        }



        #endregion


        #region PropertiesXML

        /// <summary>
        /// PropertiesXML
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                // Adds the main date format to the XML from the base class. Each attribute is
                // written only when its value is not empty, so a cleared format leaves no trace.
                var x = base.PropertiesXML;

                if (string.IsNullOrEmpty(_dateFormat) == false)
                {
                    x.SetAttributeValue("edf", _dateFormat);
                }

                if (string.IsNullOrEmpty(_dateFormatName) == false)
                {
                    x.SetAttributeValue("edn", _dateFormatName);
                }
                return x;
            }
            set
            {
                // The base class loads its part first. The fields below are then written directly,
                // so loading raises no change or validation events.
                base.PropertiesXML = value;

                if (value.Attribute("edf") != null)
                {
                    _dateFormat = value.Attribute("edf").Value;
                }
                else
                {
                    // When no format attribute is present, the result depends on
                    // _isDateFormatOverridden as it stands when this setter runs. If it is true
                    // the format is cleared; otherwise the default from the constructor stays.
                    if (_isDateFormatOverridden == true)
                    {
                        _dateFormat = "";
                    }
                }

                if (value.Attribute("edn") != null)
                {
                    // A missing name attribute keeps whatever name was there before, which could
                    // pair an old name with a newly loaded format.
                    _dateFormatName = value.Attribute("edn").Value;
                }
            }
        }


        #endregion

        #region Private Instance Variables

        
        /// <summary>
        /// Backing field for TextContent. Methods that need to skip the setter's side effects read
        /// this field directly.
        /// </summary>
        private TextContent _textContent;

        /// <summary>
        /// Gets and Sets the HTML Content   
        /// </summary>
        private HTMLContent _htmlContent;

        private string _senderAddress;

        private string _replyToAddress;

        private string _senderName;

        private bool _useDynamicSenderDetails;

        private bool _useDynamicBccDetails;

        private IAttribute _senderNameAttribute;

        private IAttribute _senderAddressAttribute;

        private IAttribute _replyToNameAttribute;

        private IAttribute _bccEmailAddressAttribute;

        private MessageType _emailMessageType;

        private bool _isBccOverridden;

        private string _bccEmail;

        /// <summary>
        /// Shared lookup list, assigned in the constructor from ExportTemplate.DateTimeFormats.
        /// </summary>
        private List<DateTimeFormat> _availableDateFormats;

        /// <summary>
        /// Saved as the "edn" attribute through PropertiesXML. It has no SerializorProperty of its
        /// own.
        /// </summary>
        private string _dateFormatName;

        /// <summary>
        /// Saved as the "edf" attribute through PropertiesXML. An empty string means no format is
        /// selected.
        /// </summary>
        private string _dateFormat;

        private bool _isDateFormatOverridden;

        private string _dateFormatOverride;

        private MultiPartMode _contentMode;

        private bool _isChannelHTMLFormattingDisabled;

        private IAttribute _emailAddressChannelOverride;


        /// <summary>
        /// Not serialized. Set only after a marker has actually been appended, so that repeated
        /// calls do not stack markers on the subject.
        /// </summary>
        private bool _correlationMarkerApplied = false;

        #endregion

        #endregion

        #region Methods


        //================================================================================
        public void SetWebTemplate(ref WebTemplate webTemplate)
        {
            
        }

        /// <summary>
        /// Method to Set Test Send Details
        /// </summary>
        public override void SetTestSendDetails(TestSendDefinition testSendConfiguration, bool setDefaultSubjectParameters)
        {
            // Makes sure a subject exists, because both branches below write to Subject.Content.
            if (this.Subject == null)
            {
                this.Subject = new TextContent();
            }

            // default subject
            if (setDefaultSubjectParameters)
            {
                // Uses the test-send preview values when they are provided, and falls back to the
                // subject's own preview parameters otherwise.
                List<PreviewParameter> previewParameters = (testSendConfiguration?.PreviewParameters?.Parameters) ?? Subject.GetPreviewParameters();
                foreach (PreviewParameter parameter in previewParameters)
                {
                    // Parameters with no preview value show their attribute name in brackets, for
                    // example "[FirstName]". The others are formatted with the template's active
                    // date format.
                    parameter.PreviewValue = (parameter.PreviewValue == null ? ("[" + parameter.AttributeName + "]") : parameter.GetDisplayValue(SystemDateFormat));
                }

                // Replaces the subject text with the rendered preview followed by the test-send
                // suffix. After this the subject on this instance no longer holds its merge
                // fields.
                Subject.Content = Subject.GetTextPreview(previewParameters, SystemDateFormat) + testSendConfiguration.SubjectSuffix;
            }
            else
            {
                // Without default parameters the subject is left unrendered and only gets the
                // suffix appended.
                Subject.Content = Subject.Content + testSendConfiguration.SubjectSuffix;
            }


            // text content switch in test send
            if (this.TextContent != null)
            {
                // IDs are compared as strings. When the test send targets the text body, the HTML
                // body is dropped and the text body is kept.
                if (this.TextContent.ID.ToString() == testSendConfiguration.ContentID.ToString())
                {
                    this.HTMLContent = null;
                    return;
                }
            }
            // Every other case, including a null text body, drops the text body, so only one body
            // remains after a test send.
            this.TextContent = null;
        }

        /// <summary>
        /// Apply the runtime correlation marker to the email subject.
        /// Must be called before test send so the preview pipeline renders it.
        /// </summary>
        public void ApplyCorrelationMarker(string correlationMarker)
        {
            // Returns early once a marker has been applied, so the same instance never gets two
            // markers.
            if (_correlationMarkerApplied) return;

            string markerHtml = CorrelationMarkerHelper.FormatSubjectMarker(correlationMarker);
            // An empty formatted marker adds nothing and leaves the flag unset, so a later call
            // with a usable marker can still apply one.
            if (markerHtml.Length == 0) return;

            if (this.Subject == null)
            {
                this.Subject = new TextContent();
            }

            // Null subject content is treated as empty, and the marker is appended after the
            // existing text.
            this.Subject.Content = (this.Subject.Content ?? "") + markerHtml;
            _correlationMarkerApplied = true;
        }

        


        /// <summary>
        /// Method to Set TextContent from HTML
        /// </summary>
        public void SetTextContentFromHTML()
        {
            try
            {
                // Builds the text body from the HTML body. Both must be set. Any failure is logged
                // and rethrown.
                _textContent.SetContentFromHTML(_htmlContent);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the offer context on any adapters that exist in the content for this channel
        /// </summary>
        public override void SetRuntimeOfferContext(OfferContext context, IChannel channel)
        {
            try
            {
                // The query is turned into a list first, so adding adapters inside the loop walks
                // a fixed snapshot of the inserts that support outbound web adapters.
                foreach (IContentInsert cI in ContentContainerHelper.GetAllEmbeddedObjects(this)
                    .Where(asset => asset is IContentInsert && (asset as IContentInsert).IsOutboundWebAdapterSupported == true)
                    .Select(asset => asset as IContentInsert).ToList())
                {
                    cI.AddOutboundWebAdapter(context);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Returns a list of attributes used in this content type
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(Resonance.DatabaseObjects.IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator QG)
        {
            // Starts from the base attributes, then adds what each part uses. The HTML body counts
            // unless TextOnly, the text body unless HTMLOnly, and the subject always.
            OrderedCollection<ExportAttribute> attributes = base.GetContentAttributeList(defaultResolutionLevel, dataflowDefinition, QG);

            if (this.HTMLContent != null 
                && _contentMode != MultiPartMode.TextOnly)
            {
                ExportTemplate.AddNewExportAttributes(attributes, this.HTMLContent.GetEmbeddedAttributes(defaultResolutionLevel, dataflowDefinition));
            }

            if (this.TextContent != null 
                && _contentMode != MultiPartMode.HTMLOnly)
            {
                ExportTemplate.AddNewExportAttributes(attributes, this.TextContent.GetEmbeddedAttributes(defaultResolutionLevel, dataflowDefinition));
            }


            if (this.Subject != null)
            {
                ExportTemplate.AddNewExportAttributes(attributes, this.Subject.GetEmbeddedAttributes(defaultResolutionLevel, dataflowDefinition));
            }


            // Dynamic sender attributes are exported only as a pair. If either one is missing,
            // neither is added.
            if (_useDynamicSenderDetails == true && _senderAddressAttribute != null && _senderNameAttribute != null)
            {
                ExportTemplate.AddNewExportAttributes(
                    attributes,
                    new List<IAttribute>()
                    {
                        _senderAddressAttribute,
                        _senderNameAttribute
                    });

            }


            if (ReplyToNameAttribute != null)
            {
                ExportTemplate.AddNewExportAttributes(
                    attributes,
                    new List<IAttribute>()
                    {
                        ReplyToNameAttribute
                    });
            }

            if (_useDynamicBccDetails && BccEmailAddressAttribute != null)
            {
                ExportTemplate.AddNewExportAttributes(
                    attributes,
                    new List<IAttribute>()
                    {
                        BccEmailAddressAttribute
                    });
            }

            // Adds one column per personalize content insert. This happens only when a query
            // generator is supplied.
            SetPersonalizeContentInsertExportedAttributes(attributes, QG);


            // Update duplicate column name

            if (dataflowDefinition != null)
            {
                if (QG != null)
                {
                    Dictionary<string, AttributeColumn> usedAttributes = new Dictionary<string, AttributeColumn>();
                    List<string> usedAttributeNames = new List<string>();

                    foreach (ExportAttribute attribute in attributes)
                    {
                        if (attribute.Attribute is AttributeColumn attr)
                        {
                            if (string.IsNullOrWhiteSpace(attr.DatabaseColumnName) == false && attr.DatabaseTable != null && attr.DatabaseTable.TableName != null)
                            {
                                // The first attribute seen for a lowercased column name is
                                // recorded, and later attributes are compared against its table.
                                if (usedAttributes.ContainsKey(attr.DatabaseColumnName.ToLower()) == true)
                                {
                                    if (usedAttributes[attr.DatabaseColumnName.ToLower()].DatabaseTable.TableName.Equals(attr.DatabaseTable.TableName, StringComparison.InvariantCultureIgnoreCase) == false)
                                    {
                                        // Same column name but a different table: database naming
                                        // is switched off so that the attribute's own Name can
                                        // tell the two apart.
                                        attr.UseDBNaming = false;


                                        if (attr.Name != null)
                                        {
                                            string attrName = attr.Name;
                                            int counter = 0;

                                            // Adds a counter until the name is unused. For
                                            // example, if "Email" is taken the result is
                                            // "Email_1"; if that is also taken it becomes
                                            // "Email_2", compared case-insensitively.
                                            while (usedAttributeNames.Any(n => n.Equals(attrName, StringComparison.InvariantCultureIgnoreCase)))
                                            {
                                                counter++;
                                                attrName = $"{attr.Name}_{counter.ToString()}";
                                            }

                                            // This changes the attribute object itself, so the new
                                            // name is seen by anything else that holds it.
                                            attr.Name = attrName;

                                        }
                                    }

                                }
                                else
                                {
                                    usedAttributes.Add(attr.DatabaseColumnName.ToLower(), attr);
                                }
                            }
                        }

                        // Every attribute's final name is recorded, including attributes that are
                        // not columns. Later collisions are therefore checked against renamed
                        // names as well.
                        if (attribute.Attribute?.Name != null)
                        {
                            usedAttributeNames.Add(attribute.Attribute.Name);
                        }
                    }
                }
            }

            return attributes;
        }

        /// <summary>
        /// Gets the external content containers
        /// </summary>
        public override List<IContentContainer> GetExternalContentContainers()
        {
            // Adds all three child containers that exist and ignores ContentMode, unlike the
            // attribute and parameter lists.
            List<IContentContainer> containers = base.GetExternalContentContainers();

            if (this.HTMLContent != null)
            {
                containers.Add(this.HTMLContent);
            }

            if (this.TextContent != null)
            {
                containers.Add(this.TextContent);
            }

            if (this.Subject != null)
            {
                containers.Add(this.Subject);
            }

            return containers;
        }

        /// <summary>
        /// Is this template supported in connected environments and multichannel journeys
        /// </summary>
        public override bool IsDynamicContentSupport
        {
            get
            {
                // Email templates report support for dynamic content.
                return true;
            }
        }

        /// <summary>
        /// Is main realtime supported in connected environments and multichannel journeys
        /// </summary>
        public bool IsRealtimeSmartAssetEnabled
        {
            get
            {
                return false;
            }
        }




        /// <summary>
        /// returns all embedded links in the html and text content
        /// </summary>
        public List<EmbeddedLink> EmbeddedLinks
        {
            get
            {
                List<EmbeddedLink> links = new List<EmbeddedLink>();

                // get link container
                if (_htmlContent != null)
                {
                    // Starts from the list returned by the HTML body itself, not from a copy. The
                    // text-body links below are added to that same list.
                    links = _htmlContent.EmbeddedLinks;
                }

                // add footer container collection of links
                if (this.TextContent != null)
                {
                    foreach (EmbeddedLink link in ((IContentContainer)this.TextContent).EmbeddedLinks)
                    {
                        // Unlike GetLinks, this match is case-sensitive, and the HTML body's links
                        // come first.
                        if (links.Where(l => l.OriginalAddress == link.OriginalAddress).Any() == false)
                            links.Add(link);
                    }
                }

                //reorder list by shortest url length, multiple links share the same url string
                return links.OrderBy(l => l.Address.Length).ToList();
            }
        }

        #region ContentValidationResults

        /// <summary>
        /// Never null after construction: it starts as an empty list, and the Attachment setter
        /// swaps in either a deserialized list or a new empty one.
        /// </summary>
        private List<EmailContentCheckerResult> _contentValidationResults;

        /// <summary>
        /// ContentValidationResults
        /// </summary>
        public List<EmailContentCheckerResult> ContentValidationResults => _contentValidationResults;
        #endregion

        #region Attachment

        /// <summary>
        /// Carries the content-check results as a byte payload. Reading and writing go through the
        /// same DataContractSerializer type, so the two directions round-trip.
        /// </summary>
        public override byte[] Attachment
        {
            get
            {
                // No results means no attachment: the getter returns null, not an empty document.
                if (_contentValidationResults.Count == 0)
                {
                    return null;
                }

                DataContractSerializer serializer = new DataContractSerializer(typeof(List<EmailContentCheckerResult>));
                MemoryStream ms = new MemoryStream();

                // WriteObject writes UTF-8 XML to the stream, which matches the UTF-8 decoding in
                // the setter.
                serializer.WriteObject(ms, _contentValidationResults);
                return ms.ToArray();
            }
            set
            {
                if (value != null)
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(List<EmailContentCheckerResult>));

                    // The bytes are decoded as UTF-8 text and parsed as XML, the reverse of what
                    // the getter produces.
                    string data = System.Text.Encoding.UTF8.GetString(value);

                    StringReader stringReader = new StringReader(data);

                    _contentValidationResults = (List<EmailContentCheckerResult>)serializer.ReadObject(XmlReader.Create(stringReader));
                }
                else
                {
                    // A null payload resets the results to empty, keeping the rule that the list
                    // is never null.
                    _contentValidationResults = new List<EmailContentCheckerResult>();
                }

                RaisePropertyChanged(this, "ContentValidationResults");
            }
        }

        #endregion

        /// <summary>
        /// Does this asset have embedded asset with embedded asset placement sets
        /// </summary>
        public bool HasEmbeddedAttributes
        {
            get
            {
                // Only the HTML body is consulted, and ContentMode is ignored.
                if (this.HTMLContent != null)
                {
                    if (this.HTMLContent.HasEmbeddedAttributes == true)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Does this template have dynamic content
        /// </summary>
        public bool HasDynamicContent
        {
            get
            {
                if (this.HTMLContent != null)
                {
                    // Dynamic content counts only when it is in the HTML body and the mode still
                    // sends HTML.
                    if (this.HTMLContent.HasDynamicContent == true
                            && _contentMode != MultiPartMode.TextOnly)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a list of attachment ID's that this offer depends on
        /// </summary>
        public override List<Guid> GetDependentAttachmentIDs()
        {
            if (_htmlContent != null)
            {
                // The HTML body's list replaces the base list; the two are not merged. The base
                // class answers only when there is no HTML body.
                return _htmlContent.GetDependentAttachmentIDs();
            }
            else
            {
                return base.GetDependentAttachmentIDs();
            }
        }



        /// <summary>
        /// Provides a list of validation issues that would stop this object from working
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                    // Adds email-specific checks to the base class's issues. Nearly every message
                    // is labelled with the template name, or with the localized unnamed-template
                    // text when Name is empty.
                    List<string> ret = base.ValidationIssues;

                    string sender = Name;

                    if (string.IsNullOrEmpty(Name))
                    {
                        sender = PelneRex.Shared.Globalization.Shared.UnnamedEmailTemplate;
                    }

                    //email templates only
                    if (_useDynamicSenderDetails == true)
                    {

                        // In dynamic mode both sender attributes are required. Each must come from
                        // a column, raw SQL or a document-backed parameter, and must be typed as a
                        // string. Only the first failing rule is reported per attribute.
                        if (_senderNameAttribute == null)
                        {
                            ret.Add(ValidationIssue.SenderSNameAttributeIsMissing(sender));
                        }
                        else
                        {
                            if (!(_senderNameAttribute is AttributeColumn
                                || _senderNameAttribute is AttributeRawSQL
                                || (_senderNameAttribute is AttributeParameter && (_senderNameAttribute as AttributeParameter).DocumentAttributeID != null))
                               )
                            {
                                ret.Add(ValidationIssue.SenderSNameAttributeShouldBeBasedOnADatabaseField(sender));
                            }
                            else if (_senderNameAttribute.DataType != ColumnDataType.String)
                            {
                                ret.Add(ValidationIssue.SenderSNameAttributeShouldBeAStringField(sender));
                            }
                        }

                        if (_senderAddressAttribute == null)
                        {
                            ret.Add(ValidationIssue.SenderSEmailAddressAttributeIsMissing(sender));
                        }
                        else
                        {
                            if (!(_senderAddressAttribute is AttributeColumn 
                                || _senderAddressAttribute is AttributeRawSQL
                                || (_senderAddressAttribute is AttributeParameter && (_senderAddressAttribute as AttributeParameter).DocumentAttributeID != null))
                               )
                            {
                                ret.Add(ValidationIssue.SenderSEmailAddressAttributeShouldBeBasedOnADatabaseField(sender));
                            }
                            else if (_senderAddressAttribute.DataType != ColumnDataType.String)
                            {
                                ret.Add(ValidationIssue.SenderSEmailAddressAttributeShouldBeAStringField(sender));
                            }
                        }
                    }
                    else
                    {
                        // In static mode the address must be valid and at most 100 characters. For
                        // example, a valid 101-character address gets only the length issue.
                        if (!ContentHelper.IsEmailAddressValid(SenderAddress))
                        {
                            ret.Add(ValidationIssue.SenderSEmailAddressIsInvalid(sender));
                        }
                        else if (SenderAddress.Length > 100)
                        {
                            ret.Add(ValidationIssue.SenderSEmailAddressShouldBeAMaximumOf100Characters(sender));
                        }

                        // The static sender name must be present and at most 100 characters.
                        if (string.IsNullOrEmpty(SenderName))
                        {
                            ret.Add(ValidationIssue.SenderSNameIsMissing(sender));
                        }
                        else if (SenderName.Length > 100)
                        {
                            ret.Add(ValidationIssue.SenderSNameShouldBeAMaximumOf100Characters(sender));
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(ReplyToAddress))
                    {
                        // One message covers both an invalid reply-to address and one longer than
                        // 100 characters.
                        if (!ContentHelper.IsEmailAddressValid(ReplyToAddress) || ReplyToAddress.Length > 100)
                        {
                            ret.Add("[" + sender + "] The reply-to email address is invalid");
                        }
                    }

                    if (ReplyToNameAttribute != null)
                    {
                        // The reply-to name attribute is checked only for its string type. Its
                        // source is not checked.
                        if (_replyToNameAttribute.DataType != ColumnDataType.String)
                        {
                            ret.Add("[" + sender + "] The Reply-to Name attribute should be a string field");
                        }
                    }

                // A subject is required. Its length limit of 256 is measured on the raw content,
                // so embedded tags count as well.
                if (_subject == null || string.IsNullOrEmpty(_subject.Content))
                {
                    ret.Add(ValidationIssue.EmailSubjectIsMissing(sender));
                }
                else
                {
                    if (_subject.Content.Length > 256)
                    {
                        ret.Add(ValidationIssue.EmailSubjectShouldBeAMaximumOf256Characters(sender));
                    }

                    var subjectIssues = _subject.ValidationIssues;


                    foreach (var issue in subjectIssues)
                    {
                        // The subject's own validation issues are passed up, wrapped with the
                        // template label.
                        ret.Add(ValidationIssue.SubjectIssue(sender, issue));
                    }



                    var subjectEmbeddedAssets = ContentContainerHelper.GetAllEmbeddedObjects(_subject);
                    if (subjectEmbeddedAssets != null && subjectEmbeddedAssets.Any())
                    {
                        // Table assets cannot appear in the subject, wherever they sit among its
                        // embedded objects.
                        if ((subjectEmbeddedAssets.OfType<DynamicTableContent>())?.Any() == true)
                        {
                            ret.Add(ValidationIssue.ReferencesOfOneOrMoreTableAssetsCannotBeUsedWithinTheSubjectLine());
                        }
                    }

                }

                if (_emailAddressChannelOverride != null)
                {
                    // Raw SQL is not accepted here, unlike for the sender attributes. The override
                    // must be a column or a document-backed parameter.
                    if (!(_emailAddressChannelOverride is AttributeColumn
                        || (_emailAddressChannelOverride is AttributeParameter && (_emailAddressChannelOverride as AttributeParameter).DocumentAttributeID != null))
                        )
                    {
                        ret.Add(ValidationIssue.TheEmailAttributeOverrideShouldBeADatabaseColumnBasedAttribute(sender));
                    }
                    else
                    {
                        // A column override with a DatabaseID that is set and differs from the
                        // main database ID is rejected. A null DatabaseID passes on to the type
                        // check.
                        if (_emailAddressChannelOverride is AttributeColumn
                            && _emailAddressChannelOverride.DatabaseID != null
                            && _emailAddressChannelOverride.DatabaseID != DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                        {
                            // email address chanel override must be from the main database as 
                            // da's are not supported by offer.dbo.gen_CommunicationList_GetCommunicationListForHistory
                            ret.Add(ValidationIssue.TheEmailAttributeOverrideCannotBelongToAnAuxiliaryDatabase());
                        }
                        else if (_emailAddressChannelOverride.DataType != ColumnDataType.String)
                            {
                                ret.Add(ValidationIssue.TheEmailAttributeOverrideShouldBeABasedOnAStringColumn(sender));
                            }


                        
                    }
                }


                // Text-body issues are reported for MultiPart and TextOnly. The text body must
                // exist in those modes.
                if (this.ContentMode == MultiPartMode.MultiPart
                    || this.ContentMode == MultiPartMode.TextOnly)
                {
                    foreach (string issue in this.TextContent.ValidationIssues)
                    {
                        ret.Add(ValidationIssue.TextContentIssue(sender, issue));
                    }
                }

                // The HTML body and its embedded assets are checked for MultiPart and HTMLOnly.
                // The HTML body must exist in those modes.
                if (this.ContentMode == MultiPartMode.MultiPart
                    || this.ContentMode == MultiPartMode.HTMLOnly)
                {
                    // html content issues
                    foreach (string issue in this.HTMLContent.ValidationIssues)
                    {
                        ret.Add(ValidationIssue.HTMLContentIssue(sender, issue));
                    }

                    List<ISerializor> embeddedAssets = ContentContainerHelper.GetAllEmbeddedObjects(HTMLContent);

                    // video and audio not supported embedded in HTML Content
                    // this issue was orginally added to the htmlcontent validator
                    // was moved from there to get the error message to add the offer (sender) to the message


                    if (embeddedAssets.Where(item => item is ExternalFileObject
                                                    && ((ExternalFileObject)item).IsPubliclyAccessible == false
                                                    && (item.SubTypeName == "Audio" || item.SubTypeName == "Video")).Any())
                    {
                        ret.Add(ValidationIssue.AudioAndVideoContentCannotBeEmbeddedInEmailContent(sender));
                    }


                    // Web dynamic content must be enabled for realtime or non-realtime outbound.
                    // The casts require such items to also implement IDigitalContent and
                    // ISmartAsset.
                    if (embeddedAssets.Where(item => item is IWebDynamicContent
                                                    && !((IDigitalContent)item).IsOutboundRealtimeEnabled
                                                    && !((ISmartAsset)item).IsOutboundNonRealtimeEnabled).Any())
                    {
                        ret.Add("[" + sender + "] The content contains dynamic content not supported in outbound emails");
                    }

                    if (embeddedAssets.Where(item => item is IContentInsert && ((IContentInsert)item).IsValidInEmail == false).Any())
                    {
                        ret.Add(ValidationIssue.TheHTMLContainsAtLeastOneElementThatIsNotSupportedInEmailContent(sender));
                    }
                }


                // A missing override takes priority. Otherwise the format in force, whether
                // overridden or not, is rejected when formatting the example fails.
                if (_isDateFormatOverridden && String.IsNullOrEmpty(_dateFormatOverride))
                {
                    ret.Add(ValidationIssue.TheCustomDateFormatIsMissing(sender));
                }
                else if (DateFormatExample == "[Invalid date format]")
                {
                    ret.Add(ValidationIssue.TheCustomDateFormatIsInvalid(sender));
                }

                if (_isBccOverridden && !string.IsNullOrWhiteSpace(_bccEmail))
                {
                    string[] emails = _bccEmail.Split(';');

                    foreach (string e in emails)
                    {
                        if (!string.IsNullOrWhiteSpace(e) && !ContentHelper.IsEmailAddressValid(e))
                        {
                            ret.Add(ValidationIssue.TheBCCEmailAddressIsInvalid(e));
                        }
                        else if (e.Length > 100)
                        {
                            ret.Add(ValidationIssue.TheBCCEmailAddressIsGreaterThan100Characters(e));
                        }
                    }
                }
                return ret;



           }
        }

        /// <summary>
        /// Get dynamic content embedded in this template that is active and supported for
        /// UseRealTimeOutbound set to the boolean value passed in.
        /// </summary>
        public override List<IWebDynamicContent> GetRealtimeActiveDynamicContent()
        {
            try
            {
                // Starts from the base results and adds embedded items from the bodies allowed by
                // ContentMode. Each item is added once, keyed by ID.
                List<IWebDynamicContent> instances = base.GetRealtimeActiveDynamicContent();

                List<ISerializor> allContentContainers = new List<ISerializor>();

                if (this.HTMLContent != null && _contentMode != MultiPartMode.TextOnly)
                {
                    // The HTML body's objects replace the initial empty list, and the text body's
                    // objects are then added to that list.
                    allContentContainers = ContentContainerHelper.GetAllEmbeddedObjects(this.HTMLContent);
                }

                if (this.TextContent != null && _contentMode != MultiPartMode.HTMLOnly)
                {
                    allContentContainers.AddRange(ContentContainerHelper.GetAllEmbeddedObjects(this.TextContent));
                }

                foreach (ISerializor item in allContentContainers)
                {
                    if (item is IWebDynamicContent webC)
                    {
                        // Only realtime-activated web dynamic content is collected. An item with
                        // an ID already present, from the base list or an earlier body, is
                        // skipped.
                        if (webC.IsOutboundRealtimeActivated == true && !instances.Where(i => i.ID == webC.ID).Any())
                        {
                            instances.Add(webC);
                        }
                    }
                }

                return instances;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get dynamic/smart content embedded in this template containing that 
        /// is supported non real-time email inboudn.
        /// </summary>
        public override List<DynamicContent> GetOutboundActiveDynamicContent()
        {
            try
            {
                // Same walk as GetRealtimeActiveDynamicContent, but it keeps DynamicContent items
                // activated for non-realtime outbound.
                List<DynamicContent> instances = base.GetOutboundActiveDynamicContent();

                List<ISerializor> allContentContainers = new List<ISerializor>();

                if (this.HTMLContent != null && _contentMode != MultiPartMode.TextOnly)
                {
                    allContentContainers = ContentContainerHelper.GetAllEmbeddedObjects(this.HTMLContent);
                }

                if (this.TextContent != null && _contentMode != MultiPartMode.HTMLOnly)
                {
                    allContentContainers.AddRange(ContentContainerHelper.GetAllEmbeddedObjects(this.TextContent));
                }

                foreach (ISerializor item in allContentContainers)
                {
                    if (item is DynamicContent webC)
                    {
                        if (webC.IsOutboundNonRealtimeActivated == true && !instances.Where(i => i.ID == webC.ID).Any())
                        {
                            instances.Add(webC);
                        }
                    }
                }

                return instances;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Parameters
        /// </summary>
        public override ParameterList<IParameter> Parameters
        {
            get
            {
                // Collects the parameters of every attribute referenced by the bodies (following
                // ContentMode), the subject and the sender, reply-to and BCC attributes, on top of
                // the base list.
                ParameterList<IParameter> ret = base.Parameters;

                if (_contentMode != MultiPartMode.TextOnly
                    && _htmlContent != null)
                {
                    foreach (PreviewParameter pp in _htmlContent.GetPreviewParameters())
                    {
                        if (pp.Attribute != null)
                        {
                            ret.AddRange(pp.Attribute.Parameters, true);
                        }
                    }
                }

                if (_contentMode != MultiPartMode.HTMLOnly
                    && _textContent != null)
                {
                    foreach (PreviewParameter pp in _textContent.GetPreviewParameters())
                    {
                        if (pp.Attribute != null)
                        {
                            ret.AddRange(pp.Attribute.Parameters, true);
                        }
                    }
                }

                if (_subject != null)
                {
                    foreach (PreviewParameter pp in _subject.GetPreviewParameters())
                    {
                        if (pp.Attribute != null)
                        {
                            ret.AddRange(pp.Attribute.Parameters, true);
                        }
                    }
                }

                // Unlike GetContentAttributeList, each dynamic sender attribute contributes on its
                // own, even when the other one is missing.
                if (_useDynamicSenderDetails == true)
                {
                    if (_senderAddressAttribute != null)
                    {
                        ret.AddRange(_senderAddressAttribute.Parameters, true);
                    }

                    if (_senderNameAttribute != null)
                    {
                        ret.AddRange(_senderNameAttribute.Parameters, true);
                    }
                }

                if (_replyToNameAttribute != null)
                {
                    ret.AddRange(_replyToNameAttribute.Parameters, true);
                }

                // BCC attribute parameters count only while dynamic BCC details are on.
                if (_useDynamicBccDetails && _bccEmailAddressAttribute != null)
                {
                    ret.AddRange(_bccEmailAddressAttribute.Parameters, true);
                }



                return ret;
            }
        }

        /// <summary>
        /// Get runtime session issues
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            List<string> issues = base.RuntimeSessionIssues_Internal(sessionObjects);

            // The image size check runs only when the session configuration defines
            // MaxEmailImageSize.
            if (sessionObjects.ConfigValueExists("MaxEmailImageSize") == true)
            {
                if (this.HTMLContent != null)
                {
                    // The configured value is compared directly with FileSizeKB. For example, a
                    // limit of 500 reports a 750 KB image and passes a 400 KB one.
                    int maxSize = (int)sessionObjects.GetConfigValue("MaxEmailImageSize");

                    foreach (EmbeddedImageURL imageItem in this.HTMLContent.GetEmbeddedImageContent())
                    {
                        // Only images backed by ImageContentFile have a size to check. Other image
                        // sources are skipped. When an image is reported, its message names
                        // AssociatedOffer, which must then be set.
                        if (imageItem.ImageFile is ImageContentFile
                            && ((ImageContentFile)imageItem.ImageFile).FileSizeKB > maxSize)
                        {
                            issues.Add(ValidationIssue.ImageUsedInEmailContentInTheOfferExceedsTheMaximumEmailImageFileSizeOf2KBWithFormat(imageItem.ImageFile.Name,AssociatedOffer.Name, maxSize.ToString()));
                        }

                    }
                }
            }

            return issues;



        }



        #region IParameterContainer

        /// <summary>
        /// Gets the TextPreview
        /// </summary>
        public string GetTextPreview(List<PreviewParameter> previewValues, string dateFormat)
        {
            // This overload renders the text body only.
            return this.TextContent.GetTextPreview(previewValues, dateFormat);
        }

        /// <summary>
        /// This overload and GetUserPreview both render the HTML body with the same arguments.
        /// </summary>
        public string GetTextPreview(TextPreviewParameters args)
        {
            return this.HTMLContent.GetTextPreview(args);
        }

        /// <summary>
        /// GetUserPreview
        /// </summary>
        public string GetUserPreview(TextPreviewParameters args)
        {
            return this.HTMLContent.GetTextPreview(args);
        }


        /// <summary>
        /// Gets the preview Parameters
        /// </summary>
        public List<PreviewParameter> GetPreviewParameters()
        {
            // This is used in the testsend bind - the method requires all father levels to run a testsend - 
            // to avoid using a service the method is similar to the daughter level, minus the resolution key

            return GetPreviewParameters(null,null,false);
        }

        /// <summary>
        /// Same as the parameterless GetPreviewParameters: no resolution level, no audience and not
        /// at run time.
        /// </summary>
        public List<PreviewParameter> GetRealtimeContentPreviewParameters()
        {
            return GetPreviewParameters(null, null, false);
        }

        /// <summary>
        /// Gets the preview parameters using the information provided
        /// </summary>
        public List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, bool isRunTime)
        {
            try
            {
                // The HTML body's parameters are added first and without de-duplication. Text-body
                // and subject parameters are added only when their attribute ID is not already in
                // the list.
                List<PreviewParameter> emailParameters = new List<PreviewParameter>();

                if (this.HTMLContent != null
                    && _contentMode != MultiPartMode.TextOnly)
                {
                    emailParameters.AddRange(this.HTMLContent.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime));
                }

                if (this.TextContent != null
                        && _contentMode != MultiPartMode.HTMLOnly)
                {
                    foreach (PreviewParameter textPP in this.TextContent.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime))
                    {
                        // A parameter with a null attribute never matches, so it is always added.
                        if (!emailParameters.Where(htmlPP => textPP.Attribute != null && htmlPP.Attribute != null && textPP.Attribute.ID == htmlPP.Attribute.ID).Any())
                        {
                            emailParameters.Add(textPP);
                        }
                    }
                }

                if (Subject != null)
                {
                    // add in the subject line
                    foreach (PreviewParameter subjectPP in Subject.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime))
                    {
                        if (!emailParameters.Where(htmlPP => subjectPP.Attribute != null && htmlPP.Attribute != null && subjectPP.Attribute.ID == htmlPP.Attribute.ID).Any())
                        {
                            emailParameters.Add(subjectPP);
                        }
                    }
                }

                // Sorted by attribute name. For example, HTML {FirstName} plus text {FirstName,
                // City} gives City, then FirstName, where FirstName is the HTML copy.
                return emailParameters.OrderBy(pp => pp.AttributeName).ToList();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<PreviewParameter> GetNonContentPreviewParameters()
        {
            // Covers everything outside the bodies: subject parameters plus the sender, reply-to
            // and BCC attributes that are active. PreviewParameterBuilder collects them and
            // returns the final list.
            PreviewParameterBuilder emailParameters = new PreviewParameterBuilder();

            if (Subject != null)
            {
                // add in the subject line
                foreach (PreviewParameter subjectPP in Subject.GetPreviewParameters())
                {
                    emailParameters.AddParameter(subjectPP);
                }
            }

            if (_useDynamicSenderDetails == true)
            {
                if (_senderAddressAttribute != null)
                {
                    emailParameters.AddParameter(new PreviewParameter(_senderAddressAttribute));
                }

                if (_senderNameAttribute != null)
                {
                    emailParameters.AddParameter(new PreviewParameter(_senderNameAttribute));
                }
            }

            if (_replyToNameAttribute != null)
            {
                emailParameters.AddParameter(new PreviewParameter(_replyToNameAttribute));
            }

            if (_useDynamicBccDetails == true && _bccEmailAddressAttribute != null)
            {
                emailParameters.AddParameter(new PreviewParameter(_bccEmailAddressAttribute));
            }



            return emailParameters.GetParameters();
        }

        /// <summary>
        /// Gets the TextContentList
        /// </summary>
        public override List<ITextContent> TextContentList
        {
            get
            {
                // Lists the bodies for the current mode: HTML first, then text. A body is added
                // even if it is null.
                List<ITextContent> retList = new List<ITextContent>();
                if (_contentMode == MultiPartMode.HTMLOnly
                    || _contentMode == MultiPartMode.MultiPart)
                {
                    retList.Add(this.HTMLContent);
                }
                if (_contentMode == MultiPartMode.TextOnly
                    || _contentMode == MultiPartMode.MultiPart)
                {
                    retList.Add(this.TextContent);
                }
                return retList;
            }
        }

        /// <summary>
        /// Method to Get Smart Asset PreviewContent
        /// </summary>
        public override ITextContent GetSmartAssetPreviewContent()
        {
            // Smart-asset previews always use the HTML body, whatever ContentMode says.
            return _htmlContent;
        }

        #endregion

        #region IDynamicContentContainer interface

        /// <summary>Get build dynamic instances
        /// Gets the list of unique instances for this container
        /// </summary>
        public override List<DynamicContentInstance> GetDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            // Dynamic instances come from the HTML body only. The callee sets isLimitedByMax.
            return this.HTMLContent.BuildDynamicContentInstances(args, out isLimitedByMax);
        }

        /// <summary>
        /// Builds a dynamic content search instance that describes the filter values to use for searches
        /// </summary>
        public void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance)
        {
            try
            {
                // Errors from the HTML body are logged and rethrown. The search instance is filled
                // in place.
                this.HTMLContent.BuildDynamicContentSearchInstance(searchInstance);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the meta data from the instance provided - this instance should be one of the instances retrieved from the Results of GetDynamicContentInstances()
        /// </summary>
        public void SetSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            try
            {
                HTMLContent.SetSmartAssetMetadata(args, row, currentInstance);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void SetTemplateSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            // Template-level entry point. It uses the same HTML-body path as
            // SetSmartAssetMetadata.
            SetSmartAssetMetadata(args, row, currentInstance);
        }

        /// <summary>
        /// Builds a dynamic content search instance that describes the filter values to use for searches
        /// </summary>
        public override DynamicContentInstance GetDynamicContentSearchInstance()
        {
            // generate a search instance 
            DynamicContentInstance searchInstance = new DynamicContentInstance();

            // Starts from an empty instance that the HTML body fills with its filter values.
            BuildDynamicContentSearchInstance(searchInstance);

            return searchInstance;
        }

        #endregion

        #region IEmailTemplate interface

        public List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            // Same delegation as GetDynamicContentInstances.
            return this.HTMLContent.BuildDynamicContentInstances(args, out isLimitedByMax);
        }

        public ISerializor GetEmbeddedObject(Guid id)
        {
            try
            {
                // Looks in the HTML body first and falls back to the text body. Both bodies must
                // exist, and null means neither one holds the ID.
                ISerializor retObject = this.HTMLContent.GetEmbeddedObject(id);

                if (retObject != null)
                {
                    return retObject;
                }

                return this.TextContent.GetEmbeddedObject(id);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public List<EmbeddedImageURL> GetEmbeddedImageContent()
        {
            // The defaults are: no preview values, not the outbound run time, and not preview
            // only.
            return GetEmbeddedImageContent(new List<DynamicContentInstanceAttribute>(), false, false);
        }

        public List<EmbeddedImageURL> GetEmbeddedImageContent(List<DynamicContentInstanceAttribute> previewValues, bool isOutboundRuntime, bool isPreviewOnly)
        {
            // Text-only templates and templates without an HTML body return an empty list, never
            // null.
            if (this.HTMLContent == null || _contentMode == MultiPartMode.TextOnly)
            {
                return new List<EmbeddedImageURL>();
            }
           return this.HTMLContent.GetEmbeddedImageContent(previewValues, isOutboundRuntime, isPreviewOnly);
        }

        public List<ExternalFileObject> GetEmbeddedExternalTextContent(List<DynamicContentInstanceAttribute> previewValues)
        {
            // Same gate as GetEmbeddedImageContent: HTML body present and mode not TextOnly.
            if (this.HTMLContent == null || _contentMode == MultiPartMode.TextOnly)
            {
                return new List<ExternalFileObject>();
            }
            return this.HTMLContent.GetEmbeddedExternalTextContent(previewValues);
        }

        #endregion

        #region IContentContainer

        public bool CanEmbedObject(Guid id)
        {
            // Returns false only when both bodies refuse the object, so acceptance by either body
            // is enough. Both bodies must be set.
            if (!this.HTMLContent.CanEmbedObject(id) && !this.TextContent.CanEmbedObject(id))
            {
                return false;
            }

            return true;
        }

        public List<T> GetEmbeddedObjects<T>() where T : ISerializor
        {
            // Takes the text body's list as the start, then adds HTML items that list does not
            // already contain, as decided by Contains. Each body is used only when ContentMode
            // allows it.
            List<T> retList = new List<T>();

            if (this.TextContent != null
                && _contentMode != MultiPartMode.HTMLOnly)
            {
                retList = this.TextContent.GetEmbeddedObjects<T>();
            }

            if (this.HTMLContent != null
                && _contentMode != MultiPartMode.TextOnly)
            {
                foreach (T item in this.HTMLContent.GetEmbeddedObjects<T>())
                {
                    if (!retList.Contains(item)) 
                    {
                        retList.Add(item);
                    }    
                }
            }
            return retList;
        }

        /// <summary>
        /// The template itself has no embed tag, so it returns an empty string.
        /// </summary>
        public string EmbeddedTag => "";

        // used in session item ExportContent to determine which content to process

        public bool IsMessageContent => false;

        /// <summary>
        /// The template is not reported as text content. Its bodies are reached through
        /// TextContentList.
        /// </summary>
        public bool IsTextContent => false;

        #endregion

        #region PersonalizeContentInsert

        /// <summary>Checks if the template has a personalize content insert</summary>
        public override bool HasPersonalizeContentInsert
        {
            get
            {
                try
                {
                    // True as soon as any personalize content insert is found anywhere in the
                    // template.
                    var pciList = ContentInsertHelper.GetAllPersonalizeContentInsertElements(this);
                    if (pciList != null && pciList.Any() == true)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        public override void ProcessPersonalizeContentInsert(TestSendDefinition testSendDefinition, IProcessInstance processInstance)
        {
            try
            {
                // Resolves each personalize content insert for a test send. It does nothing
                // without a process instance or when there are no inserts. The test-send
                // PreviewParameters must be set.
                var pciList = ContentInsertHelper.GetAllPersonalizeContentInsertElements(this);

                // Preconditions
                if (processInstance == null || pciList == null || pciList.Any() == false)
                {
                    return;
                }

                // Set PCI Attributes
                foreach (var pci in pciList)
                {
                    var pciAttributes = pci.GetContentInsertAttributeList();
                    foreach (var attr in pciAttributes)
                    {
                        // Adds a preview parameter for each attribute an insert needs, unless one
                        // with the same column name exists, compared case-insensitively.
                        if (!testSendDefinition.PreviewParameters.Parameters.Where(pp => pp.Attribute != null && attr.DatabaseColumnName.Equals(pp.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            testSendDefinition.PreviewParameters.Parameters.Add(new PreviewParameter(attr));
                        }
                    }
                }

                // Init Preview Value Asset Map
                Dictionary<string, object> pvMap = new Dictionary<string, object>();
                // Maps column name to preview value. The first parameter with a given column name
                // wins, and keys are case-sensitive.
                foreach (var pp in testSendDefinition.PreviewParameters.Parameters)
                {
                    if (pp.Attribute != null && !pvMap.ContainsKey(pp.Attribute.DatabaseColumnName))
                    {
                        pvMap.Add(pp.Attribute.DatabaseColumnName, pp.PreviewValue);
                    }
                }

                // Set PCI
                foreach (var pci in pciList)
                {
                    // The insert's own generated name is removed from the input map so that it is
                    // not fed its own value. The map is shared, so removals carry over to later
                    // inserts.
                    if (pvMap.ContainsKey(ContentInsertHelper.GenerateAttributeName(pci)))
                    {
                        pvMap.Remove(ContentInsertHelper.GenerateAttributeName(pci));
                    }

                    var hasMatchedPP = false;
                    foreach (var pp in testSendDefinition.PreviewParameters.Parameters)
                    {
                        // The first parameter whose name matches the insert's generated name,
                        // case-insensitively, gets the generated content. Execution ID 0 is passed
                        // because a test send has no channel execution.
                        if (pp.AttributeName.Equals(ContentInsertHelper.GenerateAttributeName(pci), StringComparison.InvariantCultureIgnoreCase))
                        {
                            pp.PreviewValue = pci.GeneratePersonalizeDataContent(0, processInstance.ConnectionStrings.OperationDatabase, pvMap);
                            hasMatchedPP = true;
                            break;
                        }
                    }

                    if (!hasMatchedPP)
                    {
                        // When nothing matches, a new parameter is added, backed by the insert's
                        // generated column and carrying the generated content.
                        PreviewParameter pp = new PreviewParameter(new AttributeColumn(ContentInsertHelper.GenerateDatabaseColumn(pci, processInstance.QueryGenerator)))
                                                                                    { PreviewValue = pci.GeneratePersonalizeDataContent(0, processInstance.ConnectionStrings.OperationDatabase, pvMap) };
                        testSendDefinition.PreviewParameters.Parameters.Add(pp);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method will process personalize content insert objects to asset as dictionary
        /// </summary>
        public override Dictionary<string, string> ProcessPersonalizeContentInsert(Seed seed, List<IAttribute> exportedAttributes, IActionInstanceChannelExecution actionInstance)
        {
            try
            {
                // Builds one generated value per insert for a single seed, keyed by the insert's
                // generated attribute name, on top of the base dictionary.
                var returnValue = base.ProcessPersonalizeContentInsert(seed, exportedAttributes, actionInstance);

                var pciList = ContentInsertHelper.GetAllPersonalizeContentInsertElements(this);

                // Preconditions
                if (pciList == null || pciList.Any() == false)
                {
                    return returnValue;
                }

                Dictionary<string, object> globalMap = new Dictionary<string, object>();

                // Set Seed Attributes Map (shared over all Assets)
                if (exportedAttributes != null && exportedAttributes.Any() == true)
                {
                    // Seed values for exported attributes are shared by every insert, keyed by
                    // column name, and the first attribute with a given column wins.
                    foreach (IAttribute attr in exportedAttributes)
                    {
                        if (seed.ContainsAttribute(attr.VersionControlID, attr.Name))
                        {
                            var value = seed.GetValue(attr.VersionControlID, attr.Name);

                            if (!globalMap.ContainsKey(attr.DatabaseColumnName))
                            {
                                globalMap.Add(attr.DatabaseColumnName, value);
                            }
                        }
                    }
                }

                // Set PCI Asset Value (Asset Specific)
                foreach (var pci in pciList)
                {
                    var pciAttributes = pci.GetContentInsertAttributeList();
                    Dictionary<string, object> localMap = new Dictionary<string, object>();
                    foreach (var attr in pciAttributes)
                    {
                        if (seed.ContainsAttribute(attr.VersionControlID, attr.Name))
                        {
                            var value = seed.GetValue(attr.VersionControlID, attr.Name);

                            // Values local to an insert are taken only for columns not already in
                            // the shared map, so the shared value always wins.
                            if (!localMap.ContainsKey(attr.DatabaseColumnName) && !globalMap.ContainsKey(attr.DatabaseColumnName))
                            {
                                localMap.Add(attr.DatabaseColumnName, value);
                            }
                        }
                    }

                    // build pvMap
                    Dictionary<string, object> pvMap = new Dictionary<string, object>();

                    // Shared values are merged first, then local ones. For example, exported
                    // FirstName plus an insert that needs Tier gives {FirstName, Tier}.
                    foreach (KeyValuePair<string, object> s in globalMap)
                    {
                        if (!pvMap.ContainsKey(s.Key))
                        {
                            pvMap.Add(s.Key, s.Value);
                        }
                    }

                    foreach (KeyValuePair<string, object> l in localMap)
                    {
                        if (!pvMap.ContainsKey(l.Key))
                        {
                            pvMap.Add(l.Key, l.Value);
                        }
                    }

                    var pciName = pci.GenerateAttributeName();

                    // When two inserts share a generated name, only the first result is kept.
                    if (!returnValue.ContainsKey(pciName))
                    {
                        returnValue.Add(pciName, pci.GeneratePersonalizeDataContent(actionInstance.ChannelExecutionID, actionInstance.ProcessInstance.ConnectionStrings.OperationDatabase, pvMap));
                    }
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method will process personalize content insert objects to export template
        /// </summary>
        public override List<IAttribute> ProcessPersonalizeContentInsert(SelectionRule offerFilter, IActionInstanceChannelExecution actionInstance)
        {
            try
            {
                // Materializes every insert's generated content into a temporary table and joins
                // it onto the export query. Each insert is returned as an attribute that reads
                // from that table.
                var returnValue = base.ProcessPersonalizeContentInsert(offerFilter, actionInstance);

                var pciList = ContentInsertHelper.GetAllPersonalizeContentInsertElements(this);

                // Preconditions
                if (pciList == null || pciList.Any() == false)
                {
                    return returnValue;
                }

                // Only dataflow process instances whose audience is a DataflowTemplate are
                // supported. Anything else throws before any database work.
                if ((actionInstance.ProcessInstance as IProcessInstanceDataflow)?.Audience is DataflowTemplate == false)
                {
                    throw InteractionsException.UnexpectedAudienceType();
                }

                DataflowTemplate flowchart = (actionInstance.ProcessInstance as IProcessInstanceDataflow).Audience as DataflowTemplate;
                IQueryGenerator QG = actionInstance.ProcessInstance.QueryGenerator;
                var db = actionInstance.ProcessInstance.MainDatabase;
                var resID = new AttributeColumn(flowchart.DefaultResolutionLevel.ResolutionKey);
                // The resolution key goes in first, then each insert attribute whose column name
                // is not already in the group, compared case-insensitively.
                var groupAttr = new AttributeGroup(flowchart.DefaultResolutionLevel)
                {
                    AreDuplicateAttributesAllowed = true
                };
                groupAttr.Add(resID);

                // Creates a list of unique and valid PCI attribubtes
                foreach (var pci in pciList)
                {
                    foreach (var attr in pci.GetContentInsertAttributeList())
                    {
                        if (!groupAttr.Where(aG => attr.DatabaseColumnName.Equals(aG.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            groupAttr.Add(attr);
                        }
                    }
                }

                DataSamplerSelect sampler = new DataSamplerSelect(groupAttr);
                // No deduplication, so every row the filter selects is sampled. The offer filter,
                // when given, limits which rows those are.
                sampler.DeduplicationRule = eDeduplicationRule.NoDeduplication;

                if (offerFilter != null)
                {
                    sampler.Filters.Add(offerFilter);
                }

                // Create temporary table
                var tempTable = new DatabaseTable()
                {
                    DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                    Schema = QG.WriteSchema,
                    TableName = QG.GetDataSampleQueries_GenerateTempTableName("pci")
                };
                // The temporary table is keyed on the resolution column, which the final join
                // uses.
                var tempIdentity = tempTable.AddColumn(resID.DatabaseColumnName, resID.DataType, resID.DatabaseDataType(QG));

                // Add identity column to be used when mapping - this must be done before any pci columns are added
                var allCols = new DataTable(tempTable.TableName);
                // Maps the key's column type to a .NET type for the in-memory table. Types not
                // listed, such as strings, fall back to string.
                switch (resID.DataType)
                {
                    case ColumnDataType.Integer:
                        allCols.Columns.Add(new System.Data.DataColumn(resID.DatabaseColumnName, typeof(int))); break;
                    case ColumnDataType.Money:
                    case ColumnDataType.Decimal:
                        allCols.Columns.Add(new System.Data.DataColumn(resID.DatabaseColumnName, typeof(decimal))); break;
                    case ColumnDataType.Date:
                    case ColumnDataType.DateTime:
                    case ColumnDataType.Time:
                        allCols.Columns.Add(new System.Data.DataColumn(resID.DatabaseColumnName, typeof(DateTime))); break;
                    case ColumnDataType.BigInteger:
                        allCols.Columns.Add(new System.Data.DataColumn(resID.DatabaseColumnName, typeof(Int64))); break;
                    default:
                        allCols.Columns.Add(new System.Data.DataColumn(resID.DatabaseColumnName, typeof(string))); break;
                }

                // Add PCI Attributes
                foreach (var pci in pciList)
                {
                    // Add pci column to temporary table
                    var pciCol = ContentInsertHelper.GenerateDatabaseColumn(pci, QG);
                    // Each insert gets a column in both the database table and the in-memory
                    // table. Generated content is always stored as a string in memory.
                    var databaseColumn = tempTable.AddColumn(pciCol.ColumnName, pciCol.DataType, pciCol.DatabaseDataType, pciCol.Length);
                    allCols.Columns.Add(new System.Data.DataColumn(databaseColumn.ColumnName, typeof(string)));

                    // The returned attribute links the insert ID to its temporary column, so
                    // exports read the generated content from there.
                    var pciAttribute = new AttributeContentInsert(pci.ID, databaseColumn);
                    returnValue.Add(pciAttribute);
                }

                List<string> createTableQueries = new List<string>();
                // Builds the table with a primary key on the resolution column and runs the
                // creation before any rows are loaded.
                QG.GetQueryStrings_CreateTable(createTableQueries, tempTable, new Resonance.DatabaseMapping.PrimaryKeyIndex(resID.DatabaseColumnName), null, false);
                db.Execute(createTableQueries);

                // run the datawork - query strings
                List<string> queries = QG.GetDataSampleQueries(sampler);

                // Generate Data
                var queriesTidyUpFirst = db.GetTidyUpQueries(queries);
                // Tidy-up queries are held back for the finally block. The rest run in order on
                // one connection.
                var querieslist = db.GetNonTidyUpQueries(queries);

                IDbConnection connection = null;
                IDataReader reader = null;
                try
                {
                    connection = db.GetConnection();

                    foreach (string query in querieslist)
                    {
                        // Every query except the last is executed. The last one opens the reader
                        // whose rows feed the inserts.
                        if (query != querieslist.Last())
                        {
                            db.Execute(query, connection);
                        }
                        else
                        {
                            DatabaseReaderArguments args = new DatabaseReaderArguments(query, connection);

                            reader = db.OpenDataReader(args);

                            // The connection is taken back from the reader arguments, since the
                            // reader may have replaced it, so that the finally block closes the
                            // one actually in use.
                            connection = args.Connection;
                        }
                    }

                    // Get schema
                    var allDataFieldsFromTemp = new List<string>();
                    string resourceKeyColumn = string.Empty;
                    // Column names come from the reader's schema. The resolution key column is
                    // found case-insensitively so that its real name can be used for indexing.
                    foreach (System.Data.DataRow row in db.GetSchemaTable(reader).Rows)
                    {
                        string columnName = (string)row["ColumnName"];

                        if (columnName != null)
                            allDataFieldsFromTemp.Add(columnName);

                        if (columnName != null && columnName.Equals(resID.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            resourceKeyColumn = columnName;
                        }
                    }

                    while (reader.Read())
                    {
                        // Rows with a null resolution key are skipped, since they cannot be joined
                        // back.
                        if (reader[resourceKeyColumn] != DBNull.Value)
                        {
                            // add in the column names and values into the message dyanmic content
                            // add to the hashtable

                            Dictionary<string, object> map = new Dictionary<string, object>();
                            foreach (string colname in allDataFieldsFromTemp)
                            {
                                if (!map.ContainsKey(colname))
                                {
                                    // Database nulls become C# null in the map given to each
                                    // insert.
                                    map.Add(colname, reader[colname] == DBNull.Value ? null : reader[colname]);
                                }
                            }

                            // Insert insert dataset
                            var tableValue = allCols.NewRow();
                            tableValue[resourceKeyColumn] = reader[resourceKeyColumn];

                            // Add insert dataset attribute
                            foreach (var pci in pciList)
                            {
                                var pciAttributeName = pci.GenerateAttributeName();
                                // The in-memory column is indexed by the insert's generated
                                // attribute name, so it must match the column name used when the
                                // column was added.
                                tableValue[pciAttributeName] = pci.GeneratePersonalizeDataContent(actionInstance.ChannelExecutionID, actionInstance.ProcessInstance.ConnectionStrings.OperationDatabase, map); ;
                            }

                            allCols.Rows.Add(tableValue);

                            // bulk insert data
                            if (allCols.Rows.Count >= 100)
                            {
                                db.PerformBulkInsert(tempTable.Schema, tempTable.TableName, allCols);

                                DataTable newTemp = null;
                                try
                                {
                                    // After a batch, a new empty table with the same column names
                                    // and types replaces the old one, which is disposed.
                                    newTemp = new DataTable(allCols.TableName);

                                    foreach (DataColumn col in allCols.Columns)
                                    {
                                        newTemp.Columns.Add(col.ColumnName, col.DataType);
                                    }

                                    allCols.Dispose();
                                    allCols = null;
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                                allCols = newTemp;
                            }
                        }
                    }

                    // Inserts the rows left after the last full batch.
                    if (allCols.Rows.Count > 0)
                    {
                        db.PerformBulkInsert(tempTable.Schema, tempTable.TableName, allCols);

                        allCols.Rows.Clear();
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
                finally
                {
                    // 6.8 locker fix - reader was closed before connection but  connection is being used by the reader
                    if (connection != null)
                    {
                        // The reader is closed before the tidy-up queries and the connection,
                        // because it still holds the connection. Close errors are ignored.
                        if (reader != null)
                        {
                            try
                            {
                                reader.Close();
                            }
                            catch (Exception)
                            {
                            }
                            reader = null;
                        }

                        // Tidy-up queries run on the same connection, and only while it is still
                        // open. Failures are ignored so that the connection still gets closed.
                        if (queriesTidyUpFirst.Count > 0
                            && connection != null
                            && connection.State == System.Data.ConnectionState.Open)
                        {
                            foreach (string tearDown in queriesTidyUpFirst)
                            {
                                try
                                {
                                    db.Execute(tearDown, connection);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        try
                        {
                            connection.Close();
                        }
                        catch (Exception)
                        {
                        }
                        connection = null;
                    }
                }

                // Joins the default table to the temporary table on the resolution key, so the
                // returned insert attributes resolve in the export query.
                QG.AddTemporaryJoin(flowchart.DefaultResolutionLevel.DefaultTable, flowchart.DefaultResolutionLevel.ResolutionKey, tempTable, tempIdentity);
                return returnValue;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>Processes personalize content inserts and sets up the exported attributes
        ///  Returns a list of attributes that are to be used when exporting the nested content group
        /// </summary>
        private void SetPersonalizeContentInsertExportedAttributes(OrderedCollection<ExportAttribute> attributes, IQueryGenerator QG)
        {
            try
            {
                // Exports one column per distinct generated column name, compared
                // case-insensitively. Without a query generator no columns are generated or added.
                var pciList = ContentInsertHelper.GetAllPersonalizeContentInsertElements(this);

                List<IAttribute> pciAttributes = new List<IAttribute>();

                if (QG != null)
                {
                    // Creates a list of unique and valid PCI attribubtes 
                    foreach (var pci in pciList)
                    {
                        var pciAttr = new AttributeColumn(ContentInsertHelper.GenerateDatabaseColumn(pci, QG));
                        if (!pciAttributes.Where(a => a.DatabaseColumnName.Equals(pciAttr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            pciAttributes.Add(pciAttr);
                        }
                    }
                }

                if (pciAttributes.Any() == true)
                {
                    ExportTemplate.AddNewExportAttributes(attributes, pciAttributes);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region IDigitalContent implementation

        /// <summary>
        /// Determines if this content is localizable by strategy
        /// LocalizedAsset can not be localized
        /// </summary>
        public bool IsLocalizableAsset
        {
            get
            {
                // Email templates cannot be localized by strategy.
                return false;
            }
           
        }

        /// <summary>
        /// Determine if this content is a localized variation of the English asset
        /// </summary>
        public bool IsLocalizedAsset { get; set; }

        /// <summary>
        /// A collection of localized variations of this local content (only in the English asset)
        /// </summary>
        public ObservableCollection<LocalizedAsset>? LocalizedAssets { get; set; }

        public bool HasLocalizedVariants
        {
            get
            {
                // Always false, in line with IsLocalizableAsset.
                return false;
            }
         
        }

        /// <summary>
        /// Create a localized variant of this asset for the specified region language
        /// </summary>
        public IDigitalContent AddNewLocalizedAsset(string regionLanguageCode)
        {
            // Localization is not offered here, so no variant is created.
            return null;
        }

        /// <summary>
        /// Returns the available language codes / regions for this asset 
        /// </summary>
        public List<string> GetRegionLanguageCodes(bool includeNestedRegionCodes = true)
        {
            // Region and language codes come from the HTML body only, which must be set.
            return _htmlContent.GetRegionLanguageCodes(includeNestedRegionCodes);
        }

        /// <summary>
        /// Gets the variation for the region and language provided
        /// </summary>
        public IDigitalContent GetRegionLanguageVariant(string regionLanguageCode)
        {
            // No variants exist, so every lookup returns null.
            return null;
        }

        /// <summary>
        /// Sets the local variation for the 
        /// </summary>
        public void SetRegionLanguageVariant(string regionLanguageCode)
        {
            
        }

        /// <summary>
        /// Sets the textcontent for the global region and current language
        /// </summary>
        public void SetLocalizableTextContentForRealtime()
        {
            
        }

        /// <summary>
        /// Gets only the nested region / language codes - used when including this content in a larger container - content groups need to include these codes
        /// </summary>
        public List<string> GetNestedRegionLanguageCodes()
        {
            // Nested codes also come from the HTML body only.
            return _htmlContent.GetNestedRegionLanguageCodes();
        }

        #endregion
        #endregion
    }
}
