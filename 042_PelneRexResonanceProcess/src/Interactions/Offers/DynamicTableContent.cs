/*
 * Models a repeating table asset whose rows come from a database query, and renders it either as
 * preview text or as a cached template. DisplayMode picks one of three renderings: DefaultTable
 * lays out the Columns list, while CustomHTML and CustomText repeat one editable body content per
 * row, optionally framed by header and footer contents. At run time GetPreviewParameters asks for
 * a single AttributeXML whose value is an XML root holding one V element per row, and
 * GetTablePreviewText parses that value back into rows. Property setters keep child contents wired
 * to edit, validation and content-change events. Most content queries, such as embedded objects,
 * images, links and validation, consult only the parts that the current mode and the
 * AddCustomHTMLHeader/Footer flags make active.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class DynamicTableContent : WebDynamicContentBase
    {
        /// <summary>
        /// Starts in DefaultTable mode with headers shown, no style overrides and one custom
        /// column. The collection and the six content objects are assigned through their setters,
        /// so the CollectionChanged handler and the child event monitoring are attached from the
        /// start. The flag and column-count fields are written directly, which raises no change
        /// notifications.
        /// </summary>
        public DynamicTableContent() : base()
        {
            this.Columns = new OrderedCollection<DynamicTableColumn>();
            this.ApplyHTMLStyleSettings = false;
            this.ShowHeaders = true;
            // Goes through the setter, which returns at once when the value already equals the
            // field, so no notification is raised in that case. No custom content is created here,
            // because the setter only creates content for CustomHTML and CustomText.
            this.DisplayMode = RepeaterDisplayMode.DefaultTable;
            this.CustomHTMLContent = new HTMLContent();
            this.CustomHTMLHeader = new HTMLContent();
            this.CustomHTMLFooter = new HTMLContent();
            this.CustomTextContent = new TextContent();
            this.CustomTextFooter = new TextContent();
            this.CustomTextHeader = new TextContent();
            this._customHTMLColumns = 1;
            this._addCustomHTMLFooter = false;
            this._addCustomHTMLHeader = false;
            this._addCustomHTMLRowStartEnd = false;
            this._customHTMLDisableTableTags = false;
        }

        /// <summary>
        /// Fixed tag that the table reports for embedding; it does not depend on the display mode
        /// or any other setting.
        /// </summary>
        public override string EmbeddedTag
        {
            get
            {
                return "TransactionTable";
            }
        }

        /// <summary>
        /// TypeName and SubTypeName identify the asset kind with fixed strings that no setting
        /// changes.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "Smart Asset";
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "Table";
            }
        }

        private RepeaterDisplayMode _displayMode;
        [SerializorProperty("dMd", Order = 10)]
        public RepeaterDisplayMode DisplayMode
        {
            get
            {
                return this._displayMode;
            }
            // Switching into CustomHTML creates whichever of the HTML body, header and footer is
            // null. Switching into CustomText creates only a missing text body, so a null text
            // header or footer stays null, and IsCustomHeaderRequired and IsCustomFooterRequired
            // then treat it as absent. Other modes create nothing. Content that belongs to an
            // inactive mode is kept, so switching back brings it back unchanged.
            set
            {
                if (this._displayMode == value)
                {
                    return;
                }
                this._displayMode = value;
                if (this._displayMode == RepeaterDisplayMode.CustomHTML)
                {
                    if (this._customContent == null)
                    {
                        this.CustomHTMLContent = new HTMLContent();
                    }
                    if (this._customHTMLHeader == null)
                    {
                        this.CustomHTMLHeader = new HTMLContent();
                    }
                    if (this._customHTMLFooter == null)
                    {
                        this.CustomHTMLFooter = new HTMLContent();
                    }
                }
                else if (this._displayMode == RepeaterDisplayMode.CustomText)
                {
                    if (this._customTextContent == null)
                    {
                        this.CustomTextContent = new TextContent();
                    }
                }
                // Validation is re-run after a mode change because ValidationIssues checks
                // different things per mode: columns and style lengths for DefaultTable, embedded
                // content for the custom modes.
                this.RaisePropertyChanged("DisplayMode");
                this.ValidationStateChanged();
            }
        }

        private OrderedCollection<DynamicTableColumn> _columns;
        [SerializorProperty("col", PropogateSaveStatus = true)]
        public OrderedCollection<DynamicTableColumn> Columns
        {
            get
            {
                return this._columns;
            }
            // Moves the CollectionChanged subscription from the old collection to the new one, so
            // edits to a replaced collection no longer reach this table. Columns already inside
            // the new collection get no ParentTable from this setter; only later Add and Remove
            // events set or clear it. Replacing the collection also signals a possible change to
            // IsRealtimeDynamicEnabled, which is computed from the attributes the columns supply.
            set
            {
                if (this._columns == value)
                {
                    return;
                }
                if (this._columns != null)
                {
                    this._columns.CollectionChanged -= this._Columns_CollectionChanged;
                }
                this._columns = value;
                if (this._columns != null)
                {
                    this._columns.CollectionChanged += this._Columns_CollectionChanged;
                }
                this.RaisePropertyChanged("Columns");
                this.RaiseRealtimeDynamicEnabledChange();
            }
        }

        /// <summary>
        /// Raises the IsRealtimeDynamicEnabled notification through the three-argument
        /// RaisePropertyChanged overload. The Columns setter calls this, and the content-change
        /// handler raises the same notification directly.
        /// </summary>
        internal void RaiseRealtimeDynamicEnabledChange()
        {
            this.RaisePropertyChanged(
                this,
                "IsRealtimeDynamicEnabled",
                false);
        }

        /// <summary>
        /// Keeps each column's ParentTable pointing at this table: added columns get it set and
        /// removed columns get it cleared. Only the Add and Remove actions are handled, so Replace,
        /// Move and Reset change no ParentTable. Every collection change, handled or not, re-runs
        /// validation and propagates the edited state.
        /// </summary>
        void _Columns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var column = (DynamicTableColumn)item;
                    column.ParentTable = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    var column = (DynamicTableColumn)item;
                    column.ParentTable = null;
                }
            }
            this.ValidationStateChanged();
            this.PropogateEditStatus();
        }

        /// <summary>
        /// Wraps an attribute in a new column and appends it. The append fires CollectionChanged,
        /// which sets the column's ParentTable. The text width is the larger of the attribute's
        /// Length and its name length: an attribute named "Amount" with Length 4 gets width 6,
        /// while Length 10 keeps width 10. A null attribute throws when its Name is read; that
        /// exception is passed to HandleException and rethrown.
        /// </summary>
        public void AddColumn(IAttribute attribute)
        {
            try
            {
                DynamicTableColumn adder = new DynamicTableColumn()
                {
                    Name = attribute.Name,
                    TextColumnLength = attribute.Length,
                    Attribute = attribute,
                };
                if (attribute.Name != null &&
                    attribute.Name.Length > attribute.Length)
                {
                    adder.TextColumnLength = attribute.Name.Length;
                }
                // Adds to the field directly; the column collection is non-null after construction
                // unless Columns has been set to null.
                this._columns.Add(adder);

            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Optional filter on the rows the table selects. At run time GetPreviewParameters copies
        /// it into the AttributeXML request only when it reports IsSQLRule, so a null or non-SQL
        /// filter puts no filter on the request.
        /// </summary>
        IDatabaseRule _tableFilter;
        [SerializorProperty("tF", IsDynamic = true)]
        public IDatabaseRule TableFilter
        {
            get
            {
                return this._tableFilter;
            }
            set
            {
                if (this._tableFilter == value)
                {
                    return;
                }
                this._tableFilter = value;
                this.RaisePropertyChanged("TableFilter");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Controls the header row in DefaultTable rendering only. GetTextTableDefinition and
        /// GetHTMLTableDefinition both skip column headers when it is false, and the custom modes
        /// never write a column header row.
        /// </summary>
        bool _showHeaders;
        [SerializorProperty("sH")]
        public bool ShowHeaders
        {
            get
            {
                return this._showHeaders;
            }
            set
            {
                if (this._showHeaders == value)
                {
                    return;
                }
                this._showHeaders = value;
                this.RaisePropertyChanged("ShowHeaders");
            }
        }

        private HTMLContent _customContent;
        /// <summary>
        /// The editable content for the custom HTML content area
        /// </summary>
        [SerializorProperty("cCnt", PropogateSaveStatus = true, Order = 9)]
        public HTMLContent CustomHTMLContent
        {
            get
            {
                return this._customContent;
            }
            // All six content setters follow the same order. They detach the edit, validation and
            // content-change handlers from the old object, store the new one, then attach to it.
            // Detaching first means a replaced content object stops raising events on this table,
            // and a null value leaves nothing attached. Unlike most other setters, these do not
            // re-run validation themselves.
            set
            {
                if (this._customContent == value)
                {
                    return;
                }
                if (this._customContent != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._customContent);
                    this.UnmonitorChildObjectValidationStatusEvents(this._customContent);
                    this._customContent.OnContentChange -= this._CustomContent_OnContentChange;
                }
                this._customContent = value;
                if (this._customContent != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._customContent);
                    this.MonitorChildObjectValidationStatusEvents(this._customContent);
                    this._customContent.OnContentChange += this._CustomContent_OnContentChange;
                }
                this.RaisePropertyChanged("CustomHTMLContent");
            }
        }

        /// <summary>
        /// Shared by all six content members. It forwards the child's change as this asset's own
        /// content change, then raises the IsRealtimeDynamicEnabled notification, since that
        /// property is computed from the preview parameters the contents supply.
        /// </summary>
        private void _CustomContent_OnContentChange(object sender, AssetContentChangeArgs e)
        {
            this.RaiseOnContentChange(sender, e);
            this.RaisePropertyChanged(
                this,
                "IsRealtimeDynamicEnabled",
                false);
        }

        /// <summary>
        /// Raw count of cells per row for the custom modes. The public getter clamps it to at least
        /// 1, but GetHeaderString, GetFooterString and GetCacheXML read this field directly. A
        /// stored 0 therefore gives colspan="0" and noCols="0", while row grouping in the preview
        /// uses 1.
        /// </summary>
        private int _customHTMLColumns;
        [SerializorProperty("cHC")]
        public int CustomHTMLNumberColumns
        {
            get
            {
                if (this._customHTMLColumns < 1)
                {
                    return 1;
                }
                return this._customHTMLColumns;
            }
            // The value is stored with no range check, so a zero or negative count is kept as
            // given and only the getter clamps it.
            set
            {
                if (this._customHTMLColumns == value)
                {
                    return;
                }
                this._customHTMLColumns = value;
                this.RaisePropertyChanged("CustomHTMLNumberColumns");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// When set, custom-mode rendering drops its table markup. GetHTMLTableDefinition writes no
        /// table in CustomHTML, row open and close become empty unless custom start and end strings
        /// are enabled, cells are not wrapped in td, and header and footer text is written bare.
        /// </summary>
        private bool _customHTMLDisableTableTags;
        [SerializorProperty("cHDT")]
        public bool CustomHTMLDisableTableTags
        {
            get
            {
                return this._customHTMLDisableTableTags;
            }
            set
            {
                if (this._customHTMLDisableTableTags == value)
                {
                    return;
                }
                this._customHTMLDisableTableTags = value;
                this.RaisePropertyChanged("CustomHTMLDisableTableTags");
            }
        }

        private HTMLContent _customHTMLHeader;
        /// <summary>
        /// Text that is displayed before the table
        /// </summary>
        [SerializorProperty("cHHdr", PropogateSaveStatus = true)]
        public HTMLContent CustomHTMLHeader
        {
            get
            {
                return this._customHTMLHeader;
            }
            set
            {
                if (this._customHTMLHeader == value)
                {
                    return;
                }
                if (this._customHTMLHeader != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._customHTMLHeader);
                    this.UnmonitorChildObjectValidationStatusEvents(this._customHTMLHeader);
                    this._customHTMLHeader.OnContentChange -= this._CustomContent_OnContentChange;
                }
                this._customHTMLHeader = value;
                if (this._customHTMLHeader != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._customHTMLHeader);
                    this.MonitorChildObjectValidationStatusEvents(this._customHTMLHeader);
                    this._customHTMLHeader.OnContentChange += this._CustomContent_OnContentChange;
                }
                this.RaisePropertyChanged("CustomHTMLHeader");
            }
        }

        private HTMLContent _customHTMLFooter;
        /// <summary>
        /// Text that is displayed after the table
        /// </summary>
        [SerializorProperty("cHFtr", PropogateSaveStatus = true)]
        public HTMLContent CustomHTMLFooter
        {
            get
            {
                return this._customHTMLFooter;
            }
            set
            {
                if (this._customHTMLFooter == value)
                {
                    return;
                }
                if (this._customHTMLFooter != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._customHTMLFooter);
                    this.UnmonitorChildObjectValidationStatusEvents(this._customHTMLFooter);
                    this._customHTMLFooter.OnContentChange -= this._CustomContent_OnContentChange;
                }
                this._customHTMLFooter = value;
                if (this._customHTMLFooter != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._customHTMLFooter);
                    this.MonitorChildObjectValidationStatusEvents(this._customHTMLFooter);
                    this._customHTMLFooter.OnContentChange += this._CustomContent_OnContentChange;
                }
                this.RaisePropertyChanged("CustomHTMLFooter");
            }
        }

        /// <summary>
        /// Gates the HTML header in CustomHTML mode. When it is false the header content is not
        /// rendered and is not searched for embedded objects, images, links or preview parameters,
        /// even if the content object exists. The CustomText header has no such flag.
        /// </summary>
        private bool _addCustomHTMLHeader;
        [SerializorProperty("aCHH")]
        public bool AddCustomHTMLHeader
        {
            get
            {
                return this._addCustomHTMLHeader;
            }
            set
            {
                if (this._addCustomHTMLHeader == value)
                {
                    return;
                }
                this._addCustomHTMLHeader = value;
                this.RaisePropertyChanged("AddCustomHTMLHeader");
            }
        }

        /// <summary>
        /// The footer counterpart of AddCustomHTMLHeader, applied by the same checks: the HTML
        /// footer takes part only when this is true and the content object exists.
        /// </summary>
        private bool _addCustomHTMLFooter;
        [SerializorProperty("aCHF")]
        public bool AddCustomHTMLFooter
        {
            get
            {
                return this._addCustomHTMLFooter;
            }
            set
            {
                if (this._addCustomHTMLFooter == value)
                {
                    return;
                }
                this._addCustomHTMLFooter = value;
                this.RaisePropertyChanged("AddCustomHTMLFooter");
            }
        }

        /// <summary>
        /// True when the active mode has a header to render. CustomHTML needs the Add flag and a
        /// non-null HTML header; CustomText needs only a non-null text header; DefaultTable always
        /// gives false. Preview parameters, dynamic instances, search instances, metadata,
        /// HasDynamicContent and links all use this test to decide whether to include the header.
        /// </summary>
        public bool IsCustomHeaderRequired
        {
            get
            {
                if (this._displayMode == RepeaterDisplayMode.CustomHTML &&
                    this._addCustomHTMLHeader &&
                    this._customHTMLHeader != null)
                {
                    return true;
                }
                else if (this._displayMode == RepeaterDisplayMode.CustomText &&
                    this._customTextHeader != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Applies the IsCustomHeaderRequired rules to the footer: CustomHTML needs
        /// AddCustomHTMLFooter and a content object, CustomText needs only the content object, and
        /// DefaultTable never qualifies.
        /// </summary>
        public bool IsCustomFooterRequired
        {
            get
            {
                if (this._displayMode == RepeaterDisplayMode.CustomHTML &&
                    this._addCustomHTMLFooter &&
                    this._customHTMLFooter != null)
                {
                    return true;
                }
                else if (this._displayMode == RepeaterDisplayMode.CustomText &&
                    this._customTextFooter != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// When true, GetCustomRowOpeningString and GetCustomRowClosingString return
        /// CustomHTMLRowStart and CustomHTMLRowEnd as they are. These strings take precedence over
        /// both CustomHTMLDisableTableTags and the data-row style. A null string then adds nothing
        /// when appended to a StringBuilder.
        /// </summary>
        private bool _addCustomHTMLRowStartEnd;
        [SerializorProperty("aCHRSE")]
        public bool AddCustomHTMLRowStartEnd
        {
            get
            {
                return this._addCustomHTMLRowStartEnd;
            }
            set
            {
                if (this._addCustomHTMLRowStartEnd == value)
                {
                    return;
                }
                this._addCustomHTMLRowStartEnd = value;
                this.RaisePropertyChanged("AddCustomHTMLRowStartEnd");
            }
        }

        /// <summary>
        /// Raw markup placed before each custom row when AddCustomHTMLRowStartEnd is set;
        /// CustomHTMLRowEnd below is its closing counterpart.
        /// </summary>
        private string _customHTMLRowStart;
        [SerializorProperty("cHRS")]
        public string CustomHTMLRowStart
        {
            get
            {
                return this._customHTMLRowStart;
            }
            set
            {
                if (this._customHTMLRowStart == value)
                {
                    return;
                }
                this._customHTMLRowStart = value;
                this.RaisePropertyChanged("CustomHTMLRowStart");
            }
        }

        private string _customHTMLRowEnd;
        [SerializorProperty("cHRE")]
        public string CustomHTMLRowEnd
        {
            get
            {
                return this._customHTMLRowEnd;
            }
            set
            {
                if (this._customHTMLRowEnd == value)
                {
                    return;
                }
                this._customHTMLRowEnd = value;
                this.RaisePropertyChanged("CustomHTMLRowEnd");
            }
        }

        private TextContent _customTextHeader;
        /// <summary>
        /// Text that is displayed before the table
        /// </summary>
        [SerializorProperty("cTHr", PropogateSaveStatus = true)]
        public TextContent CustomTextHeader
        {
            get
            {
                return this._customTextHeader;
            }
            set
            {
                if (this._customTextHeader == value)
                {
                    return;
                }
                if (this._customTextHeader != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._customTextHeader);
                    this.UnmonitorChildObjectValidationStatusEvents(this._customTextHeader);
                    this._customTextHeader.OnContentChange -= this._CustomContent_OnContentChange;
                }
                this._customTextHeader = value;
                if (this._customTextHeader != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._customTextHeader);
                    this.MonitorChildObjectValidationStatusEvents(this._customTextHeader);
                    this._customTextHeader.OnContentChange += this._CustomContent_OnContentChange;
                }
                this.RaisePropertyChanged("CustomTextHeader");
            }
        }

        private TextContent _customTextFooter;
        /// <summary>
        /// Text that is displayed after the table
        /// </summary>
        [SerializorProperty("cTfr", PropogateSaveStatus = true)]
        public TextContent CustomTextFooter
        {
            get
            {
                return this._customTextFooter;
            }
            set
            {
                if (this._customTextFooter == value)
                {
                    return;
                }
                if (this._customTextFooter != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._customTextFooter);
                    this.UnmonitorChildObjectValidationStatusEvents(this._customTextFooter);
                    this._customTextFooter.OnContentChange -= this._CustomContent_OnContentChange;
                }
                this._customTextFooter = value;
                if (this._customTextFooter != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._customTextFooter);
                    this.MonitorChildObjectValidationStatusEvents(this._customTextFooter);
                    this._customTextFooter.OnContentChange += this._CustomContent_OnContentChange;
                }
                this.RaisePropertyChanged("CustomTextFooter");
            }
        }

        private TextContent _customTextContent;
        /// <summary>
        /// The editable content for the custom text content area
        /// </summary>
        [SerializorProperty("cTCn", Order = 8, PropogateSaveStatus = true)]
        public TextContent CustomTextContent
        {
            get
            {
                return this._customTextContent;
            }
            set
            {
                if (this._customTextContent == value)
                {
                    return;
                }
                if (this._customTextContent != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._customTextContent);
                    this.UnmonitorChildObjectValidationStatusEvents(this._customTextContent);
                    this._customTextContent.OnContentChange -= this._CustomContent_OnContentChange;
                }
                this._customTextContent = value;
                if (this._customTextContent != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._customTextContent);
                    this.MonitorChildObjectValidationStatusEvents(this._customTextContent);
                    this._customTextContent.OnContentChange += this._CustomContent_OnContentChange;
                }
                this.RaisePropertyChanged("CustomTextContent");
            }
        }

        /// <summary>
        /// Master switch for the four CSS overrides: table, header row, data row and per column.
        /// Each style is emitted only when this is true and its string is non-empty. Validation
        /// checks the 1000-character limits only while this is true and the mode is DefaultTable.
        /// </summary>
        private bool _applyHTMLStyleSettings;
        [SerializorProperty("aSS")]
        public bool ApplyHTMLStyleSettings
        {
            get
            {
                return this._applyHTMLStyleSettings;
            }
            set
            {
                if (this._applyHTMLStyleSettings == value)
                {
                    return;
                }
                this._applyHTMLStyleSettings = value;
                this.RaisePropertyChanged("ApplyHTMLStyleSettings");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Inserted verbatim inside a style attribute on the opening table element; the header-row
        /// and data-row styles below are used the same way on their tr elements.
        /// </summary>
        string _htmlTableStyle;
        [SerializorProperty("htCSS")]
        public string HTML_TableStyle
        {
            get
            {
                return this._htmlTableStyle;
            }
            set
            {
                if (this._htmlTableStyle == value)
                {
                    return;
                }
                this._htmlTableStyle = value;
                this.RaisePropertyChanged("HTML_TableStyle");
                this.ValidationStateChanged();
            }
        }

        string _htmlHeaderRowStyle;
        [SerializorProperty("htHRS")]
        public string HTML_HeaderRowStyle
        {
            get
            {
                return this._htmlHeaderRowStyle;
            }
            set
            {
                if (this._htmlHeaderRowStyle == value)
                {
                    return;
                }
                this._htmlHeaderRowStyle = value;
                this.RaisePropertyChanged("HTML_HeaderRowStyle");
            }
        }

        string _htmlDataRowStyle;
        [SerializorProperty("htDRS")]
        public string HTML_DataRowStyle
        {
            get
            {
                return this._htmlDataRowStyle;
            }
            set
            {
                if (this._htmlDataRowStyle == value)
                {
                    return;
                }
                this._htmlDataRowStyle = value;
                this.RaisePropertyChanged("HTML_DataRowStyle");
            }
        }

        /// <summary>
        /// The table takes part only in outbound non-realtime use: non-realtime is activated and
        /// enabled, and realtime is disabled. Qualification rules, advanced options and stickiness
        /// are all reported as unsupported.
        /// </summary>
        public override bool IsOutboundNonRealtimeActivated => true;

        public override bool IsOutboundRealtimeEnabled
        {
            get
            {
                return false;
            }
        }

        public override bool IsOutboundNonRealtimeEnabled
        {
            get
            {
                return true;
            }
        }

        public override bool IsQualificationRulesSupported
        {
            get
            {
                return false;
            }
        }

        public override bool IsAdvancedOptionsSupported
        {
            get
            {
                return false;
            }
        }

        public override bool IsStickinessSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Builds preview text for the table: HTML when isHTML is set and the mode is not
        /// CustomText, plain text otherwise. Rows come from the XML value of the matching
        /// AttributeXML preview value when there is one; otherwise three placeholder rows are used.
        /// Any exception is passed to HandleException and rethrown.
        /// </summary>
        public string GetTablePreviewText(TextPreviewParameters args, bool isHTML)
        {
            try
            {
                List<DynamicContentInstanceAttribute> previewValues = args.PreviewValues;
                List<EmbeddedImageURL> embeddedImages = args.EmbeddedImages;
                string dateFormat = args.DateFormat;
                // Finds the run-time row data. This is the first preview value that is an
                // AttributeXML carrying this asset's own ID and at least one value, which is the
                // parameter GetPreviewParameters requests when isRunTime is true.
                var selection = previewValues.FirstOrDefault(a =>
                    a.Attribute is AttributeXML &&
                    a.Attribute.ID == this.ID &&
                    a.AvailableValues != null &&
                    a.AvailableValues.Any());
                List<Dictionary<string, string>> previewRows = new List<Dictionary<string, string>>();
                bool isRealRows = true;
                if (selection != null)
                {
                    try
                    {
                        // Only the first available value is read. Its string form must be XML
                        // whose root holds one V element per row, with each field stored as an
                        // attribute. For <R><V Name=" Ann " Total="3.5"/></R>, the single row
                        // becomes Name "Ann" and Total "3.5": keys are attribute local names and
                        // values are trimmed.
                        var firstValue = selection.AvailableValues.FirstOrDefault();
                        if (firstValue.Value != null)
                        {
                            // Malformed XML makes XElement.Parse throw. The inner catch reports
                            // the error and rethrows, so the whole preview fails instead of
                            // falling back to placeholder rows.
                            var root = XElement.Parse(firstValue.Value.ToString());
                            foreach (var row in root.Elements("V"))
                            {
                                Dictionary<string, string> currentRow = new Dictionary<string, string>();
                                foreach (XAttribute attr in row.Attributes())
                                {
                                    if (attr.Value != null)
                                    {
                                        currentRow[attr.Name.LocalName] = attr.Value.Trim();
                                    }
                                    else
                                    {
                                        currentRow[attr.Name.LocalName] = attr.Value;
                                    }
                                }
                                previewRows.Add(currentRow);
                            }
                        }
                    }
                    catch (Exception ex) 
                    { 
                        ex.HandleException("Business Error");
                        throw;
                    }
                }
                // When no rows were parsed (no selection, a null value, or XML without V
                // elements), three empty rows stand in and isRealRows is cleared. The custom modes
                // then lay out each placeholder as a full row of repeated cells, and DefaultTable
                // fills each cell with a sample value chosen by data type.
                if (previewRows.Any() == false)
                {
                    isRealRows = false;
                    previewRows.Add(new Dictionary<string, string>());
                    previewRows.Add(new Dictionary<string, string>());
                    previewRows.Add(new Dictionary<string, string>());
                }
                StringBuilder builder = new StringBuilder(128);
                // The HTML layout covers DefaultTable and CustomHTML, and its order is fixed.
                // First come the table opening and column headers, then the custom header markup
                // when a header is required, then the rows, and last the footer string, which
                // closes the table.
                if (isHTML && this._displayMode != RepeaterDisplayMode.CustomText)
                {
                    this.GetHTMLTableDefinition(builder);

                    if (IsCustomHeaderRequired)
                    {
                        var header = this.GetCurrentCustomHeader().GetTextPreview(args);
                        builder.AppendLine(this.GetHeaderString(header));
                    }

                    if (this._displayMode == RepeaterDisplayMode.DefaultTable)
                    {
                        // A DefaultTable without columns returns an empty string at once,
                        // discarding the table opening already written to the builder.
                        if (this._columns.Count == 0)
                        {
                            return string.Empty;
                        }
                        // The row template is built once and applied to every row. Literal entries
                        // with no Attribute, such as the tr tags, are copied as they are;
                        // attribute entries are formatted with the cell value as {0}.
                        var columnFormat = this.GetHTMLTableContentFormatStrings();
                        foreach (var row in previewRows)
                        {
                            StringBuilder rowBuilder = new StringBuilder(128);

                            foreach (var attr in columnFormat)
                            {
                                if (attr.Attribute == null)
                                {
                                    rowBuilder.AppendLine(attr.Text);
                                    continue;
                                }

                                string value = string.Empty;
                                // A preview value for the same attribute ID takes precedence over
                                // the row data. When one exists, its first available value is
                                // shown, or an empty cell if it has none, and the parsed row is
                                // not consulted for that column.
                                var pv = previewValues.Where(pv => pv.Attribute.ID == attr.Attribute.ID).FirstOrDefault();
                                if (pv == null)
                                {
                                    // Otherwise the row is looked up by the attribute's
                                    // DatabaseColumnName. Decimal text that parses is reformatted
                                    // with "#.00": "3.5" becomes "3.50" and "0.5" becomes ".50",
                                    // because # drops a leading zero. Text that does not parse is
                                    // shown unchanged. DateTime text that parses is re-rendered
                                    // with the caller's date format.
                                    if (row.ContainsKey(attr.Attribute.DatabaseColumnName))
                                    {
                                        value = row[attr.Attribute.DatabaseColumnName];
                                        if (attr.Attribute.DataType == ColumnDataType.Decimal)
                                        {
                                            double dvalue;
                                            if (double.TryParse(value, out dvalue))
                                            {
                                                value = dvalue.ToString("#.00");
                                            }
                                        }
                                        else if ((attr.Attribute.DataType == ColumnDataType.DateTime ||
                                            attr.Attribute.DataType == ColumnDataType.DateTime) &&
                                            DateTime.TryParse(value, out DateTime dtvalue))
                                        {
                                            value = dtvalue.ToString(dateFormat);
                                        }
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.Decimal ||
                                        attr.Attribute.DataType == ColumnDataType.Decimal)
                                    {
                                        // A row without the column, as every placeholder row is,
                                        // falls back to a sample value by data type. Decimal gets
                                        // "0" here, String gets "Abc", DateTime gets the current
                                        // time in the date format, and any other type gets an
                                        // empty string.
                                        value = "0";
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.Decimal)
                                    {
                                        value = "0.0000";
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.Decimal)
                                    {
                                        value = "0.00";
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.String)
                                    {
                                        value = "Abc";
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.DateTime ||
                                        attr.Attribute.DataType == ColumnDataType.DateTime)
                                    {
                                        value = DateTime.Now.ToString(dateFormat);
                                    }
                                    else
                                    {
                                        value = "";
                                    }
                                }
                                else if (pv.AvailableValues.Count > 0)
                                {
                                    value = pv.AvailableValues.First().GetDisplayValue(dateFormat);
                                }

                                // String.Format puts the value into the cell markup, and
                                // AppendLine puts every cell and row tag on its own line.
                                rowBuilder.AppendLine(
                                    String.Format(
                                        attr.Text,
                                        value));
                            }

                            builder.Append(rowBuilder.ToString());
                        }
                    }
                    else
                    {
                        // The custom modes render the body content once per row and pack
                        // CustomHTMLNumberColumns cells into each table row. rowBuilder is opened
                        // on demand with the row-opening string and flushed when it is full. With
                        // 5 real rows and 2 columns, the output has rows of 2, 2 and 1 cells; the
                        // last row closes early because it holds the final data row.
                        int rowCount = 0;
                        StringBuilder rowBuilder = null;
                        foreach (var row in previewRows)
                        {
                            string rowText = string.Empty;

                            // Each row gets preview parameters rebuilt from that row's data, so
                            // attributes embedded in the body show that row's values. The region
                            // language settings are copied onto the new parameters explicitly. A
                            // null body leaves the cell text empty.
                            var currentContent = this.GetCurrentContent();
                            if (currentContent != null)
                            {
                                TextPreviewParameters rowPreviewParams = new TextPreviewParameters(
                                    this.GetPreviewParametersForCustomContent(currentContent, previewValues, row),
                                    args.EmbeddedImages,
                                    args.DateFormat);
                                rowPreviewParams.ApplyRegionLanguageCode = args.ApplyRegionLanguageCode;
                                rowPreviewParams.RegionLanguageCode = args.RegionLanguageCode;
                                rowText = currentContent.GetTextPreview(rowPreviewParams);
                            }

                            if (rowBuilder == null)
                            {
                                rowBuilder = new StringBuilder(128);
                                rowBuilder.Append(this.GetCustomRowOpeningString());
                            }

                            if (isRealRows)
                            {
                                rowCount++;
                                rowBuilder.Append(this.GetCustomRowString(rowText));

                                // row == previewRows.Last() compares dictionary references, so the
                                // final row always flushes whatever partial row remains.
                                if (rowCount >= this.CustomHTMLNumberColumns ||
                                    row == previewRows.Last())
                                {
                                    rowBuilder.Append(this.GetCustomRowClosingString());
                                    builder.Append(rowBuilder.ToString());
                                    rowBuilder = null;
                                    rowCount = 0;
                                }
                            }
                            else
                            {
                                // A placeholder row fills a whole table row: the same text is
                                // repeated CustomHTMLNumberColumns times, then the row is closed.
                                // Three placeholder rows with 2 columns therefore show a 3 by 2
                                // grid.
                                for (int i = 0; i < this.CustomHTMLNumberColumns; i++)
                                {
                                    rowBuilder.Append(this.GetCustomRowString(rowText));
                                }
                                rowBuilder.Append(this.GetCustomRowClosingString());
                                builder.Append(rowBuilder.ToString());
                                rowBuilder = null;
                            }
                        }
                    }

                    // The HTML footer text is read only when AddCustomHTMLFooter is set.
                    // GetFooterString runs in every case because it also closes the table; in
                    // DefaultTable it adds only the closing table tag.
                    string footer = string.Empty;
                    if (this._addCustomHTMLFooter &&
                        this._customHTMLFooter != null)
                    {
                        footer = this._customHTMLFooter.GetTextPreview(args);
                    }
                    builder.AppendLine(this.GetFooterString(footer));
                }
                else
                {
                    // The plain-text layout serves CustomText, and also DefaultTable and
                    // CustomHTML when isHTML is false. In CustomHTML this branch uses the HTML
                    // body from GetCurrentContent but reads the text header and footer fields.
                    if (this._displayMode == RepeaterDisplayMode.DefaultTable)
                    {
                        if (this._columns.Count == 0)
                        {
                            return string.Empty;
                        }
                        // The column headers and their dashed underline come first, followed by
                        // one tab-separated line per row.
                        this.GetTextTableDefinition(builder);
                        foreach (var row in previewRows)
                        {
                            StringBuilder rowBuilder = new StringBuilder(128);

                            // Unlike the HTML row template, this loop writes every column,
                            // including columns without an attribute, which get an empty padded
                            // cell.
                            foreach (var attr in this._columns)
                            {
                                string value = string.Empty;
                                var pv = previewValues.Where(pv => 
                                    attr.Attribute != null && 
                                    pv.Attribute != null && 
                                    pv.Attribute.ID == attr.Attribute.ID).FirstOrDefault();
                                if (pv == null)
                                {
                                    if (attr.Attribute == null)
                                    {
                                        value = "";
                                    }
                                    else if (row.ContainsKey(attr.Attribute.DatabaseColumnName))
                                    {
                                        value = row[attr.Attribute.DatabaseColumnName];
                                        if (attr.Attribute.DataType == ColumnDataType.Decimal)
                                        {
                                            double dvalue;
                                            if (double.TryParse(value, out dvalue))
                                            {
                                                value = dvalue.ToString("#.00");
                                            }
                                        }
                                        else if ((attr.Attribute.DataType == ColumnDataType.DateTime ||
                                            attr.Attribute.DataType == ColumnDataType.DateTime) && 
                                            DateTime.TryParse(value, out DateTime dtvalue))
                                        {
                                            value = dtvalue.ToString(dateFormat);
                                        }
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.Decimal ||
                                        attr.Attribute.DataType == ColumnDataType.Decimal)
                                    {
                                        value = "0";
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.Decimal)
                                    {
                                        value = "0.0000";
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.Decimal)
                                    {
                                        value = "0.00";
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.String)
                                    {
                                        value = "Abc";
                                    }
                                    else if (attr.Attribute.DataType == ColumnDataType.DateTime ||
                                        attr.Attribute.DataType == ColumnDataType.DateTime)
                                    {
                                        value = DateTime.Now.ToString(dateFormat);
                                    }
                                    else
                                    {
                                        value = "";
                                    }

                                    // A sample value wider than the column is replaced by X
                                    // characters filling the width; "Abc" in a width-2 column
                                    // shows "XX".
                                    if (value.Length > attr.TextColumnLength)
                                    {
                                        value = "X".PadRight(attr.TextColumnLength, 'X');
                                    }
                                }
                                else if (pv.AvailableValues.Count > 0)
                                {
                                    value = pv.AvailableValues.First().GetDisplayValue(dateFormat);
                                }

                                // Values are then fitted to the column width. An over-long Decimal
                                // value becomes all Xs rather than being cut, other over-long
                                // values are truncated, and shorter values are padded: strings on
                                // the right, everything else on the left. A width-6 Decimal "3.50"
                                // becomes "  3.50", and a width-6 String "Ann" becomes "Ann   ".
                                if (value.Length > attr.TextColumnLength &&
                                    attr.Attribute != null &&
                                    (attr.Attribute.DataType == ColumnDataType.Decimal ||
                                     attr.Attribute.DataType == ColumnDataType.Decimal ||
                                     attr.Attribute.DataType == ColumnDataType.Decimal ||
                                     attr.Attribute.DataType == ColumnDataType.Decimal))
                                {
                                    value = "X".PadRight(attr.TextColumnLength, 'X');
                                }
                                else if (value.Length > attr.TextColumnLength)
                                {
                                    value = value.Substring(0, attr.TextColumnLength);
                                }
                                else
                                {
                                    if (attr.Attribute != null &&
                                        attr.Attribute.DataType == ColumnDataType.String)
                                    {
                                        value = value.PadRight(attr.TextColumnLength);
                                    }
                                    else
                                    {
                                        value = value.PadLeft(attr.TextColumnLength);
                                    }
                                }

                                rowBuilder.Append(value);
                                // Cells are separated by tabs, with none after the last column;
                                // the check compares the column with the collection's last element
                                // by reference.
                                if (attr != this._columns.Last())
                                {
                                    rowBuilder.Append("\t");
                                }
                            }

                            builder.AppendLine(rowBuilder.ToString());
                        }
                    }
                    else
                    {
                        // In the plain-text custom layout, the text header and footer are written
                        // around the rows only when their preview text is non-empty, each on its
                        // own line. Each row becomes one line, and no cell grouping applies.
                        if (this._customTextHeader != null)
                        {
                            string header = this._customTextHeader.GetTextPreview(args);
                            if (!string.IsNullOrEmpty(header))
                            {
                                builder.AppendLine(header);
                            }
                        }

                        foreach (var row in previewRows)
                        {
                            StringBuilder rowBuilder = new StringBuilder(128);

                            string rowText = string.Empty;
                            var currentContent = this.GetCurrentContent();
                            if (currentContent != null)
                            {
                                TextPreviewParameters rowPreviewParams = new TextPreviewParameters(
                                    this.GetPreviewParametersForCustomContent(currentContent, previewValues, row),
                                    args.EmbeddedImages,
                                    args.DateFormat);
                                rowPreviewParams.ApplyRegionLanguageCode = args.ApplyRegionLanguageCode;
                                rowPreviewParams.RegionLanguageCode = args.RegionLanguageCode;
                                rowText = currentContent.GetTextPreview(rowPreviewParams);
                            }
                            rowBuilder.Append(rowText);

                            builder.AppendLine(rowBuilder.ToString());
                        }

                        if (this._customTextFooter != null)
                        {
                            string footer = this._customTextFooter.GetTextPreview(args);
                            if (!string.IsNullOrEmpty(footer))
                            {
                                builder.AppendLine(footer);
                            }
                        }
                    }
                }

                return builder.ToString();
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the preview values that one row of custom content needs. For each parameter the
        /// content declares with an attribute, a caller preview value with the same attribute ID is
        /// used as it is. Otherwise the row dictionary is looked up by DatabaseColumnName and its
        /// string is wrapped in a new constant. A parameter matched by neither is left out. On any
        /// exception the unfiltered caller list is returned instead, after HandleException.
        /// </summary>
        List<DynamicContentInstanceAttribute> GetPreviewParametersForCustomContent(
            ITextContent currentContent,
            List<DynamicContentInstanceAttribute> previewValues,
            Dictionary<string, string> previewRow)
        {
            try
            {
                var contentParams = currentContent.GetPreviewParameters();
                List<DynamicContentInstanceAttribute> results = new List<DynamicContentInstanceAttribute>();
                foreach (var pp in contentParams)
                {
                    if (pp.Attribute != null)
                    {
                        var pvMatch = previewValues
                            .Where(pv => pv.Attribute != null && pv.Attribute.ID == pp.Attribute.ID).FirstOrDefault();
                        if (pvMatch != null)
                        {
                            results.Add(pvMatch);
                        }
                        else if (previewRow.ContainsKey(pp.Attribute.DatabaseColumnName))
                        {
                            DynamicContentInstanceAttribute newPV = new DynamicContentInstanceAttribute(
                                pp.Attribute,
                                "Attribute");
                            // Row values are strings. For a Decimal attribute, "12.5" becomes the
                            // double 12.5, while text that does not parse, such as a "{{Total}}"
                            // placeholder from GetCacheXML, stays a string. DateTime attributes
                            // follow the same rule with DateTime.TryParse.
                            object run = previewRow[pp.Attribute.DatabaseColumnName];
                            if (pp.Attribute.DataType == ColumnDataType.Decimal ||
                                pp.Attribute.DataType == ColumnDataType.Decimal)
                            {
                                double dvalue;
                                if (double.TryParse((string)run, out dvalue))
                                {
                                    run = dvalue;
                                }
                            }
                            else if (pp.Attribute.DataType == ColumnDataType.DateTime ||
                                pp.Attribute.DataType == ColumnDataType.DateTime)
                            {
                                DateTime dtvalue;
                                if (DateTime.TryParse((string)run, out dtvalue))
                                {
                                    run = dtvalue;
                                }
                            }
                            newPV.AvailableValues.Add(new AttributeConstant(run, pp.Attribute.DataType));
                            results.Add(newPV);
                        }
                    }
                }

                return results;
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                return previewValues;
            }
        }

        /// <summary>
        /// Writes the plain-text header and its dashed underline, only in DefaultTable with
        /// ShowHeaders. Each name is padded or cut to TextColumnLength: "Amount" in width 8 gives
        /// "Amount  " over "--------", and in width 4 gives "Amou" over "----".
        /// </summary>
        public void GetTextTableDefinition(StringBuilder textBuilder)
        {
            if (this._displayMode != RepeaterDisplayMode.DefaultTable)
            {
                return;
            }

            if (this._showHeaders)
            {
                StringBuilder columns = new StringBuilder(128);
                StringBuilder columnLines = new StringBuilder(128);
                foreach (var col in this._columns)
                {
                    string name = col.Name;
                    if (name.Length < col.TextColumnLength)
                    {
                        name = name.PadRight(col.TextColumnLength);
                    }
                    else
                    {
                        name = name.Substring(0, col.TextColumnLength);
                    }

                    columns.Append(name);
                    // A zero-width column still gets a single dash, so the underline keeps one
                    // mark per column.
                    if (name.Length > 0)
                    {
                        columnLines.Append("-".PadRight(name.Length, '-'));
                    }
                    else
                    {
                        columnLines.Append("-");
                    }
                    if (col != this._columns.Last())
                    {
                        columns.Append("\t");
                        columnLines.Append("\t");
                    }
                }

                textBuilder.AppendLine(columns.ToString());
                textBuilder.AppendLine(columnLines.ToString());
            }
        }

        /// <summary>
        /// Opens the HTML table and, in DefaultTable with ShowHeaders, writes a th header row
        /// naming every column. Nothing is written for CustomText, or for CustomHTML with table
        /// tags disabled; GetFooterString likewise leaves out the closing tag for CustomHTML with
        /// tags disabled.
        /// </summary>
        public void GetHTMLTableDefinition(StringBuilder textBuilder)
        {
            if (this._displayMode == RepeaterDisplayMode.CustomText ||
                (this._displayMode == RepeaterDisplayMode.CustomHTML && this._customHTMLDisableTableTags))
            {
                return;
            }

            if (this._applyHTMLStyleSettings &&
                !string.IsNullOrEmpty(this._htmlTableStyle))
            {
                // A styled table tag is appended without a line break, while the plain one gets
                // one; the header-row tag below follows the same pattern.
                textBuilder.Append($"<table style=\"{this._htmlTableStyle}\">");
            }
            else
            {
                textBuilder.AppendLine(@"<table>");
            }

            if (this._displayMode == RepeaterDisplayMode.DefaultTable && 
                this._showHeaders)
            {
                if (this._applyHTMLStyleSettings &&
                    !string.IsNullOrEmpty(this._htmlHeaderRowStyle))
                {
                    textBuilder.Append($"<tr style=\"{this._htmlHeaderRowStyle}\">");
                }
                else
                {
                    textBuilder.AppendLine(@"<tr>");
                }
                foreach (var col in this._columns)
                {
                    if (this._applyHTMLStyleSettings &&
                        !string.IsNullOrEmpty(col.HTML_ColumnStyle))
                    {
                        textBuilder.AppendLine($"<th style=\"{col.HTML_ColumnStyle}\">{col.Name}</th>");
                    }
                    else
                    {
                        textBuilder.AppendLine($"<th>{col.Name}</th>");
                    }
                }
                textBuilder.AppendLine("</tr>");
            }
        }

        /// <summary>
        /// One entry of an HTML row template. Text is either literal markup, when Attribute is
        /// null, or a format string whose {0} receives the value of Attribute.
        /// </summary>
        public struct TableRowFormatString
        {
            public string Text;
            public IAttribute Attribute;
        }

        /// <summary>
        /// Produces the DefaultTable row template. It holds an opening tr, styled when the
        /// overrides apply, then one td entry for each column that has an attribute, then a closing
        /// tr. Columns without an attribute get no entry.
        /// </summary>
        public List<TableRowFormatString> GetHTMLTableContentFormatStrings()
        {
            List<TableRowFormatString> result = new List<TableRowFormatString>();

            if (this._applyHTMLStyleSettings &&
                !string.IsNullOrEmpty(this._htmlDataRowStyle))
            {
                result.Add(new TableRowFormatString { Text = $"<tr style=\"{this._htmlDataRowStyle}\">" });
            }
            else
            {
                result.Add(new TableRowFormatString { Text = @"<tr>" });
            }

            foreach (var col in this._columns)
            {
                if (col.Attribute != null)
                {
                    if (this._applyHTMLStyleSettings &&
                        !string.IsNullOrEmpty(col.HTML_ColumnStyle))
                    {
                        // Concatenation keeps {0} literal for the later String.Format; inside an
                        // interpolated string it would become the digit 0.
                        result.Add(new TableRowFormatString { Text = "<td style=\"" + col.HTML_ColumnStyle + "\">{0}</td>", Attribute = col.Attribute });
                    }
                    else
                    {
                        result.Add(new TableRowFormatString { Text = @"<td>{0}</td>", Attribute = col.Attribute });
                    }
                }
            }
            result.Add(new TableRowFormatString { Text = @"</tr>" });

            return result;
        }

        /// <summary>
        /// Chooses the markup that starts a custom-mode row, in priority order. The custom
        /// row-start string wins when AddCustomHTMLRowStartEnd is on, then nothing when table tags
        /// are disabled, then a styled tr when the data-row style applies, and otherwise a plain
        /// tr.
        /// </summary>
        public string GetCustomRowOpeningString()
        {
            if (this._addCustomHTMLRowStartEnd)
            {
                return this._customHTMLRowStart;
            }

            if (this._customHTMLDisableTableTags)
            {
                return string.Empty;
            }
            if (this._applyHTMLStyleSettings &&
                !string.IsNullOrEmpty(this._htmlDataRowStyle))
            {
                return $"<tr style=\"{this._htmlDataRowStyle}\">";
            }
            else
            {
                return "<tr>";
            }
        }

        /// <summary>
        /// Wraps one cell of custom content in td unless table tags are disabled. The custom row
        /// start and end strings do not affect this, so with them on and tags enabled, cells are
        /// still td elements inside the custom wrapper.
        /// </summary>
        public string GetCustomRowString(string rowContents)
        {
            if (this._customHTMLDisableTableTags)
            {
                return rowContents;
            }

            return $"<td>{rowContents}</td>";
        }

        /// <summary>
        /// Wraps header text for the HTML layouts. With CustomHTML and tags disabled, the text is
        /// returned bare. Otherwise, a custom mode with AddCustomHTMLHeader gets a thead row whose
        /// single cell spans the raw _customHTMLColumns count, and any custom mode then opens
        /// tbody. DefaultTable gets an empty string, so the header text is not included.
        /// </summary>
        public string GetHeaderString(string headerContents)
        {
            StringBuilder builder = new StringBuilder(128);
            if (this._displayMode == RepeaterDisplayMode.CustomHTML && 
                this._customHTMLDisableTableTags)
            {
                builder.Append(headerContents);
            }
            else
            {
                if (this._displayMode != RepeaterDisplayMode.DefaultTable && 
                    this._addCustomHTMLHeader)
                {
                    builder.AppendLine(@"<thead>");
                    if (this._applyHTMLStyleSettings &&
                        !string.IsNullOrEmpty(this._htmlHeaderRowStyle))
                    {
                        builder.AppendLine($"<tr style=\"{this._htmlHeaderRowStyle}\">");
                    }
                    else
                    {
                        builder.AppendLine(@"<tr>");
                    }
                    builder.AppendLine($"<td colspan=\"{this._customHTMLColumns}\">{headerContents}</td>");

                    builder.AppendLine(@"</tr>");
                    builder.AppendLine(@"</thead>");
                }

                if (this.DisplayMode != RepeaterDisplayMode.DefaultTable)
                {
                    builder.AppendLine(@"<tbody>");
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Counterpart of GetHeaderString. CustomHTML with tags disabled gets the bare text.
        /// Otherwise tbody is closed in the custom modes, a tfoot spanning _customHTMLColumns is
        /// added when AddCustomHTMLFooter is set, and the table is closed in every mode,
        /// DefaultTable included.
        /// </summary>
        public string GetFooterString(string footerContents)
        {
            StringBuilder builder = new StringBuilder(128);
            if (this._displayMode == RepeaterDisplayMode.CustomHTML &&
                this._customHTMLDisableTableTags)
            {
                builder.Append(footerContents);
            }
            else
            {
                if (this._displayMode != RepeaterDisplayMode.DefaultTable)
                {
                    builder.AppendLine(@"</tbody>");
                }

                if (this._displayMode != RepeaterDisplayMode.DefaultTable &&
                    this._addCustomHTMLFooter)
                {
                    builder.AppendLine(@"<tfoot>");
                    builder.AppendLine(@"<tr>");
                    builder.AppendLine($"<td colspan=\"{this._customHTMLColumns}\">{footerContents}</td>");
                    builder.AppendLine(@"</tr>");
                    builder.AppendLine(@"</tfoot>");
                }
                builder.AppendLine("</table>");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns the custom row-end string when it is enabled, nothing when table tags are
        /// disabled, and otherwise a closing tr; unlike the opening string it never carries a
        /// style.
        /// </summary>
        public string GetCustomRowClosingString()
        {
            if (this._addCustomHTMLRowStartEnd)
            {
                return this._customHTMLRowEnd;
            }

            if (this._customHTMLDisableTableTags)
            {
                return string.Empty;
            }
            else
            {
                return @"</tr>";
            }
        }

        /// <summary>
        /// The asset Name passed through QueryGeneratorHelper.RemoveIllegalCharacters; it becomes
        /// the Name of the run-time AttributeXML request.
        /// </summary>
        public string AttributeXMLName
        {
            get
            {
                return QueryGeneratorHelper.RemoveIllegalCharacters(this.Name);
            }
        }

        /// <summary>
        /// CustomText selects the text body; DefaultTable and CustomHTML both select the HTML body.
        /// Callers that must leave DefaultTable out check the mode themselves before calling.
        /// </summary>
        public ITextContent GetCurrentContent()
        {
            if (this._displayMode == RepeaterDisplayMode.CustomText)
            {
                return this._customTextContent;
            }
            else
            {
                return this._customContent;
            }
        }

        /// <summary>
        /// Same selection rule as GetCurrentContent: the text header in CustomText, the HTML header
        /// in every other mode, whether or not the Add flag is set.
        /// </summary>
        public ITextContent GetCurrentCustomHeader()
        {
            if (this._displayMode == RepeaterDisplayMode.CustomText)
            {
                return this._customTextHeader;
            }
            else
            {
                return this._customHTMLHeader;
            }
        }

        /// <summary>
        /// Same selection rule for the footer: the text footer in CustomText and the HTML footer
        /// otherwise, with no check of AddCustomHTMLFooter.
        /// </summary>
        public ITextContent GetCurrentCustomFooter()
        {
            if (this._displayMode == RepeaterDisplayMode.CustomText)
            {
                return this._customTextFooter;
            }
            else
            {
                return this._customHTMLFooter;
            }
        }

        /// <summary>
        /// Always an empty list, whatever the mode or content.
        /// </summary>
        public override List<PreviewParameter> GetRealtimeContentPreviewParameters()
        {
            return new List<PreviewParameter>();
        }

        /// <summary>
        /// Lists the attributes the table needs. At run time it returns a single AttributeXML
        /// parameter carrying this asset's ID, root "R" and element "V"; its fetched value is the
        /// XML that GetTablePreviewText parses into rows. At design time each attribute becomes its
        /// own parameter. In both cases the parameters of the active header and footer are added
        /// afterwards.
        /// </summary>
        public override List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, bool isRunTime)
        {
            try
            {
                PreviewParameterBuilder builder = new PreviewParameterBuilder();

                if (isRunTime)
                {
                    // The request's Attributes list starts empty and is filled below from the
                    // columns or from the body content, depending on the mode.
                    AttributeXML dbselect = new AttributeXML
                    {
                        ID = base.ID,
                        Name = this.AttributeXMLName,
                        Attributes = new System.Collections.ObjectModel.ObservableCollection<IAttribute>(),
                        RootName = "R",
                        ElementName = "V",
                        Filter = this._tableFilter?.IsSQLRule == true ? this.TableFilter.GetSelectionRule() : null,
                    };

                    // Add attributes from table
                    switch (this._displayMode)
                    {
                        case RepeaterDisplayMode.DefaultTable:
                            dbselect.Attributes = new System.Collections.ObjectModel.ObservableCollection<IAttribute>(
                                _columns.Where(col => col.Attribute != null).Select(col => col.Attribute));
                            break;

                        case RepeaterDisplayMode.CustomHTML:
                        case RepeaterDisplayMode.CustomText:
                            var currentContent = this.GetCurrentContent();
                            if (currentContent != null)
                            {
                                // The body content is asked for its parameters with a null
                                // resolution level, while the header and footer below receive
                                // defaultResolutionLevel.
                                var contentParams = currentContent.GetPreviewParameters(null, dataflowDefinition, isRunTime);
                                dbselect.Attributes = new System.Collections.ObjectModel.ObservableCollection<IAttribute>(
                                    contentParams.Where(col => col.Attribute != null).Select(col => col.Attribute));
                            }
                            break;
                    }

                    builder.AddParameter(new PreviewParameter(dbselect));
                }
                else
                {
                    switch (this._displayMode)
                    {
                        case RepeaterDisplayMode.DefaultTable:
                            // Add attributes from table
                            foreach (var col in this._columns.Where(a => a.Attribute != null))
                            {
                                // Each column attribute becomes a parameter with a sample value:
                                // the current time for DateTime, the integer 0 for Decimal, and
                                // false for Bool. Other types get no preview value here.
                                PreviewParameter toAdd = new PreviewParameter(col.Attribute);
                                if (toAdd.Attribute.DataType == ColumnDataType.DateTime ||
                                    toAdd.Attribute.DataType == ColumnDataType.DateTime||
                                    toAdd.Attribute.DataType == ColumnDataType.DateTime)
                                {
                                    toAdd.PreviewValue = DateTime.Now;
                                }
                                else if (toAdd.Attribute.DataType == ColumnDataType.Decimal ||
                                    toAdd.Attribute.DataType == ColumnDataType.Decimal)
                                {
                                    toAdd.PreviewValue = 0;
                                }
                                else if (toAdd.Attribute.DataType == ColumnDataType.Decimal ||
                                    toAdd.Attribute.DataType == ColumnDataType.Decimal)
                                {
                                    toAdd.PreviewValue = 0.0;
                                }
                                else if (toAdd.Attribute.DataType == ColumnDataType.Bool)
                                {
                                    toAdd.PreviewValue = false;
                                }
                                builder.AddParameter(toAdd);
                            }
                            break;

                        case RepeaterDisplayMode.CustomHTML:
                        case RepeaterDisplayMode.CustomText:
                            var currentContent = this.GetCurrentContent();
                            if (currentContent != null)
                            {
                                var contentParams = currentContent.GetPreviewParameters(null, dataflowDefinition, isRunTime);
                                foreach (var param in contentParams)
                                {
                                    builder.AddParameter(param);
                                }
                            }
                            break;
                    }
                }

                // Header and footer parameters are added after the body's, header first, at run
                // time and at design time alike, but only when IsCustomHeaderRequired or
                // IsCustomFooterRequired holds.
                if (this.IsCustomHeaderRequired)
                {
                    var header = this.GetCurrentCustomHeader();
                    var content = header.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
                    foreach (var param in content)
                    {
                        builder.AddParameter(param);
                    }
                }

                if (this.IsCustomFooterRequired)
                {
                    var footer = this.GetCurrentCustomFooter();
                    var content = footer.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
                    foreach (var param in content)
                    {
                        builder.AddParameter(param);
                    }
                }

                return builder.GetParameters();
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Finds an embedded object by ID among the active parts. DefaultTable returns the column,
        /// not the attribute, whose attribute has that ID. CustomHTML searches the body, then the
        /// header and footer only if their Add flags are set; CustomText searches the body, header
        /// and footer whenever they exist. The first match wins, and no match gives null.
        /// </summary>
        public override ISerializor GetEmbeddedObject(Guid id)
        {
            try
            {
                if (this._displayMode == RepeaterDisplayMode.DefaultTable)
                {
                    return this._columns.Where(attr => attr.Attribute != null && attr.Attribute.ID == id).FirstOrDefault();
                }
                else if (this._displayMode == RepeaterDisplayMode.CustomHTML)
                {
                    var currentContent = this.GetCurrentContent();
                    if (currentContent != null)
                    {
                        var embedded = currentContent.GetEmbeddedObject(id);
                        if (embedded != null)
                        {
                            return embedded;
                        }
                    }
                    if (this._addCustomHTMLHeader && this._customHTMLHeader != null)
                    {
                        var embedded = this._customHTMLHeader.GetEmbeddedObject(id);
                        if (embedded != null)
                        {
                            return embedded;
                        }
                    }
                    if (this._addCustomHTMLFooter && this._customHTMLFooter != null)
                    {
                        var embedded = this._customHTMLFooter.GetEmbeddedObject(id);
                        if (embedded != null)
                        {
                            return embedded;
                        }
                    }
                    return null;
                }
                else if (this._displayMode == RepeaterDisplayMode.CustomText)
                {
                    var currentContent = this.GetCurrentContent();
                    if (currentContent != null)
                    {
                        var embedded = currentContent.GetEmbeddedObject(id);
                        if (embedded != null)
                        {
                            return embedded;
                        }
                    }
                    if (this._customTextHeader != null)
                    {
                        var embedded = this._customTextHeader.GetEmbeddedObject(id);
                        if (embedded != null)
                        {
                            return embedded;
                        }
                    }
                    if (this._customTextFooter != null)
                    {
                        var embedded = this._customTextFooter.GetEmbeddedObject(id);
                        if (embedded != null)
                        {
                            return embedded;
                        }
                    }
                    return null;
                }
                return null;
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects embedded objects of type T from the active parts. DefaultTable yields each
        /// column attribute that is a T. The custom modes start from the body's list and append
        /// header and footer results under the same gating as GetEmbeddedObject. A null body gives
        /// null, not an empty list, even when a header or footer exists.
        /// </summary>
        public override List<T> GetEmbeddedObjects<T>()
        {
            try
            {
                switch (_displayMode)
                {
                    case RepeaterDisplayMode.DefaultTable:
                        List<T> tableResults = new List<T>();
                        foreach (var attr in this._columns)
                        {
                            if (attr.Attribute is T)
                            {
                                // Casting through object lets a column attribute be converted to
                                // the unconstrained type parameter T after the is-check.
                                tableResults.Add((T)(object)attr.Attribute);
                            }
                        }
                        return tableResults;
                    case RepeaterDisplayMode.CustomHTML:
                        var htmlContent = this.GetCurrentContent();
                        if (htmlContent != null)
                        {
                            var results = htmlContent.GetEmbeddedObjects<T>();
                            if (this._addCustomHTMLHeader && this._customHTMLHeader != null)
                            {
                                results.AddRange(this._customHTMLHeader.GetEmbeddedObjects<T>());
                            }
                            if (this._addCustomHTMLFooter && this._customHTMLFooter != null)
                            {
                                results.AddRange(this._customHTMLFooter.GetEmbeddedObjects<T>());
                            }
                            return results;
                        }
                        return null;
                    case RepeaterDisplayMode.CustomText:
                        var textContent = this.GetCurrentContent();
                        if (textContent != null)
                        {
                            var results = textContent.GetEmbeddedObjects<T>();
                            if (this._customTextHeader != null)
                            {
                                results.AddRange(this._customTextHeader.GetEmbeddedObjects<T>());
                            }
                            if (this._customTextFooter != null)
                            {
                                results.AddRange(this._customTextFooter.GetEmbeddedObjects<T>());
                            }
                            return results;
                        }
                        return null;
                    default:
                        return null;
                }
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// DefaultTable and CustomText both count as text content; only CustomHTML does not.
        /// </summary>
        public override bool IsTextContent
        {
            get
            {
                return this._displayMode != RepeaterDisplayMode.CustomHTML;
            }
        }

        /// <summary>
        /// Mirrors IsRealtimeDynamicEnabled, so it is recomputed from the preview parameters on
        /// every read.
        /// </summary>
        public override bool IsRealtimeSmartAssetEnabled => this.IsRealtimeDynamicEnabled;

        /// <summary>
        /// In DefaultTable any column counts, even one with no attribute set. The custom modes ask
        /// the body, then the header and footer under the same gating as the other content queries.
        /// </summary>
        public override bool HasEmbeddedAttributes
        {
            get
            {
                try
                {
                    switch (_displayMode)
                    {
                        case RepeaterDisplayMode.DefaultTable:
                            return this._columns.Count > 0;
                        case RepeaterDisplayMode.CustomHTML:
                            var htmlContent = this.GetCurrentContent();
                            if (htmlContent != null &&
                                htmlContent.HasEmbeddedAttributes)
                            {
                                return true;
                            }

                            if (this._addCustomHTMLHeader &&
                                this._customHTMLHeader != null &&
                                this._customHTMLHeader.HasEmbeddedAttributes)
                            {
                                return true;
                            }
                            if (this._addCustomHTMLFooter &&
                                this._customHTMLFooter != null &&
                                this._customHTMLFooter.HasEmbeddedAttributes)
                            {
                                return true;
                            }
                            return false;
                        case RepeaterDisplayMode.CustomText:
                            var textContent = this.GetCurrentContent();
                            if (textContent != null &&
                                textContent.HasEmbeddedAttributes)
                            {
                                return true;
                            }
                            if (this._customTextHeader != null &&
                                this._customTextHeader.HasEmbeddedAttributes)
                            {
                                return true;
                            }
                            if (this._customTextFooter != null &&
                                this._customTextFooter.HasEmbeddedAttributes)
                            {
                                return true;
                            }
                            return false;
                        default:
                            return false;
                    }
                }
                catch (Exception ex) 
                { 
                    ex.HandleException("Business Error");
                    throw;
                }
            }
        }

        /// <summary>
        /// Starts from the base issues and adds mode-specific ones. DefaultTable checks its columns
        /// and, while the overrides apply, the 1000-character limit on each CSS string. The custom
        /// modes check the objects embedded in the body, header and footer and fold in those parts'
        /// own issues. A final check applies to every mode.
        /// </summary>
        public override List<String> ValidationIssues
        {
            get
            {
                List<String> problems = base.ValidationIssues;

                if (this._displayMode == RepeaterDisplayMode.DefaultTable)
                {
                    if (this.Columns.Count == 0)
                    {
                        problems.Add(ValidationIssue.PleaseAddAtLeastOneColumn());
                    }
                    else
                    {
                        // Column checks run only when at least one column exists: an empty table
                        // reports only the need for a column, so a column missing its attribute or
                        // carrying a too-long style is reported once there is something to check.
                        if (this.Columns.Where(attr => attr.Attribute == null).Any())
                        {
                            problems.Add(ValidationIssue.AllColumnsMustBeConfiguredWithAnAttribute());
                        }

                        if (this.Columns.Where(attr => attr.HTML_ColumnStyle != null && attr.HTML_ColumnStyle.Length > 1000).Any())
                        {
                            problems.Add(ValidationIssue.TheMaximumLengthPermittedForAColumnCSSStyleOverrideIs1000Characters());
                        }
                        // Each attribute that is not allowed within content adds its own issue
                        // naming it, so two such columns give two issues.
                        foreach (var attr in Columns.Where(attr => attr.Attribute != null && attr.Attribute.IsAllowedWithinInContent == false).Select(attr => attr.Attribute).ToList())
                        {
                            problems.Add(ValidationIssue.TheAttributeCannotBeUsedInAListAsset(attr.Name));
                        }
                    }

                    if (this._applyHTMLStyleSettings)
                    {
                        if (!string.IsNullOrEmpty(this._htmlTableStyle) &&
                            this._htmlTableStyle.Length > 1000)
                        {
                            problems.Add(ValidationIssue.TheMaximumLengthPermittedForATableCSSStyleOverrideIs1000Characters());
                        }
                        if (!string.IsNullOrEmpty(this._htmlHeaderRowStyle) &&
                            this._htmlHeaderRowStyle.Length > 1000)
                        {
                            problems.Add(ValidationIssue.TheMaximumLengthPermittedForAHeaderCSSStyleOverrideIs1000Characters());
                        }
                        if (!string.IsNullOrEmpty(this._htmlDataRowStyle) &&
                            this._htmlDataRowStyle.Length > 1000)
                        {
                            problems.Add(ValidationIssue.TheMaximumLengthPermittedForARowCSSStyleOverrideIs1000Characters());
                        }
                    }
                }
                else
                {
                    // The header and footer are marked as allowed to be empty before their
                    // ValidationIssues are read further down.
                    var currentContent = this.GetCurrentContent();
                    var currentHeader = this.GetCurrentCustomHeader();
                    var currentFooter = this.GetCurrentCustomFooter();

                    var embeddedObjects = ContentContainerHelper.GetAllEmbeddedObjects(currentContent);
                    currentHeader.IsEmptyContentAllowed = true;
                    currentFooter.IsEmptyContentAllowed = true;
                    // The body must embed at least one attribute and must not embed another table
                    // asset. These two checks look at the body alone, before the header and footer
                    // objects are added to the list.
                    if (embeddedObjects.Where(item => item is IAttribute).Any() == false)
                    {
                        problems.Add(ValidationIssue.PleaseAddAtLeastOneAttributeToTheTableContent());
                    }
                    if (embeddedObjects.Where(item => item is DynamicTableContent).Any())
                    {
                        problems.Add(ValidationIssue.TableAssetsCannotBeEmbeddedInTheTableContent());
                    }
                    // The header and footer objects join the list for the remaining checks: no
                    // dynamic content with outbound non-realtime disabled and no goal-driven asset
                    // may appear in any of the three parts.
                    embeddedObjects.AddRange(ContentContainerHelper.GetAllEmbeddedObjects(currentHeader));
                    embeddedObjects.AddRange(ContentContainerHelper.GetAllEmbeddedObjects(currentFooter));

                    if (embeddedObjects.Where(item => item is DynamicContent && ((DynamicContent)item).IsOutboundNonRealtimeEnabled == false).Any())
                    {
                        problems.Add(ValidationIssue.DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInTableAssets());
                    }
                    if (embeddedObjects.Where(item => item is GoalDrivenAsset).Any())
                    {
                        problems.Add(ValidationIssue.GoalDrivenAssetsCannotBeUsedInTableAssets());
                    }

                    // Each child issue is wrapped by the helper for its part, ContentIssue,
                    // HeaderIssue or FooterIssue, before it is added.
                    foreach (var issue in currentContent.ValidationIssues)
                    {
                        problems.Add(ValidationIssue.ContentIssue(issue));
                    }

                    if (currentHeader != null)
                    {
                        foreach (var issue in currentHeader.ValidationIssues)
                        {
                            problems.Add(ValidationIssue.HeaderIssue(issue));
                        }
                    }
                    if (currentFooter != null)
                    {
                        foreach (var issue in currentFooter.ValidationIssues)
                        {
                            problems.Add(ValidationIssue.FooterIssue(issue));
                        }
                    }
                }

                // This check uses the parameterless GetPreviewParameters overload. One issue is
                // added when any attribute parameter has a DocumentDatabaseID that is set and
                // differs from the main database ID. Any exception here is swallowed, so the
                // issues already collected are still returned.
                try
                {
                    // Validate all the attributes do not come from an auxiliary NoSQL database
                    if (GetPreviewParameters().Where(p =>
                        p.Attribute != null &&
                        p.Attribute is AttributeParameter &&
                        (p.Attribute as AttributeParameter).DocumentDatabaseID.HasValue &&
                        (p.Attribute as AttributeParameter).DocumentDatabaseID.Value != DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID).Any())
                    {
                        problems.Add(ValidationIssue.AttributesFromAnAuxilliaryNoSQLDatabaseCannotBeUsedWithinATableAsset());
                    }
                }
                catch (Exception)
                {
                }

                return problems;
            }
        }

        /// <summary>
        /// Gathers images from the body, in the custom modes only, and in CustomHTML also from the
        /// header and footer when their flags are set; the CustomText header and footer are not
        /// consulted. Results are keyed by image file ID, so an image used twice appears once, the
        /// later entry replacing the earlier one.
        /// </summary>
        public override List<EmbeddedImageURL> GetEmbeddedImageContent(List<DynamicContentInstanceAttribute> previewValues, bool isOutboundRuntime, bool isPreviewOnly)
        {
            try
            {
                Dictionary<Guid, EmbeddedImageURL> results = new Dictionary<Guid, EmbeddedImageURL>();
                if (this._displayMode != RepeaterDisplayMode.DefaultTable)
                {
                    var currentContent = this.GetCurrentContent();
                    if (currentContent != null)
                    {
                        foreach (var item in currentContent.GetEmbeddedImageContent(previewValues, isOutboundRuntime, isPreviewOnly))
                        {
                            results[item.ImageFile.ID] = item;
                        }
                    }
                }

                if (this._displayMode == RepeaterDisplayMode.CustomHTML)
                {
                    if (this._addCustomHTMLHeader &&
                        this._customHTMLHeader != null)
                    {
                        foreach (var item in this._customHTMLHeader.GetEmbeddedImageContent(previewValues, isOutboundRuntime, isPreviewOnly))
                        {
                            results[item.ImageFile.ID] = item;
                        }
                    }
                    if (this._addCustomHTMLFooter &&
                        this._customHTMLFooter != null)
                    {
                        foreach (var item in this._customHTMLFooter.GetEmbeddedImageContent(previewValues, isOutboundRuntime, isPreviewOnly))
                        {
                            results[item.ImageFile.ID] = item;
                        }
                    }
                }

                var final = new List<EmbeddedImageURL>();
                foreach (var result in results)
                {
                    // Audio and video external files are dropped. Everything else is kept,
                    // including entries with no image file and files that are not external file
                    // objects.
                    if (result.Value.ImageFile == null ||
                        (result.Value.ImageFile is ExternalFileObject) == false ||
                        (result.Value.ImageFile.SubTypeName != "Audio" &&
                         result.Value.ImageFile.SubTypeName != "Video"))
                    {
                        final.Add(result.Value);
                    }
                }

                return final;
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// In the custom modes the body's list becomes the result, and CustomHTML then appends
        /// header and footer items when their flags are set, without removing duplicates.
        /// DefaultTable gives an empty list.
        /// </summary>
        public override List<ExternalFileObject> GetEmbeddedExternalTextContent(
            List<DynamicContentInstanceAttribute> previewValues)
        {
            try
            {
                List<ExternalFileObject> results = new List<ExternalFileObject>();
                if (this._displayMode != RepeaterDisplayMode.DefaultTable)
                {
                    var currentContent = this.GetCurrentContent();
                    if (currentContent != null)
                    {
                        results = currentContent.GetEmbeddedExternalTextContent(previewValues);
                    }
                }

                if (this._displayMode == RepeaterDisplayMode.CustomHTML)
                {
                    if (this._addCustomHTMLHeader &&
                        this._customHTMLHeader != null)
                    {
                        results.AddRange(this._customHTMLHeader.GetEmbeddedExternalTextContent(previewValues));
                    }
                    if (this._addCustomHTMLFooter &&
                        this._customHTMLFooter != null)
                    {
                        results.AddRange(this._customHTMLFooter.GetEmbeddedExternalTextContent(previewValues));
                    }
                }
                return results;
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Asks every content object that exists, whatever the current mode and flags, and refuses
        /// if any of the six refuses. With all six null the answer is true.
        /// </summary>
        public override bool CanEmbedObject(Guid id)
        {
            try
            {
                if (this._customContent != null)
                {
                    if (this._customContent.CanEmbedObject(id) == false)
                    {
                        return false;
                    }
                }
                if (this._customTextContent != null)
                {
                    if (this._customTextContent.CanEmbedObject(id) == false)
                    {
                        return false;
                    }
                }

                if (this._customHTMLFooter != null)
                {
                    if (this._customHTMLFooter.CanEmbedObject(id) == false)
                    {
                        return false;
                    }
                }
                if (this._customHTMLHeader != null)
                {
                    if (this._customHTMLHeader.CanEmbedObject(id) == false)
                    {
                        return false;
                    }
                }
                if (this._customTextHeader != null)
                {
                    if (this._customTextHeader.CanEmbedObject(id) == false)
                    {
                        return false;
                    }
                }

                if (this._customTextFooter != null)
                {
                    if (this._customTextFooter.CanEmbedObject(id) == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds instances from the active header and footer only; the body content and the
        /// columns are not consulted. If either part reports that it hit the maximum, that part's
        /// list is returned at once and the rest is skipped. Otherwise
        /// ContentContainerHelper.GetDynamicContentInstances combines the non-empty lists under
        /// args.MaxNumberOfInstances and sets isLimitedByMax.
        /// </summary>
        public override List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            try
            {
                // The out parameter must be assigned before any return. This covers the path where
                // neither a header nor a footer is required and the split list stays empty.
                isLimitedByMax = false;
                List<List<DynamicContentInstance>> split = new List<List<DynamicContentInstance>>();

                if (this.IsCustomHeaderRequired)
                {
                    var reqs = this.GetCurrentCustomHeader().BuildDynamicContentInstances(args, out isLimitedByMax);
                    if (isLimitedByMax)
                    {
                        return reqs;
                    }
                    if (reqs.Count > 0)
                    {
                        split.Add(reqs);
                    }
                }

                if (this.IsCustomFooterRequired)
                {
                    var reqs = this.GetCurrentCustomFooter().BuildDynamicContentInstances(args, out isLimitedByMax);
                    if (isLimitedByMax)
                    {
                        return reqs;
                    }
                    if (reqs.Count > 0)
                    {
                        split.Add(reqs);
                    }
                }

                return ContentContainerHelper.GetDynamicContentInstances(split, args.MaxNumberOfInstances, out isLimitedByMax);
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// As with the instance builder, only the active header and then the footer add to the
        /// search instance; the body is not visited.
        /// </summary>
        public override void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance)
        {
            try
            {
                if (this.IsCustomHeaderRequired)
                {
                    this.GetCurrentCustomHeader().BuildDynamicContentSearchInstance(
                        searchInstance);
                }

                if (this.IsCustomFooterRequired)
                {
                    this.GetCurrentCustomFooter().BuildDynamicContentSearchInstance(
                        searchInstance);
                }
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Passes the current data row and selection to the active header and then the footer; the
        /// body content gets no metadata here.
        /// </summary>
        public override void SetSmartAssetMetadata(
            BuildDyamicInstancesArgs args, 
            List<DataReaderAttribute> row,
            SmartAssetSelection currentInstance)
        {
            try
            {
                if (this.IsCustomHeaderRequired)
                {
                    this.GetCurrentCustomHeader().SetSmartAssetMetadata(
                        args,
                        row,
                        currentInstance);
                }

                if (this.IsCustomFooterRequired)
                {
                    this.GetCurrentCustomFooter().SetSmartAssetMetadata(
                        args,
                        row,
                        currentInstance);
                }
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// True when the active header or footer has dynamic content; the body and the columns are
        /// not considered.
        /// </summary>
        public override bool HasDynamicContent
        {
            get
            {
                try
                {
                    if (this.IsCustomHeaderRequired)
                    {
                        if (this.GetCurrentCustomHeader().HasDynamicContent)
                        {
                            return true;
                        }
                    }

                    if (this.IsCustomFooterRequired)
                    {
                        if (this.GetCurrentCustomFooter().HasDynamicContent)
                        {
                            return true;
                        }
                    }

                    return false;
                }
                catch (Exception ex) 
                { 
                    ex.HandleException("Business Error");
                    throw;
                }
            }
        }

        /// <summary>
        /// Links from the body, in the custom modes, are added as they come. Header and then footer
        /// links are added only when no link with the same MatchAddress is already present, so a
        /// shared address keeps the body's entry.
        /// </summary>
        public override List<EmbeddedLink> EmbeddedLinks
        {
            get
            {
                try
                {
                    List<EmbeddedLink> results = new List<EmbeddedLink>();
                    if (this._displayMode != RepeaterDisplayMode.DefaultTable)
                    {
                        var currentContent = this.GetCurrentContent();
                        if (currentContent != null)
                        {
                            results.AddRange(currentContent.EmbeddedLinks);
                        }
                    }

                    if (this.IsCustomHeaderRequired)
                    {
                        foreach (var link in this.GetCurrentCustomHeader().EmbeddedLinks)
                        {
                            if (results.Where(l => l.MatchAddress == link.MatchAddress).Any() == false)
                            {
                                results.Add(link);
                            }
                        }
                    }

                    if (this.IsCustomFooterRequired)
                    {
                        foreach (var link in this.GetCurrentCustomFooter().EmbeddedLinks)
                        {
                            if (results.Where(l => l.MatchAddress == link.MatchAddress).Any() == false)
                            {
                                results.Add(link);
                            }
                        }
                    }

                    return results;
                }
                catch (Exception ex) 
                { 
                    ex.HandleException("Business Error");
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns a new empty list on every read.
        /// </summary>
        public override List<IWebDynamicListItem> InternalContentList => new List<IWebDynamicListItem>();

        public override string DivNamePrefix => "NORTALIATbl";

        public override int DefaultKeyIndex => 0;

        public override string PublishedObjectType => "Table Smart Asset";

        protected override bool SupportsReturnDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Recomputed on every read from the parameterless GetPreviewParameters overload. It is
        /// false as soon as any parameter is a model-project attribute whose output field is Score,
        /// and true otherwise, including when there are no parameters.
        /// </summary>
        public override bool IsRealtimeDynamicEnabled
        {
            get
            {
                var attributes = this.GetPreviewParameters();
                return !attributes
                    .Any(p => (p.Attribute as AttributeModelProject)?.OutputField == ModelOutputField.Score);
            }
        }

        /// <summary>
        /// Passes the shared web template to the active parts in the order body, header, footer.
        /// Because it goes by ref, a later part sees any reference an earlier part assigned.
        /// DefaultTable passes it to no part.
        /// </summary>
        public override void SetWebTemplate(ref WebTemplate webTemplate)
        {
            try
            {
                if (this._displayMode != RepeaterDisplayMode.DefaultTable)
                {
                    var currentContent = this.GetCurrentContent();
                    if (currentContent != null)
                    {
                        currentContent.SetWebTemplate(ref webTemplate);
                    }
                }

                if (this._displayMode == RepeaterDisplayMode.CustomHTML)
                {
                    if (this._addCustomHTMLHeader &&
                        this._customHTMLHeader != null)
                    {
                        this._customHTMLHeader.SetWebTemplate(ref webTemplate);
                    }
                    if (this._addCustomHTMLFooter &&
                        this._customHTMLFooter != null)
                    {
                        this._customHTMLFooter.SetWebTemplate(ref webTemplate);
                    }
                }
                else if (this._displayMode == RepeaterDisplayMode.CustomText)
                {
                    if (this._customTextHeader != null)
                    {
                        this._customTextHeader.SetWebTemplate(ref webTemplate);
                    }
                    if (this._customTextFooter != null)
                    {
                        this._customTextFooter.SetWebTemplate(ref webTemplate);
                    }
                }
            }
            catch (Exception ex) 
            { 
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the cached form of the table as an XElement named table. Each preview attribute
        /// is recorded as an Inp element and given a {{column}} placeholder value. Embedded images
        /// are then given external URLs, and the header, a single template row and the footer are
        /// rendered with those placeholders and stored as attributes. Model XML is appended last.
        /// </summary>
        protected override XElement GetCacheXML(ClientOpsContext opsContext, ContentManagementConnectors connectors, bool isContentCacheEnabled)
        {
            XElement root = new XElement("table");
            // "d" is the standard short date pattern, used for default values and for every
            // preview rendered below.
            string dateFormat = "d";
            List<PreviewParameter> previewValues = GetPreviewParameters();
            List<DynamicContentInstanceAttribute> dpv = new List<DynamicContentInstanceAttribute>();
            Dictionary<string, string> dynamicReplaceValues = new Dictionary<string, string>();
            List<Guid> calIDs = new List<Guid>();
            List<ModelProject> modelProjectIDs = new List<ModelProject>();

            foreach (var attr in previewValues)
            {
                if (attr.Attribute == null)
                {
                    continue;
                }

                // Each attribute gets one Inp element holding its column name and its data type as
                // text; attribute parameters also record their default display value.
                var input = new XElement("Inp");
                root.Add(input);
                input.SetAttributeValue("name", attr.Attribute.DatabaseColumnName);
                input.SetAttributeValue("type", attr.Attribute.DataType.ToString());

                var param = attr.Attribute as AttributeParameter;
                if (param != null)
                {
                    input.SetAttributeValue("default", param.GetDisplayValue(dateFormat));

                    if (param.CALID != null)
                    {
                        input.SetAttributeValue("calID", param.CALID.Value.ToString());

                        // One Cal element is kept per distinct CALID. Two parameters sharing a
                        // CALID both get calID on their Inp, but only the first adds a Cal
                        // element.
                        if (calIDs.Contains(param.CALID.Value) == false)
                        {
                            calIDs.Add(param.CALID.Value);

                            var check = new XElement("Cal");
                            root.Add(check);

                            check.SetAttributeValue("dbCacheID", param.CALID.Value);

                            if (param.CachedAttributeList != null)
                            {
                                if (param.CachedAttributeList is DatabaseDecisionCachedAttributes cachedInDatabase)
                                {
                                    check.SetAttributeValue("dbCacheTable", cachedInDatabase.MaintainAsTableInCache.ToString());

                                    // A list kept as a table in cache always records
                                    // dbAlwaysRefresh as "False"; otherwise the list's own
                                    // AlwaysRefreshFromDatabase setting is written.
                                    if (cachedInDatabase.MaintainAsTableInCache)
                                    {
                                        check.SetAttributeValue("dbAlwaysRefresh", "False");
                                    }
                                    else
                                    {
                                        check.SetAttributeValue("dbAlwaysRefresh", cachedInDatabase.AlwaysRefreshFromDatabase.ToString());
                                    }

                                    // The lookup key comes from the NoSQL definition for that
                                    // source, where a null definition gives null and so leaves
                                    // dbLkup unset, and from LookupKey's name otherwise.
                                    if (cachedInDatabase.Source == CALSource.NoSQLDefinition)
                                    {
                                        check.SetAttributeValue("dbLkup", cachedInDatabase.NoSQLDefinition?.LookupKey);
                                    }
                                    else
                                    {
                                        check.SetAttributeValue("dbLkup", cachedInDatabase.LookupKey.Name);
                                    }
                                }
                            }
                        }
                    }

                    // JSON path details are written only when the parameter supports JSON paths,
                    // is a JSON-path parameter and has a non-blank parameter name. Function
                    // details are written only when a function can be applied, is applied and has
                    // been selected.
                    if (param.IsJSONPathSupported && param.IsJSONPathParameter && 
                        string.IsNullOrWhiteSpace(param.JSONParameterName) == false)
                    {
                        input.SetAttributeValue("jparam", param.JSONParameterName);
                        input.SetAttributeValue("jpath", param.JSONPath);
                    }

                    if (param.CanApplyFunction && param.ApplyFunction && param.SelectedFunction != null)
                    {
                        input.SetAttributeValue("appFunc", param.ApplyFunction);
                        input.SetAttributeValue("selFunc", param.SelectedFunction.FunctionFormat);
                    }
                }
                else
                {
                    var rootAttribute = attr.Attribute;
                    var attrModel = rootAttribute as AttributeModelProject;
                    if (attrModel != null && attrModel.Model != null)
                    {
                        input.SetAttributeValue("modelID", attrModel.Model.APIModelID);
                        input.SetAttributeValue("modelType", attrModel.Model.ModelType.ToString());

                        if (attrModel.Model.ModelType == ModelProjectType.DecisionSupport &&
                            attrModel.OutputField == ModelOutputField.RecommendField)
                        {
                            // Ensure we go and get all live models.
                            if (attrModel.Model.RecommendationLookupLocation == RecommendLookupSource.Asset &&
                                attrModel.Model.RecommendationSourceTable != null)
                            {
                                // modelProjectIDs remembers the models already reloaded, so each
                                // model's source table is read from the database at most once per
                                // call, and later attributes with the same model ID share that
                                // reloaded model.
                                var match = modelProjectIDs.FirstOrDefault(m => m.ID == attrModel.Model.ID);
                                if (match == null)
                                {
                                    match = attrModel.Model;
                                    using (DatabaseObjectsDataContext context = new DatabaseObjectsDataContext(opsContext))
                                    {
                                        var refreshLiveAsset = context.GetTable(
                                            new ConnectionStrings(),
                                            match.RecommendationSourceTable.DatabaseID,
                                            match.RecommendationSourceTable.Schema,
                                            match.RecommendationSourceTable.TableName,
                                            false,
                                            true);
                                        // When the reload returns null, the model keeps the source
                                        // table it already had.
                                        if (refreshLiveAsset != null)
                                        {
                                            match.RecommendationSourceTable = refreshLiveAsset;
                                        }
                                    }
                                    modelProjectIDs.Add(match);
                                }

                                // The recommender field name is saved before Model is reassigned
                                // and written back afterwards, so the attribute keeps its field
                                // name through the swap. SetAvailableFields then runs against the
                                // reloaded model, and the type is written again to reflect the
                                // attribute's DataType after that call.
                                var saField = attrModel.RecommenderAssetFieldName;
                                attrModel.Model = match;
                                attrModel.RecommenderAssetFieldName = saField;
                                attrModel.SetAvailableFields();

                                input.SetAttributeValue("type", attr.Attribute.DataType.ToString());
                            }

                            // recField is written for every decision-support recommend attribute,
                            // including those whose model is not reloaded above.
                            input.SetAttributeValue("recField", attrModel.RecommenderAssetFieldName);
                        }
                    }
                }

                // Every attribute gets a placeholder instead of real data. A column named
                // FirstName gets the constant "{{FirstName}}", and dynamicReplaceValues maps
                // "FirstName" to the same text, so the rendered template holds {{FirstName}} where
                // the value goes.
                DynamicContentInstanceAttribute instance = new DynamicContentInstanceAttribute(attr.Attribute, "Attribute") 
                { 
                    IsInclude = true 
                };
                string replacementValue = "{{" + attr.Attribute?.DatabaseColumnName + "}}";
                instance.AvailableValues.Add(new AttributeConstant(string.Empty, replacementValue, attr.Attribute.DataType));

                dpv.Add(instance);
                // The indexer assignment keeps one entry per column name, while a column name seen
                // twice adds a second instance to dpv.
                dynamicReplaceValues[attr.Attribute?.DatabaseColumnName] = replacementValue;
            }

            // Images come from the parameterless GetEmbeddedImageContent overload; nothing in this
            // block runs when there are none.
            var embedded = this.GetEmbeddedImageContent();
            if (embedded.Any())
            {
                IContentManagementConnector connector = null;
                ContentManagementFolderItem folder = null;
                // When the caller passes no connectors, the client's connector collection is
                // loaded through CollectionPersistence.
                if (connectors == null)
                {
                    connectors = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(
                                    opsContext);
                }

                // Use the override of where to get the images from when we are in preview mode.
                if (this.IsOverridingECPImageCache &&
                    this._ImageCacheECPFolderOverride != null)
                {
                    connector = connectors.GetObject(this._ImageCacheECPFolderOverride.ConnectorID);
                    // A configured override whose connector cannot be found stops the cache build
                    // with an exception rather than falling back to the default connector.
                    if (connector == null)
                    {
                        throw InteractionsException.ExternalContentProviderForCachingImagesNotFound(
                            this._ImageCacheECPFolderOverride.ConnectorID);
                    }

                    // Get the folder specified within that connector
                    folder = this._ImageCacheECPFolderOverride.GetFolderItem();
                }
                else
                {
                    // Find the default connector and ensure that it has a valid root folder.
                    // If so, we cache images to inside there.
                    connector = connectors.FirstOrDefault(
                                c =>
                                c.IsDefaultSmartAssetImageLocation &&
                                !String.IsNullOrWhiteSpace(c.SmartAssetImageRootFolder));

                    if (connector != null)
                    {
                        // The folder path is Images/SA_ followed by the current date as yyyyMMdd,
                        // under the connector's image root, so images cached on different days go
                        // to different folders.
                        folder = connector.CreateFolderPath(
                            connector.SmartAssetImageRootFolder,
                            $"Images/SA_{DateTime.Now.ToString("yyyyMMdd")}");
                    }
                }

                // If we found a folder to upload into, use that.
                if (connector != null && folder != null)
                {
                    try
                    {
                        // The command-request handler stays attached during the uploads and is
                        // detached in finally, so it is removed on both success and exception.
                        connector.OnCommandRequest += this.connector_OnCommandRequest;

                        string fileId = String.Empty, fileName = String.Empty;

                        // The folder listing is read once, before any upload in this call.
                        var currFiles = connector
                            .GetFolderContents(folder, true, new List<string>())
                            .OfType<ContentManagementFileItem>().ToList();

                        ContentManagementFileItem uploadedFile = null;
                        foreach (var image in embedded)
                        {
                            using (var memoryStream = new MemoryStream(
                                ContentHelper.GetImageStream(opsContext, image, true, out var toUseFormat)))
                            {
                                // File names are built from the image ID with hyphens removed,
                                // plus the image name with spaces turned to underscores and an
                                // extension from the detected format (".jpg" when none). An image
                                // ID of 1a2b-... and name "My Logo" gives
                                // "NORTALIA1a2b..._My_Logo.png".
                                fileId = image.ImageFile.ID.ToString().Replace("-", String.Empty);
                                fileName = $"NORTALIA{fileId}_{image.ImageFile.Name.Replace(" ", "_")}{ContentHelper.GetExtension(toUseFormat, ".jpg")}";

                                // An existing file counts as already uploaded when its name equals
                                // the generated name ignoring case, or contains it with case
                                // respected. Only then is the upload skipped and that file's URL
                                // reused.
                                uploadedFile = currFiles.FirstOrDefault(fitem => fitem.FileName.Equals(fileName, StringComparison.InvariantCultureIgnoreCase) ||
                                fitem.FileName.Contains(fileName));

                                if (uploadedFile == null)
                                {
                                    uploadedFile = connector.UploadFileStream(
                                        folder,
                                        fileName,
                                        memoryStream,
                                        true);
                                }

                                // The external URL is set on the image object itself, and the same
                                // objects are passed as embedded to the previews rendered below.
                                image.ExternalURL = uploadedFile.FileURL;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        connector.OnCommandRequest -= this.connector_OnCommandRequest;
                    }
                }
                else
                {
                    // Without a usable connector and folder, each image is activated through
                    // ContentHelper.ActivateImage, and the URL it returns is used instead.
                    foreach (var image in embedded)
                    {
                        image.ExternalURL = ContentHelper.ActivateImage(
                            opsContext,
                            image.ImageFile,
                            "RPIEMBED",
                            "RPIEMBED",
                            10,
                            true,
                            false,
                            null,
                            null);
                    }
                }
            }

            StringBuilder header = new StringBuilder(128);
            StringBuilder row = new StringBuilder(128);
            StringBuilder footer = new StringBuilder(128);

            // HTML rendering applies to DefaultTable and CustomHTML, and CustomText takes the
            // plain-text branch. Unlike GetTablePreviewText, only one template row is rendered,
            // filled with placeholders.
            if (this._displayMode != RepeaterDisplayMode.CustomText)
            {
                this.GetHTMLTableDefinition(header);

                if (IsCustomHeaderRequired)
                {
                    var headerContent = this.GetCurrentCustomHeader();
                    // External text content in each part is refreshed through
                    // ContentHelper.UpdateExternalTextContent before that part's preview is taken.
                    ContentHelper.UpdateExternalTextContent(
                        opsContext,
                        headerContent,
                        new List<DynamicContentInstanceAttribute>());
                    string headerText = headerContent.GetTextPreview(dpv, embedded, dateFormat);
                    header.AppendLine(this.GetHeaderString(headerText));
                }

                if (this._displayMode == RepeaterDisplayMode.DefaultTable)
                {
                    // With no columns the element is returned early. The Inp and Cal elements are
                    // already present, but the header, row and footer attributes and the model XML
                    // are not.
                    if (this._columns.Count == 0)
                    {
                        return root;
                    }
                    var columnFormat = this.GetHTMLTableContentFormatStrings();

                    foreach (var attr in columnFormat)
                    {
                        if (attr.Attribute == null)
                        {
                            row.AppendLine(attr.Text);
                            continue;
                        }

                        string value = string.Empty;
                        // Each cell takes the first value of the matching placeholder instance, so
                        // a column renders as {{ColumnName}} inside its td.
                        var pv = dpv.Where(pv => pv.Attribute.ID == attr.Attribute.ID).FirstOrDefault();
                        if (pv != null &&
                            pv.AvailableValues.Any())
                        {
                            value = pv.AvailableValues.First().GetDisplayValue(dateFormat);
                        }

                        row.AppendLine(
                            String.Format(
                                attr.Text,
                                value));
                    }
                }
                else
                {
                    string rowText = string.Empty;

                    var currentContent = this.GetCurrentContent();
                    if (currentContent != null)
                    {
                        ContentHelper.UpdateExternalTextContent(
                            opsContext,
                            currentContent,
                            new List<DynamicContentInstanceAttribute>());

                        // The row dictionary passed here is dynamicReplaceValues, so a content
                        // parameter without a dpv match still gets its {{column}} placeholder
                        // through the row lookup.
                        var parameters = GetPreviewParametersForCustomContent(
                            currentContent,
                            dpv,
                            dynamicReplaceValues);

                        rowText = currentContent.GetTextPreview(
                            parameters, 
                            embedded,
                            dateFormat);
                    }

                    // The custom modes store the raw column count and the row open and close
                    // strings on the root, and the row attribute holds a single cell wrapped by
                    // GetCustomRowString. No cells are grouped into rows here. A null row string
                    // removes its attribute instead of setting it.
                    root.SetAttributeValue("noCols", this._customHTMLColumns.ToString());
                    root.SetAttributeValue("rowOpen", this.GetCustomRowOpeningString());
                    root.SetAttributeValue("rowClose", this.GetCustomRowClosingString());

                    row.Append(this.GetCustomRowString(rowText));
                }

                string footerText = string.Empty;
                if (this._addCustomHTMLFooter &&
                    this._customHTMLFooter != null)
                {
                    ContentHelper.UpdateExternalTextContent(
                        opsContext,
                        this._customHTMLFooter,
                        new List<DynamicContentInstanceAttribute>());

                    footerText = this._customHTMLFooter.GetTextPreview(dpv, embedded, dateFormat);
                }
                footer.AppendLine(this.GetFooterString(footerText));
            }
            else
            {
                if (this._displayMode == RepeaterDisplayMode.DefaultTable)
                {
                    if (this._columns.Count == 0)
                    {
                        return root;
                    }
                    this.GetTextTableDefinition(header);
                    foreach (var attr in this._columns)
                    {
                        string value = string.Empty;
                        var pv = dpv.Where(pv =>
                            attr.Attribute != null &&
                            pv.Attribute != null &&
                            pv.Attribute.ID == attr.Attribute.ID).FirstOrDefault();
                        if (pv != null &&
                            pv.AvailableValues?.Any() == true)
                        {
                            value = pv.AvailableValues.First().GetDisplayValue(dateFormat);
                        }

                        // In the text layout the cell values are tab-separated but, unlike the
                        // preview, neither padded nor cut to the column width.
                        row.Append(value);
                        if (attr != this._columns.Last())
                        {
                            row.Append("\t");
                        }
                    }
                }
                else
                {
                    // CustomText marks the element with IsText and renders the text header, the
                    // body and the text footer. The header and footer are added only when their
                    // preview is non-empty.
                    root.SetAttributeValue("IsText", "1");

                    if (this._customTextHeader != null)
                    {
                        ContentHelper.UpdateExternalTextContent(
                            opsContext,
                            this._customTextHeader,
                            new List<DynamicContentInstanceAttribute>());

                        string header2 = this._customTextHeader.GetTextPreview(dpv, embedded, dateFormat);
                        if (!string.IsNullOrEmpty(header2))
                        {
                            header.AppendLine(header2);
                        }
                    }

                    string rowText = string.Empty;
                    var currentContent = this.GetCurrentContent();
                    if (currentContent != null)
                    {
                        ContentHelper.UpdateExternalTextContent(
                            opsContext,
                            currentContent,
                            new List<DynamicContentInstanceAttribute>());

                        var parameters = GetPreviewParametersForCustomContent(
                            currentContent,
                            dpv,
                            dynamicReplaceValues);

                        rowText = currentContent.GetTextPreview(parameters, embedded, dateFormat);
                    }
                    row.Append(rowText);

                    if (this._customTextFooter != null)
                    {
                        ContentHelper.UpdateExternalTextContent(
                            opsContext,
                            this._customTextFooter,
                            new List<DynamicContentInstanceAttribute>());

                        string footer2 = this._customTextFooter.GetTextPreview(dpv, embedded, dateFormat);
                        if (!string.IsNullOrEmpty(footer2))
                        {
                            footer.AppendLine(footer2);
                        }
                    }
                }
            }
            root.SetAttributeValue("header", header.ToString());
            root.SetAttributeValue("row", row.ToString());
            root.SetAttributeValue("footer", footer.ToString());

            // One model XML element is added for each model-project attribute, using the first
            // model found with that ID. A null result from GetModelXML adds nothing.
            var modelprojectIDs = previewValues.Where(a =>
                                        a.Attribute != null &&
                                        a.Attribute as AttributeModelProject != null &&
                                        (a.Attribute as AttributeModelProject).Model != null)
                                        .Select(a => (a.Attribute as AttributeModelProject).Model);
            foreach (var modelID in modelprojectIDs.Select(m => m.ID))
            {
                var toAdd = ModelScoreDecisionRule.GetModelXML(modelprojectIDs.First(m => m.ID == modelID));
                if (toAdd != null)
                {
                    root.Add(toAdd);
                }
            }
            return root;
        }

        /// <summary>
        /// The table itself is always the selected content; the preview values are not used.
        /// </summary>
        public override IDigitalContent GetSelectedContent(List<DynamicContentInstanceAttribute> previewValues)
        {
            return this;
        }
    }
}
