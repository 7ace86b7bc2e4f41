using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// An export template (file type "Export Template"): the ordered columns an export writes, the
    /// resolution level (or NoSQL document definition) the rows are read at, how duplicates are
    /// removed and rows ordered, and the file settings (delimiters, header, dates, sample file).
    /// </summary>
    public class ExportTemplate : SerializorBase
    {
        private OrderedCollection<ExportAttribute> _attributes;
        private OrderedCollection<OrderByAttribute> _orderByAttributes;
        private ExportSettings _exportSettings;
        private ResolutionLevel _resolution;
        private DocumentDatabaseDefinition _documentDefinition;
        private bool _isDocumentDatabase;
        private bool _isExportTemplateOnly;
        private bool _areDuplicateAttributesAllowed;
        private bool _overrideAttributeNaming = true;
        private bool _replaceSpacesInHeader;
        private eDeduplicationRule _deduplicationRule = eDeduplicationRule.NoDeduplication;
        private IAttribute _deduplicationPriorityAttribute;
        private OutputFormat _outputFormat = OutputFormat.Delimited;
        private TextEncoding _encoding = TextEncoding.UTF8;
        private string _customEncoding = string.Empty;
        private bool _isNonPrintableRemovalEnabled;
        private bool _isCustomHeaderRequired;
        private TextBuilder _customHeaderTextBuilder;

        /// <summary>
        /// The named date formats an export or a content date can be written in, "Short date" first.
        /// Each call gives new instances, so a caller may localize its copy.
        /// </summary>
        public static List<DateTimeFormat> DateTimeFormats
        {
            get
            {
                return new List<DateTimeFormat>
                {
                    new DateTimeFormat { Name = "Short date", SystemFormat = "d" },
                    new DateTimeFormat { Name = "Long date", SystemFormat = "D" },
                    new DateTimeFormat { Name = "Short time", SystemFormat = "t" },
                    new DateTimeFormat { Name = "Long time", SystemFormat = "T" },
                    new DateTimeFormat { Name = "Long date and short time", SystemFormat = "f" },
                    new DateTimeFormat { Name = "Long date and long time", SystemFormat = "F" },
                    new DateTimeFormat { Name = "Short date and short time", SystemFormat = "g" },
                    new DateTimeFormat { Name = "Short date and long time", SystemFormat = "G" },
                    new DateTimeFormat { Name = "Month day", SystemFormat = "M" },
                    new DateTimeFormat { Name = "Sortable", SystemFormat = "s" },
                    new DateTimeFormat { Name = "Year month", SystemFormat = "Y" }
                };
            }
        }

        /// <summary>
        /// The "not set" entry offered ahead of the stored resolution levels: a template with it
        /// takes its resolution level from where it is used.
        /// </summary>
        public static ResolutionLevel NotSetResolutionLevel { get; } = new ResolutionLevel
        {
            Name = PelneRex.Shared.Globalization.Shared.NotSpecified
        };

        public ExportTemplate()
        {
            Attributes = new OrderedCollection<ExportAttribute>();
            OrderByAttributes = new OrderedCollection<OrderByAttribute>();
            ExportSettings = new ExportSettings();
        }

        public override string TypeName => "Export Template";

        #region Static helpers

        /// <summary>
        /// Appends an export column for the attribute to the list and returns it. Unless duplicates
        /// are allowed, an attribute already in the list (same attribute ID) is not added again and
        /// its existing column is returned.
        /// </summary>
        public static ExportAttribute AddNewExportAttribute(OrderedCollection<ExportAttribute> attributes, IAttribute attribute, bool allowDuplicates = false)
        {
            if (attributes == null)
            {
                throw PelneRex.Shared.Exceptions.PelneRexException.ArgumentNullException(nameof(attributes));
            }
            if (attribute == null)
            {
                throw PelneRex.Shared.Exceptions.PelneRexException.ArgumentNullException(nameof(attribute));
            }

            if (!allowDuplicates)
            {
                var existing = FindExportAttribute(attributes, attribute);
                if (existing != null)
                {
                    return existing;
                }
            }

            var exportAttribute = CreateExportAttribute(attribute);
            attributes.Add(exportAttribute);
            return exportAttribute;
        }

        /// <summary>
        /// Inserts an export column for the attribute at the given order (orders start at 1; the
        /// columns at or after it move down one place) and returns it. An attribute already in the
        /// list is returned as it is.
        /// </summary>
        public static ExportAttribute AddNewExportAttribute(OrderedCollection<ExportAttribute> attributes, IAttribute attribute, int order)
        {
            if (attributes == null)
            {
                throw PelneRex.Shared.Exceptions.PelneRexException.ArgumentNullException(nameof(attributes));
            }
            if (attribute == null)
            {
                throw PelneRex.Shared.Exceptions.PelneRexException.ArgumentNullException(nameof(attribute));
            }

            var existing = FindExportAttribute(attributes, attribute);
            if (existing != null)
            {
                return existing;
            }

            var exportAttribute = CreateExportAttribute(attribute);
            attributes.InsertUsingOrder(Math.Max(1, order), exportAttribute);
            return exportAttribute;
        }

        /// <summary>
        /// Appends a column for each attribute that the list does not hold yet, in the given order.
        /// Null entries are skipped.
        /// </summary>
        public static void AddNewExportAttributes(OrderedCollection<ExportAttribute> attributes, IEnumerable<IAttribute> newAttributes)
        {
            if (newAttributes == null)
            {
                return;
            }
            foreach (var attribute in newAttributes)
            {
                if (attribute != null)
                {
                    AddNewExportAttribute(attributes, attribute, false);
                }
            }
        }

        private static ExportAttribute FindExportAttribute(IEnumerable<ExportAttribute> attributes, IAttribute attribute)
        {
            return attributes.FirstOrDefault(a => a?.Attribute != null
                && (ReferenceEquals(a.Attribute, attribute) || a.Attribute.ID == attribute.ID));
        }

        private static ExportAttribute CreateExportAttribute(IAttribute attribute)
        {
            // A new column is named after the attribute, is exported under the attribute's column
            // name and takes the attribute's own length for fixed-width output, padded with spaces
            // and aligned left.
            return new ExportAttribute
            {
                Attribute = attribute,
                Name = attribute.Name,
                ExportedAttributeName = attribute.DatabaseColumnName,
                Length = attribute.Length,
                Padding = ' ',
                TextAllignment = TextAllignment.Left
            };
        }

        #endregion

        #region Columns

        /// <summary>
        /// True when any exported attribute holds personal data (viewing it needs the PII permission).
        /// </summary>
        public bool ContainsPIIFields => _attributes?.Any(a => a.Attribute?.IsPIIField ?? false) == true;

        [SerializorProperty("attrs", PropogateSaveStatus = true)]
        public OrderedCollection<ExportAttribute> Attributes
        {
            get { return _attributes; }
            set
            {
                if (ReferenceEquals(_attributes, value))
                {
                    return;
                }
                if (_attributes != null)
                {
                    _attributes.CollectionChanged -= Attributes_CollectionChanged;
                    foreach (var attribute in _attributes.Where(a => a != null))
                    {
                        UnmonitorChildObjectEditStatusEvents(attribute);
                        UnmonitorChildObjectValidationStatusEvents(attribute);
                    }
                }
                // Setting null leaves the template with an empty list, so Attributes is never null.
                _attributes = value ?? new OrderedCollection<ExportAttribute>();
                _attributes.CollectionChanged += Attributes_CollectionChanged;
                foreach (var attribute in _attributes.Where(a => a != null))
                {
                    MonitorChildObjectEditStatusEvents(attribute);
                    MonitorChildObjectValidationStatusEvents(attribute);
                }
                RaisePropertyChanged("Attributes");
                ValidationStateChanged();
            }
        }

        private void Attributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (ExportAttribute attribute in e.OldItems)
                {
                    if (attribute != null)
                    {
                        UnmonitorChildObjectEditStatusEvents(attribute);
                        UnmonitorChildObjectValidationStatusEvents(attribute);
                    }
                }
            }
            if (e.NewItems != null)
            {
                foreach (ExportAttribute attribute in e.NewItems)
                {
                    if (attribute != null)
                    {
                        MonitorChildObjectEditStatusEvents(attribute);
                        MonitorChildObjectValidationStatusEvents(attribute);
                    }
                }
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Appends a column for the attribute (a repeat only when duplicates are allowed) and
        /// returns it. isVisibleOnlyFromChild marks a column that is read for a child process only.
        /// </summary>
        public ExportAttribute AddAttribute(IAttribute attribute, bool isVisibleOnlyFromChild)
        {
            var exportAttribute = AddNewExportAttribute(Attributes, attribute, AreDuplicateAttributesAllowed);
            exportAttribute.IsVisibleOnlyFromChild = isVisibleOnlyFromChild;
            return exportAttribute;
        }

        /// <summary>
        /// Appends a column for the attribute to this template's columns; see the static form.
        /// </summary>
        public ExportAttribute AddNewExportAttribute(IAttribute attribute, bool allowDuplicates)
        {
            return AddNewExportAttribute(Attributes, attribute, allowDuplicates);
        }

        /// <summary>
        /// The attributes the rows are ordered by.
        /// </summary>
        [SerializorProperty("ordBy", PropogateSaveStatus = true)]
        public OrderedCollection<OrderByAttribute> OrderByAttributes
        {
            get { return _orderByAttributes; }
            set
            {
                if (ReferenceEquals(_orderByAttributes, value))
                {
                    return;
                }
                _orderByAttributes = value ?? new OrderedCollection<OrderByAttribute>();
                RaisePropertyChanged("OrderByAttributes");
            }
        }

        /// <summary>
        /// Whether one attribute may be exported in more than one column.
        /// </summary>
        [SerializorProperty("dupA")]
        public bool AreDuplicateAttributesAllowed
        {
            get { return _areDuplicateAttributesAllowed; }
            set
            {
                if (_areDuplicateAttributesAllowed == value)
                {
                    return;
                }
                _areDuplicateAttributesAllowed = value;
                RaisePropertyChanged("AreDuplicateAttributesAllowed");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Whether the columns are headed with their exported names; otherwise with the
        /// attributes' database column names.
        /// </summary>
        [SerializorProperty("ovNm")]
        public bool OverrideAttributeNaming
        {
            get { return _overrideAttributeNaming; }
            set
            {
                if (_overrideAttributeNaming == value)
                {
                    return;
                }
                _overrideAttributeNaming = value;
                RaisePropertyChanged("OverrideAttributeNaming");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Whether spaces in the header names are written as underscores.
        /// </summary>
        [SerializorProperty("rplSp")]
        public bool ReplaceSpacesInHeader
        {
            get { return _replaceSpacesInHeader; }
            set
            {
                if (_replaceSpacesInHeader == value)
                {
                    return;
                }
                _replaceSpacesInHeader = value;
                RaisePropertyChanged("ReplaceSpacesInHeader");
            }
        }

        /// <summary>
        /// The header name of a column: its exported name when naming is overridden and one is set,
        /// else the attribute's database column name; spaces become underscores when
        /// ReplaceSpacesInHeader is set.
        /// </summary>
        public string GetColumnHeader(ExportAttribute exportAttribute)
        {
            string name = null;
            if (_overrideAttributeNaming)
            {
                name = exportAttribute.ExportedAttributeName;
            }
            if (string.IsNullOrEmpty(name))
            {
                name = exportAttribute.Attribute?.DatabaseColumnName ?? exportAttribute.Name ?? string.Empty;
            }
            return _replaceSpacesInHeader ? name.Replace(' ', '_') : name;
        }

        /// <summary>
        /// A template that holds file settings only and no columns of its own; the columns come
        /// from where it is used.
        /// </summary>
        [SerializorProperty("tmplO")]
        public bool IsExportTemplateOnly
        {
            get { return _isExportTemplateOnly; }
            set
            {
                if (_isExportTemplateOnly == value)
                {
                    return;
                }
                _isExportTemplateOnly = value;
                RaisePropertyChanged("IsExportTemplateOnly");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The parameters of every exported attribute.
        /// </summary>
        public ParameterList<IParameter> Parameters
        {
            get
            {
                var parameters = new ParameterList<IParameter>();
                foreach (var exportAttribute in Attributes.Where(a => a?.Attribute != null))
                {
                    parameters.AddRange(exportAttribute.Attribute.Parameters, true);
                }
                return parameters;
            }
        }

        #endregion

        #region Source

        /// <summary>
        /// The resolution level the rows are read at; null for a NoSQL template, or when the level
        /// is taken from where the template is used.
        /// </summary>
        [SerializorProperty("res", IsDynamic = true)]
        public ResolutionLevel Resolution
        {
            get { return _resolution; }
            set
            {
                if (ReferenceEquals(_resolution, value))
                {
                    return;
                }
                _resolution = value;
                RaisePropertyChanged("Resolution");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Whether the rows are read from a NoSQL (document) database through DocumentDefinition.
        /// </summary>
        [SerializorProperty("isDoc")]
        public bool IsDocumentDatabase
        {
            get { return _isDocumentDatabase; }
            set
            {
                if (_isDocumentDatabase == value)
                {
                    return;
                }
                _isDocumentDatabase = value;
                RaisePropertyChanged("IsDocumentDatabase");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("docDef", IsDynamic = true)]
        public DocumentDatabaseDefinition DocumentDefinition
        {
            get { return _documentDefinition; }
            set
            {
                if (ReferenceEquals(_documentDefinition, value))
                {
                    return;
                }
                _documentDefinition = value;
                RaisePropertyChanged("DocumentDefinition");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The table of the resolution level, the table the rows come from.
        /// </summary>
        public DatabaseTable SourceTable => GetDerivedResolutionLevel()?.DefaultTable;

        /// <summary>
        /// The resolution level set on the template, else the default resolution level of the
        /// first column's attribute; null when neither gives one.
        /// </summary>
        public ResolutionLevel GetDerivedResolutionLevel()
        {
            if (_resolution != null && !ReferenceEquals(_resolution, NotSetResolutionLevel))
            {
                return _resolution;
            }
            return Attributes.Where(a => a?.Attribute != null && !a.IsFiller)
                .Select(a => a.Attribute.DefaultResolution)
                .FirstOrDefault(r => r != null);
        }

        /// <summary>
        /// The database the template reads from: the document definition's for a NoSQL template,
        /// else the resolution level's, else the first attribute's that names one.
        /// </summary>
        public Guid? DatabaseID
        {
            get
            {
                if (_isDocumentDatabase && _documentDefinition != null)
                {
                    return _documentDefinition.DatabaseID;
                }
                if (_resolution?.DatabaseID != null)
                {
                    return _resolution.DatabaseID;
                }
                return Attributes.Where(a => a?.Attribute != null)
                    .Select(a => a.Attribute.DatabaseID)
                    .FirstOrDefault(id => id.HasValue);
            }
        }

        /// <summary>
        /// The database the template reads from (as DatabaseID): the document definition's for a NoSQL
        /// template, else the derived resolution level's, else the first attribute's that names one.
        /// </summary>
        public Database? SourceDatabase
        {
            get
            {
                if (_isDocumentDatabase && _documentDefinition != null)
                {
                    return _documentDefinition.SourceDatabase;
                }
                return GetDerivedResolutionLevel()?.SourceDatabase
                    ?? Attributes.Where(a => a?.Attribute != null)
                        .Select(a => a.Attribute.SourceDatabase)
                        .FirstOrDefault(d => d != null);
            }
        }

        #endregion

        #region Deduplication and sampling

        [SerializorProperty("dedup")]
        public eDeduplicationRule DeduplicationRule
        {
            get { return _deduplicationRule; }
            set
            {
                if (_deduplicationRule == value)
                {
                    return;
                }
                _deduplicationRule = value;
                RaisePropertyChanged("DeduplicationRule");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The attribute that decides which duplicate row is kept.
        /// </summary>
        [SerializorProperty("dedupA", IsDynamic = true)]
        public IAttribute DeduplicationPriorityAttribute
        {
            get { return _deduplicationPriorityAttribute; }
            set
            {
                if (ReferenceEquals(_deduplicationPriorityAttribute, value))
                {
                    return;
                }
                _deduplicationPriorityAttribute = value;
                RaisePropertyChanged("DeduplicationPriorityAttribute");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// A sampler that selects the template's columns (fillers left out) at its resolution
        /// level, with its deduplication and ordering.
        /// </summary>
        public DataSamplerSelect DataSampler
        {
            get
            {
                var resolution = GetDerivedResolutionLevel();
                var attributes = resolution != null ? new AttributeGroup(resolution) : new AttributeGroup();
                attributes.AreDuplicateAttributesAllowed = _areDuplicateAttributesAllowed;
                foreach (var exportAttribute in Attributes.Where(a => a?.Attribute != null && !a.IsFiller))
                {
                    attributes.Add(exportAttribute.Attribute);
                }

                var sampler = new DataSamplerSelect(attributes)
                {
                    DatabaseID = DatabaseID,
                    DeduplicationRule = _deduplicationRule,
                    DeduplicationPriorityAttribute = _deduplicationPriorityAttribute
                };
                foreach (var orderBy in OrderByAttributes.Where(o => o != null))
                {
                    sampler.OrderByAttributes.Add(orderBy);
                }
                return sampler;
            }
        }

        #endregion

        #region Output

        [SerializorProperty("outFmt")]
        public OutputFormat OutputFormat
        {
            get { return _outputFormat; }
            set
            {
                if (_outputFormat == value)
                {
                    return;
                }
                _outputFormat = value;
                RaisePropertyChanged("OutputFormat");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The text encoding the file is written in.
        /// </summary>
        [SerializorProperty("enc")]
        public TextEncoding Encoding
        {
            get { return _encoding; }
            set
            {
                if (_encoding == value)
                {
                    return;
                }
                _encoding = value;
                RaisePropertyChanged("Encoding");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Name of the encoding used when Encoding is CustomEncoding, for example "iso-8859-1".
        /// </summary>
        [SerializorProperty("cEnc")]
        public string CustomEncoding
        {
            get { return _customEncoding; }
            set
            {
                if (_customEncoding == value)
                {
                    return;
                }
                _customEncoding = value ?? string.Empty;
                RaisePropertyChanged("CustomEncoding");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Whether control characters (line breaks, tabs and other non-printable characters) are
        /// taken out of the values written.
        /// </summary>
        [SerializorProperty("rmNp")]
        public bool IsNonPrintableRemovalEnabled
        {
            get { return _isNonPrintableRemovalEnabled; }
            set
            {
                if (_isNonPrintableRemovalEnabled == value)
                {
                    return;
                }
                _isNonPrintableRemovalEnabled = value;
                RaisePropertyChanged("IsNonPrintableRemovalEnabled");
            }
        }

        /// <summary>
        /// Whether a custom header text (CustomHeaderTextBuilder) is written at the top of a new file.
        /// </summary>
        [SerializorProperty("cHdr")]
        public bool IsCustomHeaderRequired
        {
            get { return _isCustomHeaderRequired; }
            set
            {
                if (_isCustomHeaderRequired == value)
                {
                    return;
                }
                _isCustomHeaderRequired = value;
                RaisePropertyChanged("IsCustomHeaderRequired");
            }
        }

        /// <summary>
        /// The custom header text; its context values are the file name ("filename") and the
        /// number of rows ("rowcount"), see GetTextContext.
        /// </summary>
        [SerializorProperty("cHdrTb", PropogateSaveStatus = true)]
        public TextBuilder CustomHeaderTextBuilder
        {
            get { return _customHeaderTextBuilder; }
            set
            {
                if (ReferenceEquals(_customHeaderTextBuilder, value))
                {
                    return;
                }
                _customHeaderTextBuilder = value;
                RaisePropertyChanged("CustomHeaderTextBuilder");
            }
        }

        /// <summary>
        /// The context a custom header is written with: "filename" and "rowcount".
        /// </summary>
        public static TextContext GetTextContext(string fileName, string rowCount)
        {
            var context = new TextContext();
            context.SetParameter("filename", fileName ?? string.Empty);
            context.SetParameter("rowcount", rowCount ?? string.Empty);
            return context;
        }

        [SerializorProperty("expSt", PropogateSaveStatus = true)]
        public ExportSettings ExportSettings
        {
            get { return _exportSettings; }
            set
            {
                if (ReferenceEquals(_exportSettings, value))
                {
                    return;
                }
                if (_exportSettings != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_exportSettings);
                    UnmonitorChildObjectValidationStatusEvents(_exportSettings);
                }
                _exportSettings = value;
                if (_exportSettings != null)
                {
                    _exportSettings.Template = this;
                    MonitorChildObjectEditStatusEvents(_exportSettings);
                    MonitorChildObjectValidationStatusEvents(_exportSettings);
                }
                RaisePropertyChanged("ExportSettings");
                ValidationStateChanged();
            }
        }

        #endregion

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                var columns = Attributes.Where(a => a != null).ToList();
                if (!_isExportTemplateOnly && columns.Count == 0)
                {
                    issues.Add(ValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate());
                }

                // Every column of a delimited or JSON file is read back by its header, so two
                // columns may not share one unless the template allows repeats.
                if (!_areDuplicateAttributesAllowed && _outputFormat != OutputFormat.FixedWidth)
                {
                    var headers = columns.Where(a => !a.IsFiller).Select(GetColumnHeader).ToList();
                    if (headers.Count != headers.Distinct(StringComparer.OrdinalIgnoreCase).Count())
                    {
                        issues.Add(ValidationIssue.AllColumnNamesMustBeUnique());
                    }
                }

                if (_outputFormat == OutputFormat.FixedWidth)
                {
                    if (columns.Any(a => a.Padding == null))
                    {
                        issues.Add(ValidationIssue.AllAttributesShouldHaveAPaddingCharacterDefined());
                    }
                    // Every fixed-width column needs a width to be written in.
                    foreach (var column in columns.Where(a => a.Length == 0))
                    {
                        issues.Add(ValidationIssue.TheStringFieldLengthMustBeGreaterThanZeroIssue(GetColumnHeader(column)));
                    }
                }

                // The columns must come from the database the resolution level is in.
                var resolutionDatabaseID = _isDocumentDatabase ? _documentDefinition?.DatabaseID : _resolution?.DatabaseID;
                if (resolutionDatabaseID.HasValue
                    && columns.Any(a => a.Attribute?.DatabaseID != null && a.Attribute.DatabaseID != resolutionDatabaseID))
                {
                    issues.Add(ValidationIssue.AllAttributesMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel());
                }

                if (_encoding == TextEncoding.CustomEncoding && _customEncoding.Length > 100)
                {
                    issues.Add(ValidationIssue.TheCustomEncodingShouldBeNoMoreThan100CharactersInLength());
                }

                foreach (var column in columns)
                {
                    issues.AddRange(column.ValidationIssues);
                }
                if (_exportSettings != null)
                {
                    issues.AddRange(_exportSettings.ValidationIssues);
                }
                return issues;
            }
        }
    }
}
