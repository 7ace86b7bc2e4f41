/*
 * Holds an HTML content asset in one of two modes: raw HTML text kept in the base class's content
 * string, or a ContentLayout grid whose cells hold other content and generate the HTML. Nearly
 * every override tests the same condition, a layout is set and IsRawHTML is false, and then walks
 * the layout's cells, descending into IContentContainer cells and into the FileReferences of
 * ExternalFileObject cells; otherwise it defers to TextContentBase. Turning IsRawHTML on while a
 * layout exists flattens the layout into the raw content through ConvertLayoutToRawHTML. When raw
 * HTML is marked as a template, elements whose id starts with rpicell_ are parsed into editable
 * Cells, which GenerateTemplateHTML later writes back into the source. Embedded links are built on
 * first read and cached until a content change clears the cache.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    [Localizable(true)]
    public class HTMLContent : TextContentBase
    {
        // performance optimizations
        List<EmbeddedLink> _embeddedLinksCache = null;
        
        /// <summary>
        /// When true, the stored Content string is used and the layout is ignored by the
        /// layout-aware members of this class, even if a layout is still assigned. When false and a
        /// layout exists, the layout produces the HTML and supplies the cells that those members
        /// walk.
        /// </summary>
        private bool _isRawHTML;
        /// <summary>
        /// Backing flag for IsTemplateEnabled. It only has meaning together with raw HTML: the
        /// IsRawHTML setter clears it when raw mode is turned off outside deserialization, and
        /// ValidationIssues reports an issue when it is set while IsRawHTML is false.
        /// </summary>
        private bool _isTemplateEnabled;
        /// <summary>
        /// Backing field for ContentLayout. Its setter moves the edit status, validation status,
        /// content change and dynamic content change subscriptions from the old layout to the new
        /// one, so only the current layout's events reach this asset.
        /// </summary>
        private ContentLayout _ContentLayout;
        /// <summary>
        /// Format string in which {0} is the element name, either div or span. Group 1 captures the
        /// id text after rpicell_ and group 2 the inner content up to the nearest closing tag of
        /// the same name. For example, with div, the text &lt;div
        /// id="rpicell_header"&gt;Hi&lt;/div&gt; gives group 1 "header" and group 2 "Hi". Without
        /// the Singleline option, the id text and the inner content must not contain a line break
        /// for a match.
        /// </summary>
        private const string TagSearchPattern = @"<\s*{0}[^>]*id\s*=\s*""rpicell_(.*?)""[^>]*>(.*?)<\s*/{0}\s*>";
        /// <summary>
        /// Same shape as TagSearchPattern, but group 1 captures the value of a style attribute in
        /// the opening tag and group 2 the inner content. GetCellsFromSource reads group 1 into
        /// CellStyle, and UpdateHTMLSource uses it to find the text to swap for a cell's new style.
        /// </summary>
        private const string PatternCellStyle = @"<\s*{0}[^>]*style\s*=\s*""(.*?)""[^>]*>(.*?)<\s*/{0}\s*>";
        /// <summary>
        /// The template cells parsed from the raw HTML. GetCellsFromSource rebuilds this list
        /// whenever Content or IsTemplateEnabled changes. The Cells property returns an empty list
        /// while this is null.
        /// </summary>
        private List<ContentCell>? _Cells;

        /// <summary>
        /// Both backing fields already default to false, so these assignments meet the setters'
        /// equality checks and raise no notifications and no cell rebuild.
        /// </summary>
        public HTMLContent()
        {
            IsRawHTML = false;
            IsTemplateEnabled = false;
        }

        /// <inheritdoc/>
        public override void RaiseOnContentChange(object? sender, AssetContentChangeArgs args)
        {
            // The link cache is cleared before the base raises the change, so the next read of
            // EmbeddedLinks rebuilds the list, including a read made by a handler of this same
            // change. The layout's content change events also reach this method through
            // _ContentLayout_OnContentChange.
            _embeddedLinksCache = null;
            base.RaiseOnContentChange(sender, args);
        }
        
        /// <summary>
        /// Get or set the content is raw HTML.
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("iRH", Order = 0)]
        public bool IsRawHTML
        {
            get
            {
                return _isRawHTML;
            }
            set
            {
                // The equality check keeps repeated assignments from re-raising notifications,
                // re-running validation and, in the layout case, regenerating the raw content.
                if (_isRawHTML != value)
                {
                    _isRawHTML = value;
                    RaisePropertyChanged("IsRawHTML");

                    // ensure template is turned off with raw HTML is off
                    if (IsDeserializing == false)
                    {
                        // The template field is written directly, not through IsTemplateEnabled,
                        // so its setter and the cell rebuild it performs do not run here. The
                        // change is then announced separately through the three-argument
                        // RaisePropertyChanged overload.
                        if (_isRawHTML == false && _isTemplateEnabled == true)
                        {
                            _isTemplateEnabled = false;
                            RaisePropertyChanged(this, "IsTemplateEnabled", false);
                        }
                    }

                    // Validation depends on this flag: it decides the template checks,
                    // DisableTagValidation and whether the layout's own issues are included.
                    ValidationStateChanged();
                    
                    // When raw mode is switched on while a layout exists, the layout's rendering
                    // becomes the starting raw text. Assigning through base runs TextContentBase's
                    // setter rather than the override in this class. The layout itself stays
                    // assigned, so turning raw mode off again makes the Content getter return
                    // layout output once more.
                    if (_isRawHTML && _ContentLayout != null)
                    {
                        base.Content = ConvertLayoutToRawHTML();
                    }
                }
            }
        }
        
        /// <summary>
        /// Set true to have the options to edit the HTML template.
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("iTE", Order = 2)]
        [PelneRex.Shared.Serialization.FileMetaProperty("Is template enabled", "isTemplate")]
        public bool IsTemplateEnabled
        {
            get
            {
                return _isTemplateEnabled;
            }
            set
            {
                // Only a real change triggers the cell rebuild, notification and revalidation
                // below.
                if (_isTemplateEnabled != value)
                {
                    _isTemplateEnabled = value;
                    // This must come after the field assignment, because GetCellsFromSource reads
                    // IsTemplateEnabled. Enabling it produces cells only when IsRawHTML is true
                    // and Content is not blank. Disabling it always leaves an empty list.
                    this._Cells = GetCellsFromSource();
                    RaisePropertyChanged("IsTemplateEnabled");

                    ValidationStateChanged();
                }
            }
        }

        /// <inheritdoc/>
        [Localizable(false)]
        public override string GetUserPreview(TextPreviewParameters args)
        {
            try
            {
                // The preview is checked for an html tag without regard to case. A fragment such
                // as <p>Hi</p> gets a doctype, html and utf-8 meta wrapper, while a null preview
                // or one that already contains <html is returned unchanged.
                var raw = GetTextPreview(args);

                // If this is NOT a raw email, we need to ensure that the head tag is present so that Word opens the content correctly with no "message was from an invalid source error"
                // Required for Requirement 18122 - Support copy and paste of email content directly into Outlook.
                if (raw != null && raw.IndexOf("<html", StringComparison.InvariantCultureIgnoreCase) < 0)
                {
                    // For the input <p>Hi</p>, the result is the doctype line, the <html> line,
                    // the meta line, then <p>Hi</p> followed directly by the closing </html> line.
                    // The body text is appended without a trailing line break.
                    StringBuilder builder = new StringBuilder(128);
                    builder.AppendLine("<!DOCTYPE html>");
                    builder.AppendLine("<html>");
                    builder.AppendLine("<meta charset=\"utf-8\">"); // required for gif images
                    builder.Append(raw);
                    builder.AppendLine("</html>");
                    return builder.ToString();
                }

                return raw;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with its original stack trace, so
                // callers still see the failure. The other try/catch blocks in this class follow
                // the same pattern, except ConvertStreamToThumbnails and AddHTMLTitleIfMissing,
                // which return a fallback instead.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Generates a replica of the HTML string present within the current layout
        /// </summary>
        /// <returns>HTML string of a replica of the HTML string present within the current layout</returns>
        private string ConvertLayoutToRawHTML()
        {
            try
            {
                // The layout is rendered without a channel execution and split into a list of
                // string entries. The code below relies on two kinds of entry in that list: each
                // cell's HTMLTag appears as a whole entry, and embedded-object tags appear as
                // entries that begin with "({".
                var templateTags = TextContentBase.ParamatizeContent(this.ContentLayout!.GenerateHTML(null));
                this._embeddedObjects.Clear(); // Ensure the parent's embedded objects dictionary is emptied of any remnant values

                // Maps an entry index in templateTags to its replacement text. Replacements are
                // applied only after all cells are processed, so the IndexOf lookups for later
                // cells still see the unmodified entry list.
                Dictionary<int, string> mapping = new();
                foreach (var cell in _ContentLayout.Cells)
                {
                    if (cell.Content != null)
                    {
                        // A static HTMLContent cell is inlined: its own markup is copied in, and
                        // its embedded objects are re-registered on this asset. Every other cell
                        // content, including dynamic HTML, is embedded as a single object through
                        // EmbedObject.
                        if (cell.Content is HTMLContent 
                            && cell.Content.IsDynamic == false)
                        {
                            var subContent = cell.Content as HTMLContent;
                            var subContentTags = TextContentBase.ParamatizeContent(subContent!.Content);

                            Dictionary<int, string> replacement = new();
                            // For each object linked into the sub-content, EmbedObject registers
                            // it on this asset and returns its tag text. Every matching entry in
                            // the sub-content is then scheduled for replacement with that text.
                            // EmbedObject runs for each linked object even when no entry matches
                            // it.
                            foreach (var subObject in subContent.EmbeddedObjects.LinkedObjects)
                            {
                                string embeddedContent = this.EmbedObject(subObject.LinkedObject);
                                
                                for (int i = 0; i < subContentTags.Count; i++)
                                {
                                    string st = subContentTags[i];
                                    // An entry matches when it starts with "({", contains both ';'
                                    // and ':', and the text between the first ';' and the next ':'
                                    // parses as the object's key. For a made-up entry ({a;3:b, the
                                    // split on ';' gives "3:b", the split on ':' gives "3", and
                                    // the entry matches key 3.
                                    if (st.StartsWith("({") && st.Contains(';') && st.Contains(':'))
                                    {
                                        var parts = st.Split(';');
                                        if (parts.Length > 1)
                                        {
                                            parts = parts[1].Split(':');
                                            if (int.TryParse(parts[0], out int tagID) && tagID == subObject.Key)
                                            {
                                                replacement[i] = embeddedContent;
                                            }
                                        }
                                    }
                                    
                                }
                            }

                            // Replacements are applied after the scan, so replacing an entry
                            // cannot affect later key comparisons within the same sub-content.
                            foreach (var replace in replacement)
                            {
                                subContentTags[replace.Key] = replace.Value;
                            }
                        
                            StringBuilder builder2 = new StringBuilder(128);
                            foreach (var s in subContentTags)
                            {
                                builder2.Append(s);
                            }
                            
                            // For an inlined HTML cell only the first entry equal to the cell's
                            // HTMLTag is replaced. The branch for embedded objects below replaces
                            // every occurrence.
                            var index = templateTags.IndexOf(cell.HTMLTag);
                            if (index >= 0)
                            {
                                var content = builder2.ToString();
                                
                                if (!String.IsNullOrEmpty(content))
                                {
                                    try
                                    {
                                        // If the inlined markup is a whole document starting with
                                        // <html, it is parsed as XML and only the inner markup of
                                        // a direct body child is kept, so no nested html element
                                        // ends up inside the layout. Markup that is not
                                        // well-formed XML throws here, and the empty catch leaves
                                        // the content as it was.
                                        if (content.ToLower().TrimStart().StartsWith("<html"))
                                        {
                                            foreach (var e in XElement.Parse(content).Elements())
                                            {
                                                if (e.Name.LocalName.ToLower() == "body")
                                                {
                                                    var reader = e.CreateReader();
                                                    reader.MoveToContent();
                                                    content = reader.ReadInnerXml();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    // A StringBuilder never yields null, so this branch handles
                                    // only an empty sub-content, which replaces the cell tag with
                                    // nothing.
                                    content = "";
                                }
                                
                                mapping[index] = content;
                            }
                           
                        }
                        else
                        {
                            // The cell content is registered on this asset once, and the returned
                            // tag text replaces every entry equal to the cell's HTMLTag.
                            var embeddedContent = this.EmbedObject(cell.Content);
                            int index = templateTags.IndexOf(cell.HTMLTag);
                            while (index >= 0)
                            {
                                mapping[index] = embeddedContent;

                                // The search resumes after the current entry and stops once the
                                // last entry has been examined.
                                if (index < templateTags.Count - 1)
                                {
                                    index = templateTags.IndexOf(cell.HTMLTag, index + 1);
                                }
                                else
                                {
                                    index = -1;
                                }
                            }
                        }
                    }
                }

                // The replacements are applied in a single pass, and the entries are then
                // concatenated without separators to form the raw HTML.
                foreach (var map in mapping)
                {
                    templateTags[map.Key] = map.Value;
                }

                StringBuilder builder = new StringBuilder(128);
                foreach (var s in templateTags)
                {
                    builder.Append(s);
                }

                return builder.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Whether any embedded insert is a share button that shares the entire content
        /// </summary>
        private bool ContainsShareEntireContentButton
        {
            get
            {
                // True when any object returned by ContentContainerHelper.GetAllEmbeddedObjects is
                // an IContentInsert that is both a share button and set to share the entire
                // content. Each call enumerates the embedded objects again.
                return ContentContainerHelper.GetAllEmbeddedObjects(this).Where(obj => (obj is IContentInsert) && (obj as IContentInsert)!.IsShareContentButton && (obj as IContentInsert)!.IsEntireContentShared).Any();
            }
        }

        protected override string GetChannelSpecificContent(IActionInstanceChannelExecution actionInstance, bool isFullContent)
        {
            // In raw mode or with no layout, the stored content is used. Only a full-content
            // request that contains a share-entire-content button gets wrapped in a region tag,
            // with an empty name, the description "Shared email content" and true as the last
            // argument.
            if ((this.ContentLayout == null) || (this.IsRawHTML == true))
            {
                if (isFullContent == true)
                {
                    var table = ContentContainerHelper.GetAllEmbeddedObjects(this);
                    if (ContainsShareEntireContentButton)
                    {
                        return actionInstance.GenerateRegionTag(Content, "", "Shared email content", true);
                    }
                    else
                    {
                        return this.Content;
                    }
                }
                else
                {
                    return Content;
                }
            }
            else
            {
                // Unlike the Content getter, which renders the layout with a null action instance,
                // this path renders it for the given channel execution, so channel-specific output
                // is produced here.
                var output = this.ContentLayout.GenerateHTML(actionInstance);
                if (isFullContent && ContainsShareEntireContentButton)
                {
                    return actionInstance.GenerateRegionTag(output, "", "Shared email content", true);
                }
                return output;
            }
        }

        /// <summary>
        /// Checks if the current asset has dynamic content, including the HTML template!
        /// </summary>
        public override bool HasDynamicContent
        {
            get
            {
                // In layout mode the answer comes only from the cells: DynamicContent directly, an
                // IContentContainer reporting dynamic content, or an ExternalFileObject whose
                // FileReferences include either kind. Dynamic content in the raw Content string is
                // not considered in this branch.
                if (this._ContentLayout != null && this.IsRawHTML == false)
                {
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content != null && cell.Content is DynamicContent)
                        {
                            return true;
                        }
                        if (cell.Content != null && cell.Content is IContentContainer)
                        {
                            if ((cell.Content as IContentContainer)!.HasDynamicContent == true)
                            {
                                return true;
                            }
                        }
                        else if (cell.Content is ExternalFileObject)
                        {
                            var content = (cell.Content as ExternalFileObject)!;
                            if (content.FileReferences?.Any() == true)
                            {
                                foreach (var reference in content.FileReferences!)
                                {
                                    if (reference is DynamicContent)
                                    {
                                        return true;
                                    }
                                    else if (reference is IContentContainer && (reference as IContentContainer)!.HasDynamicContent == true)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    return false;
                }
                return base.HasDynamicContent;
            }
        }

        /// <summary>
        /// Checks if the email has any embedded contact attributes
        /// </summary>
        public override bool HasEmbeddedAttributes
        {
            get
            {
                // In layout mode a cell counts when its container reports embedded attributes, or
                // when one of an ExternalFileObject's FileReferences is such a container. Cells of
                // other kinds are ignored, and the result is false when no cell matches.
                if (this._ContentLayout != null && this.IsRawHTML == false)
                {
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content is IContentContainer)
                        {
                            var container = (cell.Content as IContentContainer)!;
                            if (container.HasEmbeddedAttributes == true)
                            {
                                return true;
                            }
                        }
                        else if (cell.Content is ExternalFileObject)
                        {
                            var content = (cell.Content as ExternalFileObject)!;
                            if (content.FileReferences != null)
                            {
                                foreach (var reference in content.FileReferences)
                                {
                                    var container = reference as IContentContainer;
                                    if (container != null && container.HasEmbeddedAttributes)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    return false;
                }
                return base.HasEmbeddedAttributes;
            }
        }

        /// <inheritdoc/>
        protected override bool SerializeContent
        {
            get
            {
                // The content string is serialized only when it is the source of truth, in raw
                // mode or with no layout. Otherwise the layout is serialized under "l", and
                // Content is regenerated from it on read.
                if (this._isRawHTML)
                {
                    return true;
                }

                if (this.ContentLayout == null)
                {
                    return true;
                }

                return false;
            }
        }
        
        /// <inheritdoc/>
        public override string Content 
        { 
            get
            {
                // In layout mode every read calls GenerateHTML(null) again, so repeated reads of
                // Content render the layout each time.
                if (this._isRawHTML)
                {
                    return base.Content;
                }

                if (this.ContentLayout == null)
                {
                    return base.Content;
                }

                return this.ContentLayout.GenerateHTML(null);
            }
            set
            {
                // The comparison is against the stored field, not the getter. In layout mode,
                // setting a value updates the stored string while the getter keeps returning
                // layout output.
                if (this._Content != value)
                {
                    this._Content = value;
                    // Order matters: the field is stored first, because GetCellsFromSource reads
                    // Content. The content change event then clears the link cache, and validation
                    // runs last against the new text and cells.
                    this._Cells = GetCellsFromSource();
                    RaisePropertyChanged("Content");
                    RaiseOnContentChange(this, new AssetContentChangeArgs());

                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// The content layout that overrides the HTML content wrappers.
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("l", PropogateSaveStatus = true, IsDynamic = true)]
        public ContentLayout? ContentLayout
        {
            get
            {
                return this._ContentLayout;
            }
            set
            {
                // Subscriptions move from the old layout to the new one, so only the current
                // layout's edit, validation and content events propagate to this asset. A null
                // value just detaches the old layout and returns the asset to using its stored
                // Content.
                if (this._ContentLayout != value)
                {
                    if (this._ContentLayout != null)
                    {
                        UnmonitorChildObjectEditStatusEvents(this._ContentLayout);
                        UnmonitorChildObjectValidationStatusEvents(this._ContentLayout);
                        this._ContentLayout.OnContentChange -= _ContentLayout_OnContentChange;
                        this._ContentLayout.OnHasDynamicContentChange -= _ContentLayout_OnHasDynamicContentChange;
                    }

                    this._ContentLayout = value;

                    if (this._ContentLayout != null)
                    {
                        MonitorChildObjectEditStatusEvents(this._ContentLayout);
                        MonitorChildObjectValidationStatusEvents(this._ContentLayout);
                        this._ContentLayout.OnContentChange += _ContentLayout_OnContentChange;
                        this._ContentLayout.OnHasDynamicContentChange += _ContentLayout_OnHasDynamicContentChange;
                    }

                    this.RaisePropertyChanged("ContentLayout");
                }
            }
        }

        private void _ContentLayout_OnHasDynamicContentChange(object? sender, EventArgs e)
        {
            // Re-announces the layout's dynamic content change as a HasDynamicContent property
            // change on this asset, without the property's value changing here.
            this.RaisePropertyChanged(this, "HasDynamicContent", false);
        }

        private void _ContentLayout_OnContentChange(object? sender, AssetContentChangeArgs e)
        {
            // The change is routed through this class's RaiseOnContentChange, so a layout edit
            // also clears the cached embedded links before observers are notified.
            this.RaiseOnContentChange(sender, e);
        }

        /// <summary>
        /// Set up default content layout for the asset
        /// </summary>
        public void UseDefaultContentLayout()
        {
            // The layout is assigned through the property first, so its event subscriptions are in
            // place before rows, columns and cells are added. The result is 800 wide with height
            // 0, and it uses a 5 by 5 grid.
            this.ContentLayout = new ContentLayout()
            {
                Width = 800,
                Height = 0
            };

            // The rows are sized 100, 100, default, 100 and 100. The columns below follow the same
            // pattern, so only the middle row and column have no fixed size.
            this.ContentLayout.RowDefinitions.Add(new ContentRowDefinition() { Height = 100 });
            this.ContentLayout.RowDefinitions.Add(new ContentRowDefinition() { Height = 100 });
            this.ContentLayout.RowDefinitions.Add(new ContentRowDefinition());
            this.ContentLayout.RowDefinitions.Add(new ContentRowDefinition() { Height = 100 });
            this.ContentLayout.RowDefinitions.Add(new ContentRowDefinition() { Height = 100 });

            this.ContentLayout.ColumnDefinitions.Add(new ContentColumnDefiniton() { Width = 100 });
            this.ContentLayout.ColumnDefinitions.Add(new ContentColumnDefiniton() { Width = 100 });
            this.ContentLayout.ColumnDefinitions.Add(new ContentColumnDefiniton());
            this.ContentLayout.ColumnDefinitions.Add(new ContentColumnDefiniton() { Width = 100 });
            this.ContentLayout.ColumnDefinitions.Add(new ContentColumnDefiniton() { Width = 100 });

            // Four empty cells cover the grid: a top band spanning all five columns over rows 0
            // and 1; in row 2, a left cell over columns 0 and 1 and a right cell starting at
            // column 2 and spanning three columns; and a bottom band over rows 3 and 4 across all
            // columns.
            this.ContentLayout.Cells.Add(new ContentCell() { ColumnSpan = 5, RowSpan = 2 });
            this.ContentLayout.Cells.Add(new ContentCell() { RowIndex = 2, ColumnSpan = 2 });
            this.ContentLayout.Cells.Add(new ContentCell() { RowIndex = 2, ColumnIndex = 2, ColumnSpan = 3 });
            this.ContentLayout.Cells.Add(new ContentCell() { RowIndex = 3, ColumnSpan = 5, RowSpan = 2 });
        }

        /// <summary>
        /// Gets the body of the current html, including body tags. 
        /// </summary>
        /// <returns>Gets the body content</returns>
        public XElement GetHTMLBody()
        {
            // Content must be well-formed XML or Parse throws. Only a direct child of the root
            // named exactly "body" is found, and when none exists Element returns null, which the
            // ! operator does not change.
            var doc = XElement.Parse(this.Content);
            return doc.Element("body")!;
        }

        /// <inheritdoc/>
        public override List<PreviewParameter> GetPreviewParameters(
            IDatabaseResolution defaultResolutionLevel,
            IAudienceDefinition dataflowDefinition,
            bool isRunTime)
        {
            try
            {
                // In layout mode, template snapshot parameters are collected first, then cell
                // parameters. Because CombinePreviewParameters keeps the first entry for each
                // attribute ID, a parameter defined by the template takes precedence over a cell's
                // parameter for the same attribute.
                if (this._ContentLayout != null && this.IsRawHTML == false)
                {
                    List<PreviewParameter> parameters = new List<PreviewParameter>();
                    
                    // Load from HTML content template first
                    if (this._ContentLayout.IsUsingHTMLTemplate && this._ContentLayout.TemplateSnapshot != null)
                    {
                        List<PreviewParameter> templateParameters = this._ContentLayout.TemplateSnapshot.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
                        CombinePreviewParameters(parameters, templateParameters);
                    }

                    // Load from HTML content parameters
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content is IParameterContainer)
                        {
                            var container = (cell.Content as IParameterContainer)!;
                            List<PreviewParameter> cellParameters = container.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
                            CombinePreviewParameters(parameters, cellParameters);
                        }
                        else if (cell.Content is ExternalFileObject)
                        {
                            var content = (cell.Content as ExternalFileObject)!;
                            if (content.FileReferences != null)
                            {
                                foreach (var reference in content.FileReferences)
                                {
                                    // Attributes referenced directly by an external file become
                                    // new preview parameters with type-based default values. Any
                                    // other reference that is a parameter container contributes
                                    // its own parameters through the same merge.
                                    var attr = reference as IAttribute;
                                    if (attr != null)
                                    {
                                        if (reference is AttributeMetaItem attributeMetaItem && attributeMetaItem.ParameterValue != null && attributeMetaItem.ParameterValue.UseSystemVariable)
                                        {
                                            // Skip appending system variables
                                        }
                                        else
                                        {
                                            var pp = new PreviewParameter(attr);
                                            // Default preview values by type: DateTime, Date and
                                            // Time get the current time; Integer and BigInteger
                                            // get 0; Decimal and Money get the double 0.0; Bool
                                            // gets false. Other types keep whatever
                                            // PreviewParameter's constructor assigned.
                                            if (pp.Attribute.DataType == ColumnDataType.DateTime || pp.Attribute.DataType == ColumnDataType.Date || pp.Attribute.DataType == ColumnDataType.Time)
                                            {
                                                pp.PreviewValue = DateTime.Now;
                                            }

                                            if (pp.Attribute.DataType == ColumnDataType.Integer || pp.Attribute.DataType == ColumnDataType.BigInteger)
                                            {
                                                pp.PreviewValue = 0;
                                            }

                                            if (pp.Attribute.DataType == ColumnDataType.Decimal || pp.Attribute.DataType == ColumnDataType.Money)
                                            {
                                                pp.PreviewValue = 0.0;
                                            }

                                            if (pp.Attribute.DataType == ColumnDataType.Bool)
                                            {
                                                pp.PreviewValue = false;
                                            }

                                            // The same attribute may be referenced by several
                                            // cells, and only the first occurrence is kept,
                                            // matched by attribute ID.
                                            if (parameters.Any(a => a.Attribute?.ID == attr.ID) == false)
                                            {
                                                parameters.Add(pp);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var container = reference as IParameterContainer;
                                        if (container != null)
                                        {
                                            List<PreviewParameter> cellParameters = container.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
                                            CombinePreviewParameters(parameters, cellParameters);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    return parameters;
                }

                return base.GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <inheritdoc/>
        public override List<PreviewParameter> GetRealtimeContentPreviewParameters()
        {
            try
            {
                // This follows the same order and merging as GetPreviewParameters, collecting the
                // template snapshot first and then the cells. Here no attribute is skipped for
                // using a system variable, and no Bool default is assigned.
                if (this._ContentLayout != null && this.IsRawHTML == false)
                {
                    List<PreviewParameter> parameters = new List<PreviewParameter>();

                    // Load from HTML content template first
                    if (this._ContentLayout.IsUsingHTMLTemplate && this._ContentLayout.TemplateSnapshot != null)
                    {
                        List<PreviewParameter> templateParameters = this._ContentLayout.TemplateSnapshot.GetRealtimeContentPreviewParameters();
                        CombinePreviewParameters(parameters, templateParameters);
                    }

                    // Load from HTML content parameters
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content != null && cell.Content is IParameterContainer)
                        {
                            List<PreviewParameter> cellParameters = (cell.Content as IParameterContainer)!.GetRealtimeContentPreviewParameters();
                            CombinePreviewParameters(parameters, cellParameters);
                        }
                        else if (cell.Content is ExternalFileObject)
                        {
                            var content = (cell.Content as ExternalFileObject)!;
                            if (content.FileReferences != null)
                            {
                                foreach (var reference in content.FileReferences)
                                {
                                    if (reference is IAttribute attr)
                                    {
                                        PreviewParameter pp = new PreviewParameter(attr);
                                        if (pp.Attribute.DataType == ColumnDataType.DateTime || pp.Attribute.DataType == ColumnDataType.Date || pp.Attribute.DataType == ColumnDataType.Time)
                                        {
                                            pp.PreviewValue = DateTime.Now;
                                        }

                                        if (pp.Attribute.DataType == ColumnDataType.Integer || pp.Attribute.DataType == ColumnDataType.BigInteger)
                                        {
                                            pp.PreviewValue = 0;
                                        }

                                        if (pp.Attribute.DataType == ColumnDataType.Decimal || pp.Attribute.DataType == ColumnDataType.Money)
                                        {
                                            pp.PreviewValue = 0.0;
                                        }

                                        // Deduplication is by attribute ID, so a later reference
                                        // to an attribute already collected from the template or
                                        // an earlier cell adds nothing.
                                        if (parameters.Any(a => a.Attribute?.ID == attr.ID) == false)
                                        {
                                            parameters.Add(pp);
                                        }
                                    }
                                    else
                                    {
                                        var container = reference as IParameterContainer;
                                        if (container != null)
                                        {
                                            List<PreviewParameter> cellParameters = container.GetRealtimeContentPreviewParameters();
                                            CombinePreviewParameters(parameters, cellParameters);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    return parameters;
                }
                
                return base.GetRealtimeContentPreviewParameters();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        
        /// <inheritdoc/>
        public override void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance)
        {
            try
            {
                // Each cell container, including containers reached through an
                // ExternalFileObject's FileReferences, adds to the same searchInstance in the
                // order of the Cells collection. Only the raw or no-layout case defers to the
                // base.
                if (this._ContentLayout != null && this.IsRawHTML == false)
                {
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content is IContentContainer)
                        {
                            var container = (cell.Content as IContentContainer)!;
                            container.BuildDynamicContentSearchInstance(searchInstance);
                        }
                        else if (cell.Content is ExternalFileObject)
                        {
                            var content = (cell.Content as ExternalFileObject)!;
                            if (content.FileReferences?.Any() == true)
                            {
                                foreach (var reference in content.FileReferences)
                                {
                                    var container = reference as IContentContainer;
                                    if (container != null)
                                    {
                                        container.BuildDynamicContentSearchInstance(searchInstance);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    base.BuildDynamicContentSearchInstance(searchInstance);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <inheritdoc/>
        public override void SetSmartAssetMetadata(
            BuildDyamicInstancesArgs args,
            List<DataReaderAttribute> row,
            SmartAssetSelection currentInstance)
        {
            try
            {
                // Passes the same args, row and currentInstance to every container cell and to
                // every container referenced by an external file cell. Cells that are neither kind
                // are not visited.
                if (this._ContentLayout != null && this.IsRawHTML == false)
                {
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content is IContentContainer)
                        {
                            var container = (cell.Content as IContentContainer)!;
                            container.SetSmartAssetMetadata(args, row, currentInstance);
                        }
                        else if (cell.Content is ExternalFileObject)
                        {
                            var content = (cell.Content as ExternalFileObject)!;
                            if (content.FileReferences?.Any() == true)
                            {
                                foreach (var reference in content.FileReferences)
                                {
                                    var container = reference as IContentContainer;
                                    if (container != null)
                                    {
                                        container.SetSmartAssetMetadata(args, row, currentInstance);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    base.SetSmartAssetMetadata(args, row, currentInstance);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <inheritdoc/>
        public override List<DynamicContentInstance> BuildDynamicContentInstances(
            BuildDyamicInstancesArgs args,
            out bool isLimitedByMax)
        {
            try
            {
                if (this._ContentLayout != null && this.IsRawHTML == false)
                {
                    isLimitedByMax = false;
                    // The returned collection is not used here, so the call is made only for its
                    // side effects.
                    GetUpdatedEmbeddedObjects();
                    var foundInstances = new List<List<DynamicContentInstance>>();

                    // A filter instance with at least one attribute is seeded as the first group,
                    // so it takes part in the combination alongside the cells' groups.
                    if (args.FilterInstance != null && args.FilterInstance.InstanceAttributes != null && args.FilterInstance.InstanceAttributes.Objects.Count > 0)
                    {
                        foundInstances.Add(new List<DynamicContentInstance>() { args.FilterInstance });
                    }

                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content != null && cell.Content is IContentContainer)
                        {                            
                            // Return content instance list for each block of HTML (allows PersonalizedLink to resolve to HTML)
                            List<DynamicContentInstance> found = (cell.Content as IContentContainer)!.BuildDynamicContentInstances(args, out isLimitedByMax);
                            // As soon as any container reports it was limited by the maximum, that
                            // container's own list is returned at once, and groups from other
                            // cells are not combined.
                            if (isLimitedByMax)
                            {
                                return found;
                            }
                            if (found.Count > 0)
                            {
                                foundInstances.Add(found);
                            }
                        }
                        else if(cell.Content is ExternalFileObject)
                        {
                            var content = (cell.Content as ExternalFileObject)!;
                            if (content.FileReferences?.Any() == true)
                            {
                                foreach (var reference in content.FileReferences)
                                {
                                    var container = reference as IContentContainer;
                                    if (container != null)
                                    {
                                        List<DynamicContentInstance> found = container.BuildDynamicContentInstances(args, out isLimitedByMax);
                                        if (isLimitedByMax)
                                        {
                                            return found;
                                        }
                                        if (found.Count > 0)
                                        {
                                            foundInstances.Add(found);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    // Each cell contributes a group of instances, and the helper combines the
                    // groups within MaxNumberOfInstances and sets isLimitedByMax. Empty groups
                    // were left out above, so a cell with no instances does not reduce the
                    // combination.
                    return ContentContainerHelper.GetDynamicContentInstances(foundInstances!, args.MaxNumberOfInstances, out isLimitedByMax);
                }
                else
                {
                    return base.BuildDynamicContentInstances(args, out isLimitedByMax);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Combines two collections of preview params, checking if a PreviewParameter with a duplicate attribute does not exist before adding
        /// </summary>
        /// <param name="masterList">The collection of PreviewParamters to add to.</param>
        /// <param name="newList">The collection of PreviewParameters to add from.</param>
        public static void CombinePreviewParameters(List<PreviewParameter> masterList, List<PreviewParameter> newList)
        {
            // First entry wins: an item is added only if no entry already in masterList has the
            // same attribute ID. Because masterList grows during the loop, duplicates within
            // newList are dropped too. For example, master {A} and new {A2, B, B2}, where A2 and
            // B2 share IDs with A and B, give {A, B}. Every parameter in both lists must have a
            // non-null Attribute.
            foreach (var pp in newList)
            {
                if (masterList.Where(p => p.Attribute.ID == pp.Attribute.ID).Any() == false)
                {
                    masterList.Add(pp);
                }                
            }
        }

        /// <inheritdoc/>
        public override List<Guid> GetDependentAttachmentIDs()
        {
            // In layout mode the attachment IDs come entirely from the layout, and any references
            // in the stored Content string are not consulted.
            if (this._ContentLayout != null && _isRawHTML == false)
            {
                return _ContentLayout.GetDependentAttachmentIDs();
            }
            return base.GetDependentAttachmentIDs();
        }

        /// <summary>
        /// Gets all the embedded objects used in an email.
        /// </summary>
        public override List<T> GetEmbeddedObjects<T>()
        {
            // A cell content that is itself a T is added and not searched further. Otherwise
            // containers are searched recursively, and external file references are checked as T
            // or searched as containers. Results follow the order of the Cells collection and may
            // contain repeats.
            if (this._ContentLayout != null && _isRawHTML == false)
            {
                var embeddedObjects = new List<T>();
                foreach (var cell in this._ContentLayout.Cells)
                {
                    if (cell.Content != null)
                    {
                        if (cell.Content is T)
                        {
                            embeddedObjects.Add((T)cell.Content);
                        }
                        else
                        {
                            if (cell.Content is IContentContainer container)
                            {
                                embeddedObjects.AddRange(container.GetEmbeddedObjects<T>());
                            }
                            else if (cell.Content is ExternalFileObject)
                            {
                                var content = (cell.Content as ExternalFileObject)!;
                                if (content.FileReferences?.Any() == true)
                                {
                                    foreach (var reference in content.FileReferences)
                                    {
                                        if (reference is T)
                                        {
                                            embeddedObjects.Add((T)reference);
                                        }
                                        else
                                        {
                                            if (reference is IContentContainer container2)
                                            {
                                                embeddedObjects.AddRange(container2.GetEmbeddedObjects<T>());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return embeddedObjects;
            }
            return base.GetEmbeddedObjects<T>();
        }

        /// <summary>
        /// Gets all the embedded objects used in the content, including the embedded objects used within inner content.
        /// </summary>
        public override List<EmbeddedObject> GetAllEmbeddedObjects()
        {
            if (this._ContentLayout != null && _isRawHTML == false)
            {
                var embeddedObjects = new List<EmbeddedObject>();
                
                // Cells are visited in row order and then column order, so objects follow reading
                // order. Cells without content are skipped.
                foreach (var cell in this._ContentLayout.Cells.OrderBy(cell => cell.RowIndex).ThenBy(cell => cell.ColumnIndex).ToList())
                {
                    if (cell.Content == null)
                    {
                        continue;
                    }
                    // Static text content is expanded into its own embedded objects. Dynamic
                    // content, WebSlot and ExternalFileObject cells become one wrapper each,
                    // carrying the cell's ContentFormat. Cell content matching neither branch
                    // contributes nothing.
                    if (cell.Content!.IsDynamic == false && cell.Content is ITextContent)
                    {
                        // If the cell contains a text content, get all its embedded objects
                        embeddedObjects.AddRange((cell.Content as ITextContent)!.GetAllEmbeddedObjects());
                    }
                    else if (cell.Content!.IsDynamic || cell.Content is WebSlot || cell.Content is ExternalFileObject)
                    {
                        // Every wrapper gets Key 1, so keys are not unique across cells; ContentID
                        // and LinkedObject identify the content.
                        embeddedObjects.Add(new EmbeddedObject
                        {
                            ContentID = cell.Content!.ID,
                            Key = 1,
                            LinkedObject = cell.Content,
                            ContentFormat = cell.ContentFormat
                        });
                    }
                }

                return embeddedObjects;
            }
            return base.GetAllEmbeddedObjects();
        }

        /// <summary>
        /// Attempt to find the cell within the Content Layout that includes the matching ID
        /// </summary>
        /// <param name="contentID">The unique ID of the content</param>
        /// <returns>May return NULL if the ID is not present</returns>
        public ContentCell? GetCellFromContent(Guid contentID)
        {
            if (this._ContentLayout != null && _isRawHTML == false)
            {
                // Returns the first cell in collection order whose content has this ID. In raw
                // mode or with no layout, the result is null even if a layout is assigned.
                return _ContentLayout.Cells.Where(cell => cell.Content != null && cell.Content!.ID == contentID).FirstOrDefault();
            }
            return null;
        }

        /// <inheritdoc/>
        public override List<EmbeddedImageURL> GetEmbeddedImageContent(List<DynamicContentInstanceAttribute>? previewValues, bool isOutboundRuntime, bool isPreviewOnly)
        {
            // Forwards with isOutboundRuntime fixed to false and with multimedia included, so
            // audio and video entries are kept in the result.
            return this.GetHTMLImageContent(previewValues, false, true, isPreviewOnly);
        }

        /// <summary>
        /// Get the list of embedded images contained within the asset.
        /// </summary>
        public List<EmbeddedImageURL> GetHTMLImageContent(List<DynamicContentInstanceAttribute>? previewValues, bool isOutboundRuntime, bool includeMultiMedia, bool isPreviewOnly)
        {
            try
            {
                // Keyed by content ID, so each image appears once and a later entry replaces an
                // earlier one. Template snapshot images are added first, so a cell image with the
                // same ID overrides the template's entry.
                var addedImages = new Dictionary<Guid, EmbeddedImageURL>();

                if (this._ContentLayout != null && _isRawHTML == false)
                {
                    if (this._ContentLayout.IsUsingHTMLTemplate && this._ContentLayout.TemplateSnapshot != null)
                    {
                        foreach (var img in this._ContentLayout.TemplateSnapshot.GetHTMLImageContent(previewValues, isOutboundRuntime, includeMultiMedia, isPreviewOnly))
                        {
                            addedImages[img.ImageFile.ID] = img;
                        }
                    }

                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content != null)
                        {
                            // The cell's format is attached only when it is an ImageContentFormat;
                            // any other format leaves ImageFormat null.
                            ImageContentFormat? formatter = null;
                            if (cell.ContentFormat != null)
                            {
                                var imf = cell.ContentFormat as ImageContentFormat;
                                if (imf != null)
                                {
                                    formatter = imf;
                                }
                            }

                            if (cell.Content is ImageContentFile)
                            {
                                var image = cell.Content as ImageContentFile;
                                addedImages[cell.Content.ID] = new EmbeddedImageURL { ImageFile = image!, ImageName = cell.Content.Name, ImageFormat = formatter };
                            }
                            else if (cell.Content is ExternalFileObject
                                && (((ExternalFileObject)cell.Content).SubTypeName == "Image"
                                || ((ExternalFileObject)cell.Content).SubTypeName == "Audio"
                                || ((ExternalFileObject)cell.Content).SubTypeName == "Video"))
                            {
                                var content = (cell.Content as ExternalFileObject)!;
                                // Publicly accessible external media with a non-empty FileURL is
                                // left out of the list.
                                if (content.IsPubliclyAccessible == true && content.FileURL != null && content.FileURL.Length > 0)
                                {
                                    continue;
                                }

                                addedImages[cell.Content.ID] = new EmbeddedImageURL { ImageFile = cell.Content, ImageName = cell.Content.Name, ImageFormat = formatter };
                            }
                            else if (cell.Content is IContentContainer)
                            {
                                var addedSubList = (cell.Content as IContentContainer)!.GetEmbeddedImageContent(previewValues, isOutboundRuntime, isPreviewOnly);
                                foreach (var img in addedSubList)
                                {
                                    addedImages[img.ImageFile.ID] = img;
                                }
                            }
                            else if (cell.Content is ExternalFileObject)
                            {
                                var content = (cell.Content as ExternalFileObject)!;
                                if (content.FileReferences != null)
                                {
                                    foreach (var reference in content.FileReferences)
                                    {
                                        if (reference is ImageContentFile)
                                        {
                                            var image = reference as ImageContentFile;
                                            addedImages[reference.ID] = new EmbeddedImageURL { ImageFile = image!, ImageName = reference.Name, ImageFormat = formatter };
                                        }
                                        else if (reference is IContentContainer)
                                        {
                                            var addedSubList = (reference as IContentContainer)!.GetEmbeddedImageContent(previewValues, isOutboundRuntime, isPreviewOnly);
                                            foreach (var img in addedSubList)
                                            {
                                                addedImages[img.ImageFile.ID] = img;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In raw mode or with no layout, images come from the asset's embedded
                    // objects. Nested containers are queried here with an empty preview value
                    // list, not previewValues.
                    var objs = GetUpdatedEmbeddedObjects();
                    foreach (var obj in objs.LinkedObjects)
                    {
                        ImageContentFormat? formatter = null;
                        if (obj.ContentFormat != null)
                        {
                            var imf = obj.ContentFormat as ImageContentFormat;
                            if (imf != null)
                            {
                                formatter = imf;
                            }
                        }

                        // Include full image and thumbnails
                        if (obj.LinkedObject is IImageContent)
                        {
                            addedImages[obj.LinkedObject.ID] = new EmbeddedImageURL { ImageFile = obj.LinkedObject, ImageName = obj.LinkedObject.Name, ImageFormat = formatter };
                        }
                        else if (obj.LinkedObject is ExternalFileObject
                            && (((ExternalFileObject)obj.LinkedObject).SubTypeName == "Image"
                            || ((ExternalFileObject)obj.LinkedObject).SubTypeName == "Audio"
                            || ((ExternalFileObject)obj.LinkedObject).SubTypeName == "Video"))
                        {
                            ExternalFileObject eo = (ExternalFileObject)obj.LinkedObject;
                            if (eo.IsPubliclyAccessible == true && eo.FileURL != null && eo.FileURL.Length > 0)
                            {
                                continue;
                            }

                            addedImages[obj.LinkedObject.ID] = new EmbeddedImageURL { ImageFile = obj.LinkedObject, ImageName = obj.LinkedObject.Name, ImageFormat = formatter };
                        }
                        else if (obj.LinkedObject is ExternalFileObject
                            && ((ExternalFileObject)obj.LinkedObject).SubTypeName == "Rich Text")
                        {
                            // For speed optimization, use the collection of Attachment identifiers used in the content's serialization header. 
                            // This can eliminate the need to deserialize the Rich Text content to find the Image Content.
                            var content = (obj.LinkedObject as ExternalFileObject)!;
                            if (content.FileReferences?.Count > 0)
                            {
                                foreach (var reference in content.FileReferences)
                                {
                                    if (reference is IImageContent)
                                    {
                                        addedImages[reference.ID] = new EmbeddedImageURL { ImageFile = reference, ImageName = reference.Name, ImageFormat = formatter };
                                    }
                                    else
                                    {
                                        if (reference is IContentContainer)
                                        {
                                            var addedSubList = (reference as IContentContainer)!.GetEmbeddedImageContent(new List<DynamicContentInstanceAttribute>(), isOutboundRuntime, isPreviewOnly);
                                            foreach (var img in addedSubList)
                                            {
                                                addedImages[img.ImageFile.ID] = img;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (obj.LinkedObject is IContentContainer)
                        {
                            var addedSubList = (obj.LinkedObject as IContentContainer)!.GetEmbeddedImageContent(new List<DynamicContentInstanceAttribute>(), isOutboundRuntime, isPreviewOnly);
                            foreach (var img in addedSubList)
                            {
                                addedImages[img.ImageFile.ID] = img;
                            }
                        }
                        else if (obj.LinkedObject is IContentInsert 
                            && ((IContentInsert)obj.LinkedObject).ImageResource != null
                            && ((IContentInsert)obj.LinkedObject).ImageResource is IImageContent)
                        {
                            // An insert whose image resource is an image content is added under
                            // the resource's ID, without a format.
                            IDigitalContent img = ((IContentInsert)obj.LinkedObject).ImageResource!;
                            addedImages[img.ID] = new EmbeddedImageURL { ImageFile = img, ImageName = img.Name };
                        }
                        else if (obj.LinkedObject is IContentInsert
                            && ((IContentInsert)obj.LinkedObject).ImageResource != null
                            && ((IContentInsert)obj.LinkedObject).ImageResource is ExternalFileObject
                            && ((ExternalFileObject)((IContentInsert)obj.LinkedObject).ImageResource!).SubTypeName == "Image")
                        {
                            ExternalFileObject img = (ExternalFileObject)((IContentInsert)obj.LinkedObject).ImageResource!;
                            // The same public-URL rule as for media files: an Image external file
                            // with public access and a non-empty FileURL is not added.
                            if (img.IsPubliclyAccessible != true || String.IsNullOrEmpty(img.FileURL))
                            {
                                addedImages[img.ID] = new EmbeddedImageURL { ImageFile = img, ImageName = img.Name };
                            }
                        }
                    }
                }

                List<EmbeddedImageURL> images = new List<EmbeddedImageURL>();
                
                foreach (var img in addedImages)
                {
                    // When multimedia is excluded, only Audio and Video external files are
                    // dropped. Image entries and non-external images are always returned.
                    if (includeMultiMedia == false)
                    {
                        if (img.Value.ImageFile != null && img.Value.ImageFile is ExternalFileObject && (img.Value.ImageFile.SubTypeName == "Audio" || img.Value.ImageFile.SubTypeName == "Video"))
                        {
                            continue;
                        }
                    }
                    images.Add(img.Value);
                }
                return images;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Get the list of embedded universal assets (HTML, text, rich text) contained within the asset.
        /// </summary>
        public override List<ExternalFileObject> GetEmbeddedExternalTextContent(List<DynamicContentInstanceAttribute>? previewValues)
        {
            try
            {
                // Results are not deduplicated, so an asset referenced by two cells appears twice.
                // Only HTML, Text and Rich Text external files are collected, and containers are
                // searched for the same subtypes.
                List<ExternalFileObject> foundAssets = new List<ExternalFileObject>();

                if (this._ContentLayout != null && _isRawHTML == false)
                {
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content != null)
                        {
                            if (cell.Content is ExternalFileObject content
                                && (content.SubTypeName == "HTML" || content.SubTypeName == "Text" || content.SubTypeName == "Rich Text"))
                            {
                                foundAssets.Add(content);
                            }
                            else if (cell.Content is IContentContainer)
                            {
                                var addedSubList = (cell.Content as IContentContainer)!.GetEmbeddedExternalTextContent(previewValues);
                                foreach(var found in addedSubList)
                                {
                                    foundAssets.Add(found);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In raw mode or with no layout, the embedded objects supply the candidates.
                    // previewValues is passed through to nested containers unchanged.
                    var objs = GetUpdatedEmbeddedObjects();
                    foreach (var obj in objs.LinkedObjects)
                    {
                        if (obj.LinkedObject is ExternalFileObject content
                            && (content.SubTypeName == "HTML" || content.SubTypeName == "Text" || content.SubTypeName == "Rich Text"))
                        {
                            foundAssets.Add(content);
                        }
                        else if (obj.LinkedObject is IContentContainer)
                        {
                            var addedSubList = (obj.LinkedObject as IContentContainer)!.GetEmbeddedExternalTextContent(previewValues);
                            foreach(var found in addedSubList)
                            {
                                foundAssets.Add(found);
                            }
                        }
                    }
                }

                return foundAssets;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <inheritdoc/>
        protected override EmbeddedObjects GetUpdatedEmbeddedObjects(out List<string> issues)
        {
            try
            {
                if (this._ContentLayout != null && _isRawHTML == false)
                {
                    // In layout mode, the layout's embedded objects are returned with an empty
                    // issue list, and HasDynamicContent is re-announced because the set of
                    // embedded objects may have changed.
                    issues = new List<string>();
                    RaisePropertyChanged(this, "HasDynamicContent", false);
                    return this._ContentLayout.GetEmbeddedObjects();
                }

                return base.GetUpdatedEmbeddedObjects(out issues);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <inheritdoc/>
        public override void SetWebTemplate(ref WebTemplate webTemplate)
        {
            try
            {
                if (this._ContentLayout != null && _isRawHTML == false)
                {
                    // The reference is passed on, so the layout or the base can assign a different
                    // WebTemplate instance back to the caller's variable.
                    this._ContentLayout.SetWebTemplate(ref webTemplate);
                }
                else
                {
                    base.SetWebTemplate(ref webTemplate);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        
        /// <summary>
        /// Update the embedded objects collection
        /// </summary>
        public void UpdateEmbeddedObjectCollection()
        {
            try
            {
                // Public entry point to the base UpdateEmbeddedObjects, adding the class's
                // log-then-rethrow handling.
                UpdateEmbeddedObjects();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <inheritdoc/>
        protected override EmbeddedObjects GetEmbeddedObjectsForPreview()
        {
            // Same source as GetUpdatedEmbeddedObjects in layout mode, but without raising the
            // HasDynamicContent notification.
            if (this._ContentLayout != null && _isRawHTML == false)
            {
                return this._ContentLayout.GetEmbeddedObjects();
            }

            return base.GetEmbeddedObjectsForPreview();
        }

        public override string SubTypeName => "HTML";

        /// <inheritdoc/>
        protected override bool DisableTagValidation
        {
            get
            {
                // Raw HTML skips the base class's tag validation, so hand-written markup is not
                // checked for tags.
                return this._isRawHTML;
            }
        }

        /// <inheritdoc/>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;

                // IContent
                if (IsEmptyContentAllowed == false && IsLocalizedAsset == false && HasHTMLContent == false)
                {
                    issues.Add(ValidationIssue.PleaseProvideSomeContent());
                }


                // ILocalizableAsset
                if (IsLocalizableAsset && !IsLocalizedAsset && HasLocalizedVariants)
                {
                    // Each localized HTML variant is validated in full, so its issues appear in
                    // this asset's list, plus an empty-content issue naming the variant. Variants
                    // that are not HTMLContent are skipped.
                    foreach (var named in this.LocalizedAssets)
                    {
                        HTMLContent? variant = named.Asset as HTMLContent;
                        if (variant != null)
                        {
                            issues.AddRange(variant.ValidationIssues);

                            // Check text
                            if (IsEmptyContentAllowed == false && variant.HasHTMLContent == false)
                            {
                                issues.Add(ValidationIssue.PleaseProvideSomeContent() + " for " + named.Name + " variant");
                            }                            
                        }
                    }
                }

                // If template table is enabled
                if (IsTemplateEnabled)
                {
                    // The template checks form a chain, so at most one template issue is reported:
                    // raw mode off first, then no parsed cells, then duplicate cell names.
                    if (IsRawHTML == false)
                    {
                        issues.Add(ValidationIssue.OnlyRawHtmlCanBeUsedAsAnEmailTemplate());
                    } 
                    else if (this._Cells == null || this._Cells.Any() == false)
                    {
                        issues.Add(ValidationIssue.NoEditableCellsAreDefinedInTheHTMLContent());
                    }
                    else if (ContainsDuplicateCellNames == true)
                    {
                        issues.Add(ValidationIssue.SameCellNameIsBeingUsedForMultipleTemplateCells());
                    }
                }

                if (this._ContentLayout != null && _isRawHTML == false)
                {
                    issues.AddRange(this._ContentLayout.ValidationIssues);
                }

                return issues;
            }
        }

        /// <summary>
        /// Get the value for if the HTML contains content
        /// </summary>
        /// <returns>Returns false if the content is blank</returns>
        public bool HasHTMLContent
        {
            get
            {
                // In raw mode or with no layout, content that is empty, null or exactly
                // <html></html> in any letter case counts as empty. Whitespace between those tags
                // counts as content.
                if (_isRawHTML || ContentLayout == null)
                {
                    if (String.IsNullOrEmpty(this.Content) || this.Content!.ToUpper() == "<HTML></HTML>")
                    {
                        return false;
                    }
                    return true;
                }
                else if (this._ContentLayout != null && this._ContentLayout.HasContent == false)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Check the current HTML has any inner content within the tags
        /// </summary>
        public static bool HasContent(XElement elemCurrentBody)
        {
            // Looks for element names DIV and P in capitals; XML names are case-sensitive, so
            // lowercase div and p are not matched. A P counts when its Value, which includes the
            // text of its descendants, is non-empty. Nested DIVs are searched recursively. For
            // example, <body><DIV><DIV><P>x</P></DIV></DIV></body> returns true at the second
            // level.
            foreach (XElement elemDiv in elemCurrentBody.Elements("DIV"))
            {
                foreach (XElement elemParagraph in elemDiv.Elements("P"))
                {
                    if (!string.IsNullOrEmpty(elemParagraph.Value))
                    {
                        return true;
                    }
                }

                if (HasContent(elemDiv))
                    return true;
            }

            return false;
        }

        /// <inheritdoc/>
        public override string EmbeddedTag => "HTML";

        /// <summary>
        /// Get a list of embedded hyperlinks contained within the email. The List returned will include both partial and complete hyperlinks.
        /// Partial hyperlinks are usually generated by editors that allow hyperlinks without "http". The associated address may be resolved when 
        /// an actual creation the email; thus it is necessary to determine bounce back address matches.
        /// </summary>
        public override List<EmbeddedLink> EmbeddedLinks
        {         
            get
            {
                if (_embeddedLinksCache != null)
                {
                    // Callers get a copy, so changes to the returned list do not alter the cache.
                    return new List<EmbeddedLink>(_embeddedLinksCache);
                }

                List<EmbeddedLink> embeddedLinks = new List<EmbeddedLink>();

                if (this._ContentLayout != null && _isRawHTML == false)
                {
                    // Load from HTML content template first
                    if (this._ContentLayout.IsUsingHTMLTemplate && this._ContentLayout.TemplateSnapshot != null)
                    {
                        // In layout mode the template snapshot's links come first, so a cell link
                        // with the same MatchAddress as a template link is dropped.
                        embeddedLinks = this._ContentLayout.TemplateSnapshot.EmbeddedLinks;
                    }

                    // Load from HTML content parameters
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        if (cell.Content is IContentContainer)
                        {
                            var container = (cell.Content as IContentContainer)!;
                            foreach (EmbeddedLink link in container.EmbeddedLinks)
                            {
                                if (embeddedLinks.Where(l => l.MatchAddress == link.MatchAddress).Any() == false)
                                {
                                    embeddedLinks.Add(link);
                                }
                            }
                        }
                        else if (cell.Content is ExternalFileObject)
                        {
                            var content = (cell.Content as ExternalFileObject)!;
                            if (content.FileReferences != null)
                            {
                                foreach (var reference in content.FileReferences)
                                {
                                    var container = reference as IContentContainer;
                                    if (container != null)
                                    {
                                        foreach (EmbeddedLink link in container.EmbeddedLinks)
                                        {
                                            if (embeddedLinks.Where(l => l.MatchAddress == link.MatchAddress).Any() == false)
                                            {
                                                embeddedLinks.Add(link);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Each parameter's preview value becomes its attribute name in brackets, so
                    // attribute placeholders stay visible in the rendered text instead of being
                    // filled with data.
                    List<PreviewParameter> parameters = this.GetPreviewParameters();
                    foreach (var p in parameters)
                    {
                        p.PreviewValue = $"[{p.AttributeName}]";
                    }

                    var content = this.GetTextPreview(parameters, dateFormat: "d");

                    // Each personalized link is keyed by its own rendered HTML, lowercased and
                    // rendered with the same parameters and date format as the content. An anchor
                    // found in the lowered content can then be looked up by its exact text.
                    var relativeLinks = ContentContainerHelper.GetAllEmbeddedObjects(this).Where(item => item is PersonalizedLink).Select(item => ((PersonalizedLink)item)).ToList();
                    Dictionary<string, PersonalizedLink> relativeLinkDictionary = new Dictionary<string, PersonalizedLink>();
                    foreach (var rel in relativeLinks)
                    {
                        relativeLinkDictionary[rel!.GenerateHTML().GetTextPreview(parameters, dateFormat: "d").ToLower()] = rel;
                    }

                    if (String.IsNullOrEmpty(content) == false)
                    {
                        // The search runs on lowercased content, so Address, Alias and Text taken
                        // from the match are lowercase. Singleline lets an anchor span several
                        // lines, and the lazy pattern ends each match at the first </a>.
                        foreach (Match match in Regex.Matches(content.ToLower(), "(<a.*?>.*?</a>)", RegexOptions.Singleline))
                        {
                            if (match.Groups.Count >= 2)
                            {
                                var link = match.Groups[1].Value;

                                EmbeddedLink embeddedLink = new EmbeddedLink();

                                var linkMatch = Regex.Match(link, "href=\\\"(.*?)\\\"", RegexOptions.Singleline);
                                // Only double-quoted href values starting with http are kept,
                                // which also covers https. Anchors with relative, mailto or
                                // single-quoted links are skipped.
                                if (linkMatch.Success && linkMatch.Groups.Count >= 2 && !String.IsNullOrEmpty(linkMatch.Groups[1].Value) && linkMatch.Groups[1].Value.ToLower().StartsWith("http"))
                                {

                                    embeddedLink.Address = linkMatch.Groups[1].Value;

                                    var aliasMatch = Regex.Match(link, "alias=\\\"(.*?)\\\"", RegexOptions.Singleline);
                                    if (aliasMatch.Success && aliasMatch.Groups.Count >= 2)
                                    {
                                        embeddedLink.Alias = aliasMatch.Groups[1].Value;
                                    }

                                    // Link text is the anchor markup with every tag and its
                                    // surrounding whitespace removed. For example, <a href="...">
                                    // <b>Buy</b> now</a> gives "buy now" after lowercasing.
                                    embeddedLink.Text = Regex.Replace(link, "\\s*<.*?>\\s*", "", RegexOptions.Singleline);

                                    if (!String.IsNullOrEmpty(embeddedLink.Address))
                                    {
                                        int valueIndex = content.ToLower().IndexOf(embeddedLink.Address, match.Index);
                                        if (valueIndex > 0)
                                        {
                                            embeddedLink.OriginalAddress = content.Substring(valueIndex, embeddedLink.Address.Length);
                                        }
                                        else
                                        {
                                            embeddedLink.OriginalAddress = embeddedLink.Address;
                                        }

                                        // Anchors rendered from a personalized link take that
                                        // link's resolved address, match address, URL attributes,
                                        // tracking and goal settings, replacing the values parsed
                                        // from the markup.
                                        if (relativeLinkDictionary.ContainsKey(link))
                                        {
                                            embeddedLink.Address = relativeLinkDictionary[link].ResolvedAddress;
                                            embeddedLink.OriginalAddress = relativeLinkDictionary[link].ResolvedAddress;
                                            embeddedLink.MatchAddress = relativeLinkDictionary[link].MatchAddress;
                                            embeddedLink.URLAttributes = (new List<URLAttribute>(relativeLinkDictionary[link].URLAttributes));
                                            embeddedLink.TrackViaRealtime = relativeLinkDictionary[link].TrackViaRealtime;
                                            embeddedLink.IsGoal = relativeLinkDictionary[link].IsGoal;

                                            if (relativeLinkDictionary[link].IsDynamicLink)
                                            {
                                                // A dynamic link whose smart asset is activated for
                                                // outbound realtime is tracked through realtime, and
                                                // its publish ID stands as the original address.
                                                var smartAsset = relativeLinkDictionary[link].DynamicLink as IWebDynamicContent;
                                                if (smartAsset != null && smartAsset.IsOutboundRealtimeActivated)
                                                {
                                                    embeddedLink.TrackViaRealtime = true;
                                                    embeddedLink.OriginalAddress = smartAsset.PublishID.ToString();
                                                }
                                            }
                                        }

                                        embeddedLink.Address = embeddedLink.Address.TrimEnd(new char[] { '/' });

                                        if (embeddedLinks.Where(l => l.MatchAddress == embeddedLink.MatchAddress).Any() == false)
                                        {
                                            embeddedLinks.Add(embeddedLink);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    // Links inside embedded containers, and inside containers referenced by
                    // embedded external files, are added after the anchors parsed from the
                    // content, keeping only the first link per MatchAddress.
                    foreach (var obj in this.EmbeddedObjects.LinkedObjects)
                    {
                        if (obj.LinkedObject is IContentContainer)
                        {
                            foreach (EmbeddedLink link in (obj.LinkedObject as IContentContainer)!.EmbeddedLinks)
                            {
                                if (embeddedLinks.Where(l => l.MatchAddress == link.MatchAddress).Any() == false)
                                {
                                    embeddedLinks.Add(link);
                                }
                            }
                        }
                        else if (obj.LinkedObject is ExternalFileObject)
                        {
                            var externalFile = (obj.LinkedObject as ExternalFileObject)!;
                            if (externalFile.FileReferences != null)
                            {
                                foreach (var reference in externalFile.FileReferences)
                                {
                                    var container = reference as IContentContainer;
                                    if (container != null)
                                    {
                                        foreach (EmbeddedLink link in container.EmbeddedLinks)
                                        {
                                            if (embeddedLinks.Where(l => l.MatchAddress == link.MatchAddress).Any() == false)
                                            {
                                                embeddedLinks.Add(link);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Cached in ascending order of address length. For example, addresses of 20, 12
                // and 31 characters are stored in the order 12, 20, 31. Every collected link must
                // have a non-null Address.
                _embeddedLinksCache = embeddedLinks.OrderBy(l => l.Address.Length).ToList();
                return new List<EmbeddedLink>(_embeddedLinksCache);
            }
        }
        
        /// <summary>
        /// Get HTML preview with links to form actions that are generated by HTMLBodyParser
        /// </summary>
        /// <param name="configSettings">Config items</param>
        /// <param name="attributes">List of attributes to redefine bounce back addresses with</param>
        /// <param name="images">Embedded images</param>
        /// <returns>HTML content preview</returns>
        public string GetTextPreviewWithUpdatedFormLinks(
            Dictionary<string, object> configSettings,
            List<DynamicContentInstanceAttribute> attributes,
            List<EmbeddedImageURL> images)
        {
            try
            {
                // A missing RealtimeAPIAddress key leaves the host empty. A value stored under the
                // key that is not a string throws at the cast.
                string hostServer = string.Empty;
                if (configSettings.ContainsKey("RealtimeAPIAddress"))
                {
                    hostServer = (string)configSettings["RealtimeAPIAddress"];
                }

                List<WebFormContent> webFormContentItems = ContentContainerHelper.GetAllEmbeddedObjects(this).Where(obj => (obj is WebFormContent)).Select(obj => (WebFormContent)obj).ToList();

                // The preview uses the sortable date format "s" and the given images. Form action
                // links are rewritten only when web forms are among the embedded objects;
                // otherwise the preview is returned unchanged.
                var content = this.GetTextPreview(attributes, images, dateFormat: "s");
                if (webFormContentItems.Any())
                {
                    string submissionProcessUrl = string.Empty;
                    if (configSettings.ContainsKey("FormSubmissionProcessingURL"))
                    {
                        submissionProcessUrl = (string)configSettings["FormSubmissionProcessingURL"];
                    }

                    // The submission URL is an empty string unless FormSubmissionProcessingURL is
                    // configured, and redirect URLs are not used in this rewrite.
                    content = WebFormContent.ApplyRuntimeFormActionLink(
                        bodyHTML: content!,
                        processorServer: hostServer,
                        formActionOverride: submissionProcessUrl,
                        webForms: webFormContentItems,
                        useRedirectURL: false);
                }

                return content!;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        #region Content layout methods

        /// <summary>
        /// The editable template cells found in the raw HTML content.
        /// </summary>
        public List<ContentCell> Cells
        {
            get
            {
                // Never returns null, so callers can enumerate the cells without checking. Before
                // any rebuild the result is a fresh empty list.
                if (_Cells == null)
                {
                    return new List<ContentCell>();
                }

                return _Cells;
            }
        }

        /// <summary>
        /// Reset to false at the start of each full rebuild and set by the per-tag parser when a
        /// cell id repeats. ValidationIssues reads it to report duplicate cell names.
        /// </summary>
        private bool ContainsDuplicateCellNames { get; set; }

        private List<ContentCell>? GetCellsFromSource()
        {
            try
            {
                List<ContentCell>? cells = new List<ContentCell>();
                ContainsDuplicateCellNames = false;
                // Cells are parsed only for an enabled template in raw mode with non-blank
                // Content. Any other state yields an empty list, which validation treats as having
                // no editable cells.
                if (IsTemplateEnabled == false || IsRawHTML == false || (String.IsNullOrWhiteSpace(Content)))
                {
                    return cells;
                }

                if (!string.IsNullOrWhiteSpace(Content))
                {
                    // Div cells are collected before span cells into the same list, so a span
                    // whose id matches a div's id counts as a duplicate and is dropped.
                    GetCellsFromSource(cells, "div");
                    GetCellsFromSource(cells, "span");
                }
                return cells;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private void GetCellsFromSource(List<ContentCell> cells, string htmlTag)
        {
            try
            {
                var styleRegex = string.Format(PatternCellStyle, htmlTag);
                var objectRegex = @"description\s*=\s*""(.*?)""";

                // Matching is case-insensitive for both the tag name and the rpicell_ prefix.
                // CellNumber counts from 1 within each call, so numbering starts again at 1 for
                // span cells.
                var matches = Regex.Matches(Content!, string.Format(TagSearchPattern, htmlTag), RegexOptions.IgnoreCase);
                int c = 0;
                foreach (Match match in matches)
                {
                    if (match.Groups.Count == 3)
                    {
                        var taggedStr = match.Value;
                        var cellID = match.Groups[1].Value;
                        var innerStr = match.Groups[2].Value;
                        var desc = string.Empty;
                        var cellStyle = "";

                        IDigitalContent? content = null;

                        // Names are compared case-insensitively, so rpicell_Header and
                        // rpicell_header collide. The first occurrence is kept, and the later one
                        // only sets the duplicate flag.
                        if (cells.Where(cell => cell.Name.Equals(cellID, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            // duplicate cell name declared within the template, cannot use
                            ContainsDuplicateCellNames = true;
                        }
                        else
                        {
                            // The description comes from the first description="..." found inside
                            // the element's inner content, not from the element's own tag.
                            var inner = Regex.Match(innerStr, objectRegex, RegexOptions.IgnoreCase);
                            if (inner != null && inner.Success && inner.Groups.Count == 2)
                            {
                                desc = inner.Groups[1].Value;
                            }

                            // The style comes from the element's own opening tag; it stays an
                            // empty string when the tag has no style attribute.
                            var style = Regex.Match(taggedStr, styleRegex, RegexOptions.IgnoreCase);
                            if (style != null && style.Success && style.Groups.Count == 3)
                            {
                                cellStyle = style.Groups[1].Value;
                            }

                            // Each cell starts with an empty non-raw HTMLContent with no layout as
                            // placeholder content.
                            content = new HTMLContent()
                            {
                                ContentLayout = null,
                                IsRawHTML = false
                            };
                            c++;
                            cells.Add(new ContentCell()
                            {
                                Name = cellID,
                                Description = desc,
                                Content = content,
                                CellStyle = cellStyle,
                                CellNumber = c
                            });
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
        /// Generate the HTML based on the content format.
        /// </summary>
        public string GenerateTemplateHTML(ObservableCollection<ContentCell> cells, IActionInstanceChannelExecution? actionInstance)
        {
            try
            {
                // Starts from the raw template text and substitutes div cells first, then span
                // cells.
                string html = this.Content!;
                UpdateHTMLSource(htmlTag: "div", ref html, cells, actionInstance);
                UpdateHTMLSource(htmlTag: "span", ref html, cells, actionInstance);
                return html;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Generate an example of the template HTML with its editable cells outlined.
        /// </summary>
        public string GenerateTemplateExampleHTML(List<EmbeddedImageURL> embeddedImages, string? cellNameToHighlight = null)
        {
            try
            {
                // The cell list stays empty unless this is an enabled raw template with non-blank
                // content. In that case the preview below just renders the template with no cells
                // filled.
                List<ContentCell>? cells = new List<ContentCell>();

                if (IsTemplateEnabled && IsRawHTML && !(String.IsNullOrWhiteSpace(Content)))
                {
                    if (!string.IsNullOrWhiteSpace(Content))
                    {
                        GetCellsFromSource(cells, "div");
                        foreach (ContentCell c in cells)
                        {
                            // With no highlight requested every cell is yellow. Otherwise only the
                            // cell whose name matches, ignoring case, stays yellow and the rest
                            // are gray. The background becomes lightyellow or lightgray, both
                            // valid CSS color names.
                            var borderColor = "yellow";
                            if (!string.IsNullOrWhiteSpace(cellNameToHighlight) && !cellNameToHighlight.Equals(c.Name, StringComparison.InvariantCultureIgnoreCase))
                            {
                                borderColor = "gray";
                            }

                            HTMLContent htmlContent = new HTMLContent()
                            {
                                IsRawHTML = true,
                                Name = c.Name,
                                Content = string.Format(@"<div style=""min-height: 128px; min-width: 128px; align-content: center; margin: 0px; padding: 50px; border-style: ridge; border-color: {1}; border-width: medium; background-color: light{1}; font-family: 'Arial';"">{0}</div>", "", borderColor)
                            };

                            c.Content = htmlContent;
                            // Description is overwritten with the tag kind, so the span pass below
                            // can tell which cells already have a div placeholder.
                            c.Description = "div";
                        }

                        // Span cells are appended to the same list, and only those not already
                        // marked as div get the inline span placeholder.
                        GetCellsFromSource(cells, "span");
                        foreach (ContentCell c in cells)
                        {
                            if (c.Description != "div")
                            {
                                var borderColor = "yellow";
                                if (!string.IsNullOrWhiteSpace(cellNameToHighlight) && !cellNameToHighlight.Equals(c.Name, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    borderColor = "gray";
                                }

                                HTMLContent htmlContent = new HTMLContent()
                                {
                                    IsRawHTML = true,
                                    Name = c.Name,
                                    Content = string.Format(@"<span style=""border-style: ridge; border-color: {1}; border-width: thin; background-color: light{1}; font-family: 'Arial'; "">{0}</span>", "", borderColor)
                                };
                                c.Content = htmlContent;
                                c.Description = "span";
                            }
                        }
                    }
                }

                // A temporary HTMLContent renders the preview: its layout uses this asset as the
                // template and the placeholder cells as content, so the example is produced by the
                // same layout rendering as real output.
                HTMLContent template = new HTMLContent()
                {
                    ContentLayout = new ContentLayout()
                    {
                        IsUsingHTMLTemplate = true,
                        Template = this,
                        Cells = new ObservableCollection<ContentCell>(cells)
                    }
                };

                string html = template.GetTextPreview(new TextPreviewParameters(new List<PreviewParameter>(), embeddedImages, dateFormat: "d"))!;
                return html;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Matches are taken from this asset's Content, but replacements are applied to html. Each
        /// replacement is a plain string Replace, so every identical occurrence of a matched
        /// element is rewritten.
        /// </summary>
        private void UpdateHTMLSource(string htmlTag, ref string html, ObservableCollection<ContentCell>? cells, IActionInstanceChannelExecution? actionInstance)
        {
            try
            {
                if (string.IsNullOrEmpty(html))
                {
                    return;
                }

                if (String.IsNullOrEmpty(Content))
                {
                    return;
                }

                foreach (Match match in Regex.Matches(Content, string.Format(TagSearchPattern, htmlTag), RegexOptions.IgnoreCase))
                {
                    var inner = Regex.Match(match.Value, string.Format(TagSearchPattern, htmlTag), RegexOptions.IgnoreCase);
                    if (inner.Groups.Count == 3)
                    {
                        string taggedStr = inner.Value;
                        string cellID = inner.Groups[1].Value;
                        var newTaggedStr = string.Empty;

                        var cellStyle = string.Empty;
                        // cells must not be null once a match exists. An element without a cell of
                        // the same name, compared case-sensitively, loses its inner content,
                        // because the empty string is appended in its place.
                        ContentCell? contentCell = cells!.Where(cl => cl.Name == cellID).FirstOrDefault();
                        if (contentCell != null)
                        {
                            cellStyle = contentCell.HTMLTag;
                        }

                        // The element is rebuilt from three parts: the opening tag up to where the
                        // inner content begins, the cell's HTMLTag as the new inner content, and
                        // the original closing tag.
                        var firstHalf = taggedStr.Substring(0, inner.Groups[2].Index);
                        if ((contentCell != null) && (string.IsNullOrEmpty(contentCell.CellStyle) == false))
                        {
                            var style = Regex.Match(taggedStr, string.Format(PatternCellStyle, htmlTag), RegexOptions.IgnoreCase);
                            if (style != null && style.Success && style.Groups.Count == 3)
                            {
                                // An existing style value is swapped for the cell's CellStyle by a
                                // text replacement inside the opening tag.
                                firstHalf = firstHalf.Replace(style.Groups[1].Value, contentCell.CellStyle);
                            }
                            else
                            {
                                // With no style attribute, one is inserted after the first
                                // occurrence of the tag name. For example, <div id="rpicell_a">
                                // with CellStyle color:red becomes <div style="color:red"
                                // id="rpicell_a">.
                                var startIndex = firstHalf.IndexOf(htmlTag);
                                if (startIndex >= 0)
                                {
                                    firstHalf = firstHalf.Insert(startIndex + htmlTag.Length, string.Format(@" style=""{0}""", contentCell.CellStyle));
                                }
                            }
                        }

                        StringBuilder builder = new StringBuilder(128);
                        builder.Append(firstHalf);
                        builder.Append(cellStyle);
                        builder.Append(taggedStr.Substring(inner.Groups[2].Index + inner.Groups[2].Length));
                        newTaggedStr = builder.ToString();
                        // Shared region cells are wrapped in a region tag only when an action
                        // instance is available; the preview path passes none.
                        if ((contentCell != null) && contentCell.IsSharedRegion && (actionInstance != null))
                        {
                            newTaggedStr = actionInstance.GenerateRegionTag(newTaggedStr, contentCell.SharedRegionName, contentCell.SharedRegionDescription, false);
                        }
                        html = html.Replace(taggedStr, newTaggedStr);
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

        #region Template

        private HTMLTemplateThumbnails? _Thumbnails = null;

        /// <summary>
        /// A collection of template thumbnails that can be selected by the user and stored with the configuration.
        /// Only available when this HTML content is set to be enabled as a template
        /// </summary>
        public HTMLTemplateThumbnails? Thumbnails
        {
            get
            {
                return _Thumbnails;
            }
            set
            {
                if (this._Thumbnails != value)
                {
                    this._Thumbnails = value;
                    RaisePropertyChanged(this, "Thumbnails", false);
                }
            }
        }

        /// <inheritdoc/>
        public override byte[]? ThumbnailStream
        {
            get
            {
                // A master thumbnail chosen by the user takes precedence over the base class's
                // thumbnail.
                if (_Thumbnails != null && _Thumbnails.MasterThumbnail != null)
                {
                    return Thumbnails!.MasterThumbnail;
                }
                else
                {
                    return base.ThumbnailStream;
                }
            }
        }

        /// <summary>
        /// The thumbnails selected by the user for this template
        /// </summary>
        public override byte[]? Attachment
        {
            get
            {
                if (_Thumbnails == null)
                {
                    return null;
                }
                else
                {
                    // The thumbnails are serialized anew with DataContractSerializer on every
                    // read, so each read returns a new byte array.
                    var serializer = new DataContractSerializer(typeof(HTMLTemplateThumbnails));
                    using (var stream = new MemoryStream())
                    {
                        serializer.WriteObject(stream, _Thumbnails);
                        return stream.ToArray();
                    }
                }
            }
            set
            {
                // A null or empty array clears the thumbnails. Otherwise they are deserialized,
                // and bytes that fail to deserialize also leave null, because the converter
                // returns null on error.
                if (value != null && value.Length > 0)
                {
                    _Thumbnails = ConvertStreamToThumbnails(value);
                }
                else
                {
                    _Thumbnails = null;
                }
            }
        }

        /// <summary>
        /// Convert the thumbnail packet to a stream
        /// </summary>
        public static HTMLTemplateThumbnails? ConvertStreamToThumbnails(byte[] stream)
        {
            try
            {
                if (stream == null)
                {
                    return null;
                }

                // Unlike most methods in this class, a deserialization failure is logged and
                // answered with null instead of being rethrown.
                using (var memoryStream = new MemoryStream(stream!))
                {
                    memoryStream.Position = 0;
                    var deserializer = new DataContractSerializer(typeof(HTMLTemplateThumbnails));
                    var result = (HTMLTemplateThumbnails)deserializer.ReadObject(memoryStream);
                    return result;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return null;
            }
        }

        /// <summary>
        /// Add HTML title element if one does not exist
        /// </summary>
        public static string AddHTMLTitleIfMissing(string html, string title)
        {
            try
            {
                // HtmlAgilityPack parses the markup leniently, so fragments and markup that is not
                // well-formed XML are accepted.
                var htmlDoc = new HtmlAgilityPack.HtmlDocument();
                htmlDoc.LoadHtml(html);

                var n = htmlDoc.DocumentNode.SelectSingleNode("//head/title");
                if (n == null)
                {
                    // An existing title is left untouched. Without a head element, a new head with
                    // the title is prepended to the document node; otherwise the title becomes the
                    // first child of the existing head. On any exception, the original html is
                    // returned unchanged.
                    var head = htmlDoc.DocumentNode.SelectSingleNode("//head");
                    if (head == null)
                    {
                        htmlDoc.DocumentNode.PrependChild(HtmlAgilityPack.HtmlNode.CreateNode("<head><title>" + title + "</title></head>"));
                    }
                    else
                    {
                        head.PrependChild(HtmlAgilityPack.HtmlNode.CreateNode("<title>" + title + "</title>"));
                    }
                }
                return htmlDoc.DocumentNode.OuterHtml;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return html;
            }

        }

        #endregion

        /// <inheritdoc/>
        protected override IDigitalContent GetLocalizedContent()
        {
            // The copy is marked as a localized asset, which exempts it from the empty-content
            // check in ValidationIssues.
            var copy = (HTMLContent)this.CopySerializorObject(true, true);
            copy.IsLocalizedAsset = true;
            return copy;
        }

        /// <inheritdoc/>
        public override void SetRegionLanguageVariant(string? regionLanguageCode)
        {
            // In layout mode each cell's content receives the region language code, and cells
            // without content are skipped.
            if (this._ContentLayout != null && _isRawHTML == false)
            {
                foreach (var cell in this._ContentLayout.Cells)
                {
                    cell.Content?.SetRegionLanguageVariant(regionLanguageCode);
                }
            }
            else
            {
                base.SetRegionLanguageVariant(regionLanguageCode);
            }
        }

        /// <inheritdoc/>
        public override void SetLocalizableTextContentForRealtime()
        {
            try
            {
                if (this._ContentLayout != null && _isRawHTML == false)
                {
                    foreach (var cell in this._ContentLayout.Cells)
                    {
                        // A cell with localized variants is replaced by its realtime localization
                        // asset when one exists. Otherwise the content prepares itself, and other
                        // containers are handled the same way recursively.
                        if (cell.Content is ITextContent textContent && textContent.HasLocalizedVariants)
                        {
                            var newContent = textContent.GetRealtimeLocalizationSmartAsset();
                            if (newContent != null)
                            {
                                cell.Content = newContent;
                            }
                            else
                            {
                                textContent.SetLocalizableTextContentForRealtime();
                            }
                        }
                        else if (cell.Content != null)
                        {
                            if (cell.Content is IContentContainer container)
                            {
                                container.SetLocalizableTextContentForRealtime();
                            }
                        }
                    }
                }
                else
                {
                    base.SetLocalizableTextContentForRealtime();
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, without the logging used by the other
                // methods in this class.
                throw;
            }
        }
    }
}
