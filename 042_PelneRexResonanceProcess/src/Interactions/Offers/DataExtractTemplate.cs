/*
 * Defines an offer template that delivers directly as a data extract: it holds a list of export
 * attributes, a collection of digital content, a text builder for an optional file-name override
 * and flags that suppress the sample and summary files. Setters on the collections and the text
 * builder detach handlers from the old object and attach them to the new one, so edit status,
 * validation and property-change notifications keep flowing from child objects up to the template.
 * ValidationIssues combines the base issues with checks on the file-name override and on every
 * export attribute, and Parameters merges in the parameters of each attribute's source.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class DataExtractTemplate :
        OfferTemplateBase
    {
        /// <summary>
        /// Assigning through the property setters, rather than the fields, hooks the change
        /// handlers on the new collections and text builder from the start.
        /// </summary>
        public DataExtractTemplate()
        {
            this.Attributes = [];
            this.Content = [];
            this.Name = "Data extract template";
            this.IsDefaultFileNameMaskOverridden = false;

            this.FileNameTextBuilder = new TextBuilder();
            this.PartFactory = new TextPartFactory();
            ExportTargetFileConfiguration.InitializeFactory(this.PartFactory);
            // The builder's context was already set once by the FileNameTextBuilder setter; it is
            // set again here, after the part factory has been created and passed to
            // InitializeFactory.
            _fileNameTextBuilder.SetContext(ExportTargetFileConfiguration.GetTextContext(
                "[Interaction]",
                "[Trigger]",
                "[Activity]",
                "[Offer]",
                "[Channel]",
                "[Offer channel]",
                "[Execution ID]",
                "[Workflow ID]",
                "[Audience ID]",
                "[TEST]"));
        }

        /// <summary>
        /// Direct delivery regardless of the template's state.
        /// </summary>
        public override DeliveryTypes DeliveryType
        {
            get
            {
                return DeliveryTypes.Direct;
            }
        }

        private ObservableCollection<IDigitalContent> _content;
        [SerializorProperty("cn", IsDynamic = true)]
        public ObservableCollection<IDigitalContent> Content
        {
            get
            {
                return _content;
            }
            set
            {
                // Moving the CollectionChanged handler from the old collection to the new one
                // stops a replaced collection from still marking this template as edited.
                if (_content != value)
                {
                    if (_content != null)
                    {
                        _content.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_Content_CollectionChanged);
                    }

                    _content = value;

                    if (_content != null)
                    {
                        _content.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_Content_CollectionChanged);
                    }
                    RaisePropertyChanged("Content");
                }
            }
        }

        private bool _isDefaultFileNameMaskOverridden;
        [SerializorProperty("oDFM")]
        public bool IsDefaultFileNameMaskOverridden
        {
            get
            {
                return _isDefaultFileNameMaskOverridden;
            }
            set
            {
                // Changing this flag re-runs validation because ValidationIssues checks the
                // file-name text only while the flag is true.
                if (_isDefaultFileNameMaskOverridden != value)
                {
                    _isDefaultFileNameMaskOverridden = value;
                    RaisePropertyChanged("IsDefaultFileNameMaskOverridden");
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Serialized under "sSampF"; each change raises PropertyChanged and re-runs validation, as
        /// SuppressSummaryFile below also does.
        /// </summary>
        private bool _suppressSampleFile;
        [SerializorProperty("sSampF")]
        public bool SuppressSampleFile
        {
            get
            {
                return _suppressSampleFile;
            }
            set
            {
                if (_suppressSampleFile != value)
                {
                    _suppressSampleFile = value;
                    RaisePropertyChanged("SuppressSampleFile");
                    ValidationStateChanged();
                }
            }
        }

        private bool _suppressSummaryFile;
        [SerializorProperty("sSumF")]
        public bool SuppressSummaryFile
        {
            get
            {
                return _suppressSummaryFile;
            }
            set
            {
                if (_suppressSummaryFile != value)
                {
                    _suppressSummaryFile = value;
                    RaisePropertyChanged("SuppressSummaryFile");
                    ValidationStateChanged();
                }
            }
        }

        private TextBuilder _fileNameTextBuilder;
        [SerializorProperty("fN")]
        public TextBuilder FileNameTextBuilder
        {
            get
            {
                return _fileNameTextBuilder;
            }
            set
            {
                if (_fileNameTextBuilder != value)
                {
                    // The old builder is fully detached before replacement so its edits no longer
                    // reach this template.
                    if (_fileNameTextBuilder != null)
                    {
                        UnmonitorChildObjectEditStatusEvents(_fileNameTextBuilder);
                        _fileNameTextBuilder.PropertyChanged -= new PropertyChangedEventHandler(_FileNameTextBuilder_PropertyChanged);
                    }

                    _fileNameTextBuilder = value;

                    if (_fileNameTextBuilder != null)
                    {
                        MonitorChildObjectEditStatusEvents(_fileNameTextBuilder);
                        // Each newly assigned builder receives the same ten placeholder names,
                        // from [Interaction] to [TEST], that the constructor supplies.
                        _fileNameTextBuilder.SetContext(ExportTargetFileConfiguration.GetTextContext(
                    "[Interaction]",
                    "[Trigger]",
                    "[Activity]",
                    "[Offer]",
                    "[Channel]",
                    "[Offer channel]",
                    "[Execution ID]",
                    "[Workflow ID]",
                    "[Audience ID]",
                    "[TEST]"));
                        _fileNameTextBuilder.PropertyChanged += new PropertyChangedEventHandler(_FileNameTextBuilder_PropertyChanged);
                    }
                    RaisePropertyChanged("FileNameTextBuilder");
                }
            }
        }

        private void _FileNameTextBuilder_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only a change to the builder's Text affects FileNameOverride, so other builder
            // property changes are ignored here.
            if (e.PropertyName == "Text")
            {
                RaisePropertyChanged("FileNameOverride");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Reads straight through to the builder and is not stored separately, so it always matches
        /// the builder's current Text.
        /// </summary>
        public string FileNameOverride
        {
            get
            {
                return _fileNameTextBuilder.Text;
            }
        }

        /// <summary>
        /// Created once in the constructor and initialized through ExportTargetFileConfiguration;
        /// with no setter it cannot be replaced afterwards.
        /// </summary>
        public TextPartFactory PartFactory { get; }

        /// <summary>
        /// Only content items whose IsDynamic is false are returned as attachments; dynamic items
        /// are left out.
        /// </summary>
        public override List<ISerializor> ObjectAttachments
        {
            get
            {
                List<ISerializor> attachments = [];
                foreach (var c in _content)
                {
                    if (c.IsDynamic == false)
                    {
                        attachments.Add(c);
                    }
                }
                return attachments;
            }
        }

        /// <summary>
        /// Any change to the content collection, of whatever kind, only marks the template edited;
        /// content items themselves are not individually monitored.
        /// </summary>
        private void _Content_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
        }

        private OrderedCollection<ExportAttribute> _attributes;

        [SerializorProperty("attr", PropogateSaveStatus = true)]
        public OrderedCollection<ExportAttribute> Attributes
        {
            get
            {
                return _attributes;
            }
            set
            {
                // Replacing the whole collection detaches the collection handler and, for each old
                // attribute, its property, edit-status and validation-status handlers, then
                // attaches the same set to the new collection and each of its items.
                if (_attributes != value)
                {
                    if (_attributes != null)
                    {
                        _attributes.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_Attributes_CollectionChanged);
                        foreach (ExportAttribute attribute in _attributes)
                        {
                            attribute.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                            UnmonitorChildObjectEditStatusEvents(attribute);
                            UnmonitorChildObjectValidationStatusEvents(attribute);
                        }
                    }

                    _attributes = value;

                    if (_attributes != null)
                    {
                        _attributes.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_Attributes_CollectionChanged);
                        foreach (ExportAttribute attribute in _attributes)
                        {
                            attribute.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                            MonitorChildObjectEditStatusEvents(attribute);
                            MonitorChildObjectValidationStatusEvents(attribute);
                        }
                    }
                    RaisePropertyChanged("Attributes");
                }
            }
        }

        /// <summary>
        /// Any change to the attribute list marks the template edited and re-validates before item
        /// handlers are adjusted.
        /// </summary>
        private void _Attributes_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            ValidationStateChanged();

            // Only Add and Remove actions hook or unhook item handlers; for any other action only
            // the two calls above run.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (ExportAttribute attribute in e.NewItems!)
                {
                    attribute.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                    MonitorChildObjectEditStatusEvents(attribute);
                    MonitorChildObjectValidationStatusEvents(attribute);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (ExportAttribute attribute in e.OldItems!)
                {
                    attribute.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                    UnmonitorChildObjectEditStatusEvents(attribute);
                    UnmonitorChildObjectValidationStatusEvents(attribute);
                }
            }
        }

        /// <summary>
        /// Only a change of an attribute's Attribute property is forwarded, and only when the
        /// sender really is an ExportAttribute.
        /// </summary>
        private void item_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Attribute" && sender is ExportAttribute exportAttribute)
            {
                OnAttributeChange(exportAttribute);
            }
        }

        public override ParameterList<IParameter> Parameters
        {
            get
            {
                var ret = base.Parameters;

                // Attributes with no source attribute are skipped; the parameters of the others
                // are added to the list obtained from the base class.
                foreach (var attr in _attributes)
                {
                    if (attr.Attribute != null)
                    {
                        ret.AddRange(attr.Attribute.Parameters, true);
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Empty virtual hook; derived templates can override it to react when an export
        /// attribute's source attribute changes.
        /// </summary>
        protected virtual void OnAttributeChange(ExportAttribute exportAttribute)
        {

        }

        /// <summary>
        /// The three arguments are not used; the result is a new collection of Clone() results in
        /// the current order, so adding or removing items in it leaves Attributes unchanged.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(
            IDatabaseResolution defaultResolutionLevel,
            IAudienceDefinition dataflowDefinition,
            IQueryGenerator QG)
        {
            var ret = new OrderedCollection<ExportAttribute>();
            foreach (var attr in this.Attributes!)
            {
                ret.Add(attr.Clone());
            }

            return ret;
        }

        public ExportAttribute AddAttribute(IAttribute attribute)
        {
            var eAttr = ExportTemplate.AddNewExportAttribute(this.Attributes!, attribute, false);
            // This handler is attached to attributes created through this method and re-runs
            // validation when their Gap or Length changes.
            eAttr.PropertyChanged += new PropertyChangedEventHandler(eAttr_PropertyChanged);
            return eAttr;
        }

        private void eAttr_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Gap":
                case "Length":
                    ValidationStateChanged();
                    break;
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Data Extract";
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's issues and appends to that list.
                var issues = base.ValidationIssues;

                string offerName = this.Name;
                // A template with an empty name is reported under the shared unnamed-template
                // label.
                if (string.IsNullOrEmpty(this.Name))
                {
                    offerName = PelneRex.Shared.Globalization.Shared.UnnamedTemplate;
                }

                // With the override on, an empty file name yields one issue and a non-empty one is
                // checked for illegal characters; the two cases never both apply.
                if (_isDefaultFileNameMaskOverridden)
                {
                    var fileName = FileNameOverride;
                    if (string.IsNullOrEmpty(fileName))
                    {
                        issues.Add(ValidationIssue.AFilenameFormatOverrideHasNotBeenProvided());
                    }
                    else
                    {
                        if (ExportTargetFileConfiguration.ValidateFileName(fileName) == false)
                        {
                            issues.Add(ValidationIssue.TheFilenameFormatOverrideContainsOneOrMoreIllegalCharacters());
                        }
                    }
                }

                // Added once, however many attributes lack a padding character.
                if (_attributes.Where(attr => attr.Padding == null).Any())
                {
                    issues.Add(ValidationIssue.AllAttributesShouldHaveAPaddingCharacterDefined());
                }
                foreach (var a in _attributes)
                {
                    // At most one group of messages per attribute: a source database that disables
                    // exports takes precedence over an anonymous one, and the attribute's own
                    // issues are reported only when neither applies, including when it has no
                    // source attribute.
                    if (a.Attribute != null && a.Attribute.IsAuxExportDisabled)
                    {
                        issues.Add(ValidationIssue.AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsWithFormat(offerName, a.Attribute.Name));
                    }
                    else if (a.Attribute != null && a.Attribute.IsAnonymousDB)
                    {
                        issues.Add(ValidationIssue.AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInADataExtractOfferWithFormat(offerName, a.Attribute!.Name));
                    }
                    else
                    {
                        foreach (var issue in a.ValidationIssues)
                        {
                            // Own issues are prefixed with the template name, so "Length missing"
                            // on template "Q1" becomes "[Q1] Length missing".
                            issues.Add(string.Format("[{0}] {1}", offerName, issue));
                        }
                    }
                }

                return issues;
            }
        }
    }
}
