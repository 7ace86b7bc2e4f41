/*
 * Holds an editable grid of content cells: row definitions, column definitions and cells that each
 * start at a row and column and may span several of each. It renders that grid as HTML in one of
 * three ways: a shared HTML template filled with the cells, a single plain HTML cell, or nested
 * tables worked out from the spans. One collection-changed handler watches all three collections.
 * It shifts cell indexes when rows or columns are added, removed or moved, tracks child edit and
 * validation state, and renumbers the cells. GenerateHTML calls GetEmbeddedObjects first because
 * that call writes each cell's HTMLTag, which every rendering path reads.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Serializable layout whose three collections are assigned through their setters, so the
    /// collection-changed handler is always attached to whichever collection instances are current.
    /// </summary>
    public class ContentLayout : SerializorBase
    {
        #region Constructor & Fields

        private Nullable<double> _width;
        private Nullable<double> _height;
        private Boolean _isUsingHTMLTemplate;
        private Boolean _isRawHTML;
        /// <summary>
        /// The live template chosen for this layout; rendering reads the snapshot copy below rather
        /// than this object.
        /// </summary>
        private HTMLContent _template;
        /// <summary>
        /// Copy of the template taken by SetCellsFromTemplate, or taken on demand in GenerateHTML;
        /// the template's embedded objects and markup are read from here.
        /// </summary>
        private HTMLContent _templateSnapshot;
        private OrderedCollection<ContentRowDefinition> _rowDefinitions;
        private OrderedCollection<ContentColumnDefiniton> _columnDefinitions;
        private ObservableCollection<ContentCell> _cells;
        /// <summary>
        /// Template ID recorded with the snapshot, exposed as OriginalTemplateID;
        /// SetCellsFromTemplate writes the field directly, so no property change is raised for it
        /// there.
        /// </summary>
        private Nullable<Guid> _templateID;

        public ContentLayout()
        {
            // Going through the setters subscribes the change handler to each new collection;
            // assigning the fields directly would leave later adds and removes unhandled.
            this.Cells = new ObservableCollection<ContentCell>();
            this.ColumnDefinitions = new OrderedCollection<ContentColumnDefiniton>();
            this.RowDefinitions = new OrderedCollection<ContentRowDefinition>();
            // The field already defaults to false, so this setter returns at its equality check
            // and has no side effect.
            this.IsUsingHTMLTemplate = false;
        }
        #endregion
        #region Serialization Properties
        
        [SerializorProperty("w")]
        public Nullable<Double> Width
        {
            get
            {
                return this._width;
            }
            set
            {
                if (this._width == value)
                {
                    return;
                }
                this._width = value;
                this.RaisePropertyChanged("Width");
            }
        }


        /// <summary>
        /// Adds up the widths of the columns that have a width and skips the unset ones; columns of
        /// 100, unset and 50 give 150, and no columns give 0.
        /// </summary>
        public Double MinWidth
        {
            get
            {
                var width = 0;

                foreach (var column in this.ColumnDefinitions)
                {
                    if (column.Width.HasValue)
                    {
                        width += column.Width.Value;
                    }
                }

                return width;
            }
        }

        /// <summary>
        /// Same rule as MinWidth, applied to row heights: rows of 20, unset and 30 give 50.
        /// </summary>
        public Double MinHeight
        {
            get
            {
                var height = 0;

                foreach (var row in this.RowDefinitions)
                {
                    if (row.Height.HasValue)
                    {
                        height += row.Height.Value;
                    }
                }

                return height;
            }
        }

        [SerializorProperty("h")]
        public Nullable<Double> Height
        {
            get
            {
                return this._height;
            }
            set
            {
                if (this._height == value)
                {
                    return;
                }
                this._height = value;
                this.RaisePropertyChanged("Height");
            }
        }

        [SerializorProperty("iUHT", Order=1)]
        public Boolean IsUsingHTMLTemplate
        {
            get
            {
                return this._isUsingHTMLTemplate;
            }
            set
            {
                if (this._isUsingHTMLTemplate == value)
                {
                    return;
                }
                this._isUsingHTMLTemplate = value;
                this.RaisePropertyChanged("IsUsingHTMLTemplate");
                // Turning template mode off outside deserialization drops the template. Because
                // the flag is already false at this point, the Template setter does not rebuild
                // the cells.
                if (!this.IsDeserializing && !this._isUsingHTMLTemplate)
                {
                    this.Template = null;
                }
            }
        }

        [SerializorProperty("isRH", Order=0)]
        public Boolean IsRawHTML 
        { 
            get
            {
                return this._isRawHTML;
            }
            set
            {
                if (this._isRawHTML == value)
                {
                    return;
                }
                this._isRawHTML = value;
                this.RaisePropertyChanged("IsRawHTML");
                // The reset runs only when the flag turns true, outside deserialization, and only
                // if all three collections exist; turning the flag back to false leaves the grid
                // as it is.
                if (!this.IsDeserializing & value)
                {
                    // Reset the properties to only having a single
                    // cell, so that if we are toggling between
                    // raw and not raw them the user doesn't
                    // see what happens when there's fancy
                    // cells and suddenly switches to raw.
                    if (this._cells != null &&
                        this._rowDefinitions != null &&
                        this._columnDefinitions != null)
                    {
                        // Cells are cleared before the new row and column are added, so the index
                        // shifting done by the add handlers finds no cells to move. On the
                        // ObservableCollection, Clear raises a Reset action, and the handler has
                        // no branch for that, so only its closing steps run.
                        this._cells.Clear();
                        this._rowDefinitions.Clear();
                        this._columnDefinitions.Clear();
                        this._rowDefinitions.Add(new ContentRowDefinition());
                        this._columnDefinitions.Add(new ContentColumnDefiniton());
                        // The single replacement cell is 1 by 1 and holds raw HTML with no nested
                        // layout; this is the shape GenerateHTML renders directly as a single
                        // cell.
                        this._cells.Add(new ContentCell()
                            {
                                ColumnSpan = 1,
                                RowSpan = 1,
                                Content = new HTMLContent()
                                {
                                    IsRawHTML = true,
                                    ContentLayout = null
                                }
                            });
                    }
                }
            }
        }

        [SerializorProperty("tmpl", IsDynamic=true, Order=2)]
        public HTMLContent Template
        {
            get
            {
                return this._template;
            }
            set
            {
                if (this._template == value)
                {
                    return;
                }
                this._template = value;
                // Cells are rebuilt from the new template before PropertyChanged fires, so
                // listeners already see the matching cells. During deserialization the stored
                // cells are kept as loaded.
                if (this._isUsingHTMLTemplate &&
                    !this.IsDeserializing)
                {
                    this.SetCellsFromTemplate();
                }
                this.RaisePropertyChanged("Template");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("tmpSn", Order=3)]
        public HTMLContent TemplateSnapshot
        {
            get
            {
                return this._templateSnapshot;
            }
            set
            {
                if (this._templateSnapshot == value)
                {
                    return;
                }
                this._templateSnapshot = value;
                this.RaisePropertyChanged("TemplateSnapshot");
            }
        }

        /// <summary>
        /// Replacing the collection moves the handler from the old instance to the new one; items
        /// already inside the new instance do not pass through the handler's Add branch.
        /// </summary>
        [SerializorProperty("rD", PropogateSaveStatus=true, Order=4)]
        public OrderedCollection<ContentRowDefinition> RowDefinitions
        {
            get
            {
                return this._rowDefinitions;
            }
            set
            {
                if (this._rowDefinitions == value)
                {
                    return;
                }

                if (this._rowDefinitions != null)
                    this._rowDefinitions.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._peristenceObject_CollectionChanged);
                this._rowDefinitions = value;
                if (this._rowDefinitions != null)
                    this._rowDefinitions.CollectionChanged += new NotifyCollectionChangedEventHandler(this._peristenceObject_CollectionChanged);

                this.RaisePropertyChanged("RowDefinitions");
            }
        }

        /// <summary>
        /// Follows the same handler swap as RowDefinitions.
        /// </summary>
        [SerializorProperty("cD", PropogateSaveStatus=true, Order=5)]
        public OrderedCollection<ContentColumnDefiniton> ColumnDefinitions
        {
            get
            {
                return this._columnDefinitions;
            }
            set
            {
                if (this._columnDefinitions == value)
                {
                    return;
                }

                if (this._columnDefinitions != null)
                    this._columnDefinitions.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._peristenceObject_CollectionChanged);
                this._columnDefinitions = value;
                if (this._columnDefinitions != null)
                    this._columnDefinitions.CollectionChanged += new NotifyCollectionChangedEventHandler(this._peristenceObject_CollectionChanged);
                this.RaisePropertyChanged("ColumnDefinitions");
            }
        }

        /// <summary>
        /// Follows the same handler swap as RowDefinitions; adding a cell through the handler also
        /// sets the cell's Layout to this object.
        /// </summary>
        [SerializorProperty("cls", PropogateSaveStatus = true, Order = 6)]
        public ObservableCollection<ContentCell> Cells
        {
            get
            {
                return this._cells;
            }
            set
            {
                if (this._cells == value)
                {
                    return;
                }

                if (this._cells != null)
                    this._cells.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._peristenceObject_CollectionChanged);

                this._cells = value;

                if (this._cells != null)
                    this._cells.CollectionChanged += new NotifyCollectionChangedEventHandler(this._peristenceObject_CollectionChanged);

                this.RaisePropertyChanged("Cells");
            }
        }

        [SerializorProperty("tmpID", Order=7)]
        public Nullable<Guid> OriginalTemplateID
        {
            get
            {
                return this._templateID;
            }
            set
            {
                if (this._templateID == value)
                {
                    return;
                }
                this._templateID = value;
                this.RaisePropertyChanged("OriginalTemplateID");
            }
        }

        /// <summary>
        /// Adds the recorded template ID to the base list, but only in template mode and only when
        /// an ID is set.
        /// </summary>
        public override List<Guid> GetDependentAttachmentIDs()
        {
            var list = base.GetDependentAttachmentIDs();
            if (this.IsUsingHTMLTemplate)
            {
                if (this.OriginalTemplateID.HasValue)
                {
                    list.Add(this.OriginalTemplateID.Value);
                }
            }
            return list;
        }

        /// <summary>
        /// Reconciles the cells with the template's cells by Name. Cells whose name is not among
        /// the template's are removed. Missing ones are inserted, and kept ones have Description
        /// and CellStyle overwritten. Example: ours [B, X] and template [A, B, C] give [A, B, C]: X
        /// is removed, A is inserted at 0, B is found at index 1, and C is inserted after B.
        /// </summary>
        public void SetCellsFromTemplate()
        {
            // Called when the Template is set, to ensure that the cells are created as needed
            if (!this._isUsingHTMLTemplate)
            {
                return;
            }

            // A null template in template mode empties the grid and forgets both the snapshot and
            // the template ID.
            if (this._template == null)
            {
                this._cells.Clear();
                this.TemplateSnapshot = null;
                this._templateID = null;
                return;
            }

            // Update snapshop
            this.TemplateSnapshot = (HTMLContent)this._template.CopySerializorObject(true, true, false);
            // The snapshot is refreshed on every call, so a later change to the template object
            // shows up only after the next call.
            this._templateID = this._template.ID;

            // Cells are collected first and removed afterwards, because removing from _cells while
            // enumerating it would throw.
            List<ContentCell> cellCollection = new List<ContentCell>();
            var currMasterCells = this.TemplateSnapshot.Cells;
            if (currMasterCells == null)
            {
                currMasterCells = new List<ContentCell>();
            }

            // Matching goes by Name only; when names repeat, the first match wins.
            foreach (var cell in this._cells)
            {
                if (!currMasterCells.Where(newCell => newCell.Name == cell.Name).Any())
                {
                    cellCollection.Add(cell);
                }
            }

            // Remove all non master banners
            foreach (var cell in cellCollection)
            {
                this._cells.Remove(cell);
            }

            // Insert position for the next missing template cell: just after the cell matched or
            // inserted for the previous template cell, which keeps the template's order.
            int counter = 0;

            foreach (var cell in currMasterCells)
            {
                var ourCell = this._cells.Where(currCell => currCell.Name == cell.Name).FirstOrDefault();

                if (ourCell == null)
                {
                    ourCell = new ContentCell()
                    {
                        Name = cell.Name,
                        Content = cell.Content
                    };
                    // The new cell takes the snapshot cell's Content object as it is. Adding it
                    // through the collection raises the handler, which sets Layout and renumbers
                    // the cells.
                    this._cells.Insert(counter, ourCell);
                }

                // IndexOf is needed because a kept cell may sit anywhere in _cells; the next
                // insert goes right after it.
                counter = this._cells.IndexOf(ourCell) + 1;

                // update noneditable mergable fields
                ourCell.Description = cell.Description;
                // These two fields come from the template and are overwritten on each reconcile;
                // the cell's Content is left as the user edited it.
                ourCell.CellStyle = cell.CellStyle;
            }
        }

        /// <summary>
        /// Builds a new EmbeddedObjects set each call and, as a side effect, sets every cell's
        /// HTMLTag. Keys from the template snapshot are kept, and cell objects are numbered after
        /// them.
        /// </summary>
        public EmbeddedObjects GetEmbeddedObjects()
        {
            EmbeddedObjects embedded = new EmbeddedObjects();
            // Shared counter passed by ref into each AddEmbeddedObject call, so keys run on from
            // cell to cell instead of restarting.
            int htmlTagCounter = 0;

            // The snapshot's objects are added first. Starting the counter at their highest key,
            // for example 7, makes the cells' objects continue past that key rather than collide
            // with it.
            if (this._isUsingHTMLTemplate && this._templateSnapshot != null)
            {
                foreach (var obj in this._templateSnapshot.EmbeddedObjects.LinkedObjects)
                {
                    if (obj.Key > htmlTagCounter)
                    {
                        htmlTagCounter = obj.Key;
                    }
                    embedded.Add(obj.Key, obj.LinkedObject, obj.ContentFormat);
                }
            }

            // A cell with no content gets an empty tag, so renderers never meet a stale tag from
            // earlier content.
            foreach (var cell in this.Cells)
            {
                if (cell.Content == null)
                {
                    cell.HTMLTag = "";
                }
                else
                {
                    Boolean resend;
                    // The resend flag is not read here; only the returned tag is stored.
                    cell.HTMLTag = TextContentBase.AddEmbeddedObject(cell.Content, embedded, new List<EmbeddedObject>(), ref htmlTagCounter, out resend);
                }
            }

            return embedded;
        }

        /// <summary>
        /// Passes the web template through the snapshot first and then through each cell's content,
        /// in order. Cell contents that are neither DynamicContent nor IContentContainer are
        /// skipped.
        /// </summary>
        public void SetWebTemplate(ref WebTemplate webTemplate)
        {
            try
            {
                if (this._isUsingHTMLTemplate &&
                    this._templateSnapshot != null)
                {
                    this._templateSnapshot.SetWebTemplate(ref webTemplate);
                }
                // Each cell is handled by the first rule that matches: empty content clears its
                // tag; realtime dynamic content is handled as a container; other dynamic content
                // becomes a landing page slot; any other container gets the template.
                foreach (var cell in this.Cells)
                {
                    if (cell.Content == null) { cell.HTMLTag = ""; continue; }
                    var resend = cell.Content as DynamicContent;
                    if (resend != null)
                    {
                        if (resend.IsRealtimeDynamicEnabled)
                        {
                            ((IContentContainer)resend).SetWebTemplate(ref webTemplate);
                            continue;
                        }

                        webTemplate.AddLandingPageSlot(resend);
                        continue;
                    }
                    var resend2 = cell.Content as IContentContainer;
                    if (resend2 == null) { continue; }
                    resend2.SetWebTemplate(ref webTemplate);
                }
            }
            catch (Exception exception)
            {
                // Same pattern as every try block here: log the exception under "Business Error",
                // then rethrow it with throw, which keeps the original stack trace.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the HTML for this layout by one of three paths: template mode fills the
        /// snapshot's markup with the cells; a single plain HTML cell returns its tag; anything
        /// else becomes a nested table built from the row and column definitions.
        /// </summary>
        public String GenerateHTML(IActionInstanceChannelExecution actionInstance)
        {
            try
            {
                // The returned set is discarded; the call is made for the HTMLTag values it writes
                // onto the cells, which all three paths below read.
                this.GetEmbeddedObjects();

                if (this._isUsingHTMLTemplate && this._template != null)
                {
                    // The snapshot is created here only if it is missing and is written to the
                    // field directly, so no property change is raised and the template ID is not
                    // recorded.
                    if (this._templateSnapshot == null)
                    {
                        this._templateSnapshot = (HTMLContent)this._template.CopySerializorObject(true, true, false);
                    }

                    // A throwaway raw HTML content carrying the snapshot's markup with templating
                    // enabled; its GenerateTemplateHTML does the filling in with this layout's
                    // cells.
                    var cell = new HTMLContent()
                    {
                        IsRawHTML = true,
                        IsTemplateEnabled = true,
                        Content = this._templateSnapshot.Content
                    };
                    return cell.GenerateTemplateHTML(this._cells, actionInstance);
                }

                // The shortcut applies only to exactly one cell whose content is HTMLContent with
                // no nested layout and non-null content; for example, the reset grid made by
                // IsRawHTML.
                if (this._cells.Count == 1 && 
                    this._cells[0].Content is HTMLContent && 
                    (this._cells[0].Content as HTMLContent).ContentLayout == null &&
                    (this._cells[0].Content as HTMLContent).Content != null)
                {
                    // We aren't rendering a layout, just a single cell
                    return this._cells[0].HTMLTag;
                }

                // Build the actual HTML
                var rootTable = new ContentLayoutHTMLTable()
                {
                    Width = this.Width,
                };
                // HTML column segments are computed once for the whole grid and handed down to
                // every nested table, so colspans stay consistent at every level.
                var trueSpans = this.GetHTMLColumnSpans();
                // The whole grid is passed as inclusive index ranges. With no rows or no columns
                // an end index becomes -1, BuildHTMLTable returns at once, and an empty root table
                // is rendered.
                this.BuildHTMLTable(0, this._rowDefinitions.Count - 1, 0, this._columnDefinitions.Count - 1, rootTable, trueSpans);

                return rootTable.GetHTML(actionInstance);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Renders the block of inclusive rows and columns into table. Rows are grouped into bands:
        /// a band starts at currentStartRow and grows to the last row reached by any cell starting
        /// in it. When the scan reaches the band's last row, one HTML row is emitted. Cells
        /// spanning the whole band become plain HTML cells; shorter ones are split into column
        /// strips, each rendered by a recursive call into a nested table.
        /// </summary>
        internal void BuildHTMLTable(int startRowIndex, int endRowIndex, int startColumnIndex, int endColumnIndex, ContentLayoutHTMLTable table, Dictionary<int, int> htmlColumnSpans)
        {
            try
            {
                // Empty row or column ranges render nothing. This also guards the recursive calls.
                if (endRowIndex < startRowIndex)
                {
                    return;
                }
                if (endColumnIndex < startColumnIndex)
                {
                    return;
                }
                // First row of the band now being collected.
                int currentStartRow = startRowIndex;
                // Last row reached by any cell starting in the current band; -1 means no band is
                // open.
                int maxRow = -1;

                for (int rw = startRowIndex; rw <= endRowIndex; rw++)
                {
                    for (int c = startColumnIndex; c <= endColumnIndex; c++)
                    {
                        // Only cells that start at (rw, c) are seen here, so a cell spanning down
                        // from an earlier row counts just once, in its first row.
                        var cell = this._cells.Where(cl => cl.RowIndex == rw && cl.ColumnIndex == c).FirstOrDefault();
                        if (cell != null)
                        {
                            // Inclusive end row of the cell; a cell at row 2 with RowSpan 3 ends
                            // at row 4.
                            var rowEnd = cell.RowIndex + cell.RowSpan - 1;
                            if (rowEnd > maxRow)
                            {
                                maxRow = rowEnd;
                            }
                        }
                    }

                    // No cell starts in this row and nothing is carried over from rows above, so
                    // the row is emitted as one blank cell spanning every HTML column of this block.
                    if (maxRow == -1)
                    {
                        // The row height is read by list position from _rowDefinitions[rw], while
                        // the width and colspan cover the whole column block.
                        table.Rows.Add(
                            new ContentLayoutHTMLRow()
                            {
                                Cells =
                                {
                                    new ContentLayoutHTMLCell()
                                    {
                                        Height = this._rowDefinitions[rw].HTMLHeight,
                                        Width = this.GetColumnWidth(this._columnDefinitions.Where(col => col.Index >= startColumnIndex && col.Index <= endColumnIndex).ToList(), out var isMinWidth),
                                        isMinWidth = isMinWidth,
                                        ColumnSpan = this.GetHTMLColumnSpan(htmlColumnSpans, startColumnIndex, endColumnIndex - startColumnIndex + 1),
                                    }
                                }
                            }
                        );

                        // empty row
                        currentStartRow = rw + 1;

                        continue;
                    }

                    // The band is complete once the scan reaches its furthest row. Example: cell A
                    // at (0,0) with RowSpan 2, B at (0,1) and C at (1,1) give one band covering
                    // rows 0 to 1.
                    if (rw == maxRow)
                    {
                        var htmlRow = new ContentLayoutHTMLRow();
                        table.Rows.Add(htmlRow);

                        for (int c = startColumnIndex; c <= endColumnIndex; c++)
                        {
                            // Only cells that start on the band's first row are placed in this
                            // HTML row; cells starting lower are reached through nested tables.
                            var cell = this._cells.Where(cl => cl.RowIndex == currentStartRow && cl.ColumnIndex == c).FirstOrDefault();

                            // No cell starts here, so a placeholder is made for the run of columns
                            // that also have no cell starting on this row.
                            if (cell == null)
                            {
                                // We have to find a cell in this row, to the right,
                                // that spans down.

                                var emptyExtent = c;
                                // emptyExtent ends on the last column before the next cell that
                                // starts on currentStartRow, or on the block's last column.
                                for (int c2 = c; c2 <= endColumnIndex; c2++)
                                {
                                    if (this._cells.Where(cl => cl.RowIndex == currentStartRow && cl.ColumnIndex == c2).FirstOrDefault() != null)
                                    {
                                        break;
                                    }

                                    emptyExtent = c2;
                                }

                                // This checks for any cell starting anywhere in that run of
                                // columns within the band's rows. If there is one, the placeholder
                                // keeps ContentCell's default row span and is handled by whichever
                                // branch below matches that span. If there is none, it fills the
                                // whole band.
                                if (this._cells.Where(cc => cc.ColumnIndex >= c && cc.ColumnIndex <= emptyExtent && cc.RowIndex >= currentStartRow && cc.RowIndex <= maxRow).Any())
                                {
                                    // There are cells below, make a slim one.
                                    cell = new ContentCell()
                                    {
                                        ColumnIndex = c,
                                        RowIndex = currentStartRow,
                                        ColumnSpan = emptyExtent - c + 1,
                                        Layout = this
                                    };
                                }
                                else
                                {
                                    // There are no cells below, span the whole row group.
                                    cell = new ContentCell()
                                    {
                                        ColumnIndex = c,
                                        RowIndex = currentStartRow,
                                        ColumnSpan = emptyExtent - c + 1,
                                        RowSpan = maxRow + 1 - currentStartRow,
                                        Layout = this
                                    };
                                }

                                // Skips the loop past the columns the placeholder covers. The
                                // loop's own c++ then moves to the first column after them.
                                c = emptyExtent;
                            }

                            // A cell as tall as the band is emitted directly. Width and height are
                            // summed from the definitions it covers, and the colspan is counted in
                            // HTML column segments rather than grid columns.
                            if (cell.RowSpan == maxRow + 1 - currentStartRow)
                            {
                                // The cell's HTMLTag becomes the HTML content, so
                                // GetEmbeddedObjects must already have run.
                                htmlRow.Cells.Add(new ContentLayoutHTMLCell()
                                {
                                    Width = this.GetColumnWidth(this._columnDefinitions.Where(col => col.Index >= cell.ColumnIndex && col.Index < cell.ColumnIndex + cell.ColumnSpan).ToList(), out var isMinWidth),
                                    isMinWidth = isMinWidth,

                                    Height = this.GetRowHeight(this._rowDefinitions.Where(rd => rd.Index >= cell.RowIndex && rd.Index < cell.RowIndex + cell.RowSpan).ToList(), out var isMinHeight),
                                    isMinHeight = isMinHeight,

                                    Content = cell.HTMLTag,

                                    Padding = cell.CellPadding,
                                    StyleOverride = cell.CellStyle,
                                    IsSharedRegion = cell.IsSharedRegion,
                                    SharedRegionName = cell.SharedRegionName,
                                    SharedRegionDescription = cell.SharedRegionDescription,

                                    ColumnSpan = this.GetHTMLColumnSpan(htmlColumnSpans, cell.ColumnIndex, cell.ColumnSpan)
                                });

                                // Jumps to the cell's last column so the loop continues after the
                                // span.
                                c = cell.ColumnIndex + cell.ColumnSpan - 1;
                            }
                            else
                            {
                                // Determine what part of the columns we overspan and
                                // render a cell across just those columns.
                                var lastNonOverspanColumnIndex = cell.ColumnIndex;
                                // Extends the strip to the right until it meets a cell on this row
                                // that spans the full band; that cell is left for the plain branch
                                // on a later turn of the column loop.
                                for (int c2 = cell.ColumnIndex; c2 <= endColumnIndex; c2++)
                                {
                                    var cl = this._cells.Where(cll => cll.RowIndex == cell.RowIndex && cll.ColumnIndex == c2).FirstOrDefault();
                                    // keep going as long as we hit cell that spans a region that can be
                                    // rendered as a larger nested table
                                    if (cl == null || cl.RowSpan != maxRow + 1 - currentStartRow)
                                    {
                                        lastNonOverspanColumnIndex = c2;
                                        continue;
                                    }
                                    else
                                    {
                                        // Found a row that overspans
                                        break;
                                    }
                                }

                                // Splits the strip into column ranges whose cells share the same
                                // row bands; each range becomes one nested table. In the A, B, C
                                // example, column 1 becomes a single range whose nested table has
                                // one row for B and one for C.
                                var tableDims = new List<TableDims>();
                                var start = (int?)cell.ColumnIndex;
                                // BuildNestedTableDims sets start to the first column it could not
                                // include, or to null once the strip is used up, which ends the
                                // loop.
                                while (start != null)
                                {
                                    tableDims.Add(this.BuildNestedTableDims(cell.RowIndex, maxRow, start.Value, lastNonOverspanColumnIndex, out start));
                                }

                                foreach (var tableDim in tableDims)
                                {
                                    var htmlCell = new ContentLayoutHTMLCell()
                                    {
                                        Width = this.GetColumnWidth(this._columnDefinitions.Where(col => col.Index >= tableDim.ColumnStart && col.Index <= tableDim.ColumnEnd).ToList(), out var isMinWidth),
                                        isMinWidth = isMinWidth
                                    };

                                    // Width is a nullable sum, so a null width passes this test. A
                                    // range is dropped only when every one of its columns has an
                                    // HTML width and they add up to 0.
                                    if (htmlCell.Width != 0 || htmlCell.isMinWidth)
                                    {
                                        htmlCell.ColumnSpan = this.GetHTMLColumnSpan(htmlColumnSpans, tableDim.ColumnStart, tableDim.ColumnEnd - tableDim.ColumnStart + 1);

                                        var subTable = new ContentLayoutHTMLTable()
                                        {
                                            Width = htmlCell.Width
                                        };
                                        htmlCell.Table = subTable;

                                        // The recursive call covers just this range's columns and
                                        // the band's rows, and it reuses the grid-wide segments
                                        // for colspans.
                                        this.BuildHTMLTable(
                                            cell.RowIndex,
                                            maxRow,
                                            tableDim.ColumnStart,
                                            tableDim.ColumnEnd,
                                            subTable,
                                            htmlColumnSpans);

                                        htmlRow.Cells.Add(htmlCell);
                                    }
                                }

                                // Moves past the strip; the cell that stopped it is handled on the
                                // next turn of the loop.
                                c = lastNonOverspanColumnIndex;
                            }
                        }

                        // Closes the band, and the next band starts on the following row.
                        currentStartRow = maxRow + 1;
                        maxRow = -1;
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A strip of inclusive columns and the row bands found in it.
        /// </summary>
        class TableDims
        {
            public int ColumnStart { get; set; }
            public int ColumnEnd { get; set; }
            public List<TableCellDims> CellDims { get; set; } = new List<TableCellDims>();
        }

        /// <summary>
        /// Inclusive row range taken up by a cell inside a strip.
        /// </summary>
        class TableCellDims
        {
            public int RowStart { get; set; }
            public int RowEnd { get; set; }
        }

        /// <summary>
        /// Starting at colStart, collects columns into one strip for as long as every cell starting
        /// in them occupies exactly a row band already seen, or a row range overlapping no band. It
        /// stops before the first column with a cell whose rows overlap a band without matching it,
        /// or overlap two bands, and returns that column through nextColStart. When all columns
        /// fit, nextColStart is null.
        /// </summary>
        private TableDims BuildNestedTableDims(int rowStart, int rowEnd, int colStart, int colEnd, out int? nextColStart)
        {
            try
            {
                var dims = new TableDims()
                {
                    ColumnStart = colStart,
                    ColumnEnd = colStart
                };
                nextColStart = null;

                for (int colNum = colStart; colNum <= colEnd; colNum++)
                {
                    for (int rowNum = rowStart; rowNum <= rowEnd; rowNum++)
                    {
                        // Only cells that start at (rowNum, colNum) are examined; rows covered by
                        // a span from above are not looked up again.
                        var nextCell = this._cells.Where(cl => cl.RowIndex == rowNum && cl.ColumnIndex == colNum).FirstOrDefault();
                        if (nextCell != null)
                        {
                            // Finds the bands that share any row with the cell's inclusive row
                            // range. A band of rows 0 to 1 overlaps a cell covering rows 1 to 2.
                            var intersectingDims = dims.CellDims.Where(dim =>
                                (dim.RowStart <= nextCell.RowIndex && dim.RowEnd >= nextCell.RowIndex) ||
                                (dim.RowStart <= nextCell.RowIndex + nextCell.RowSpan - 1 && dim.RowEnd >= nextCell.RowIndex)
                            ).OrderBy(dim => dim.RowStart).ToList();
                            // A cell whose rows are disjoint from all known bands adds its own
                            // band; this is how the first column sets up the bands.
                            if (!intersectingDims.Any())
                            {
                                // No intersecting dims, therefore this cell defines new dims
                                dims.CellDims.Add(new TableCellDims()
                                {
                                    RowStart = nextCell.RowIndex,
                                    RowEnd = nextCell.RowIndex + nextCell.RowSpan - 1
                                });
                            }
                            else
                            {
                                // A cell spanning two bands cannot sit in this strip, so the strip
                                // ends at the previous column.
                                if (intersectingDims.Count() > 1)
                                {
                                    // We have cross over into TWO types of row spans, need to nest this
                                    // table and no longer consider this column in this list
                                    nextColStart = colNum;
                                    dims.ColumnEnd = colNum - 1;
                                    return dims;
                                }
                                else
                                {
                                    var existing = intersectingDims.First();
                                    // Overlapping one band is allowed only if the rows match
                                    // exactly: a band of 0 to 1 accepts a cell of rows 0 to 1, but
                                    // not one of rows 1 to 1.
                                    if (nextCell.RowIndex != existing.RowStart ||
                                        nextCell.RowIndex + nextCell.RowSpan - 1 != existing.RowEnd)
                                    {
                                        // We have cross over into a different row span, need to nest this
                                        // table and no longer consider this column in this list
                                        nextColStart = colNum;
                                        dims.ColumnEnd = colNum - 1;
                                        return dims;
                                    }
                                }
                            }
                        }
                    }
                }

                // Every column fitted, so the strip reaches colEnd and nextColStart stays null.
                dims.ColumnEnd = colEnd;
                return dims;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns null and not-minimum when no row has an HTML height. Returns the sum of the set
        /// heights flagged as a minimum when only some are set; heights 20, unset and 30 give 50 as
        /// a minimum. Returns the plain sum when all are set.
        /// </summary>
        private Int32? GetRowHeight(List<ContentRowDefinition> selectedRows, out Boolean isMinHeight)
        {
            if (!selectedRows.Where(rd => rd.HTMLHeight.HasValue).Any())
            {
                isMinHeight = false;
                return null;
            }
            else if (selectedRows.Where(rd => !rd.HTMLHeight.HasValue).Any())
            {
                isMinHeight = true;
                return selectedRows.Where(rd => rd.HTMLHeight.HasValue).Select(rd => rd.HTMLHeight).Sum();
            }
            else
            {
                isMinHeight = false;
                return selectedRows.Select(rd => rd.HTMLHeight).Sum();
            }
        }

        /// <summary>
        /// Same rule as GetRowHeight, applied to column HTML widths.
        /// </summary>
        private Int32? GetColumnWidth(List<ContentColumnDefiniton> selectedCols, out Boolean isMinWidth)
        {
            if (!selectedCols.Where(cd => cd.HTMLWidth.HasValue).Any())
            {
                isMinWidth = false;
                return null;
            }
            else if (selectedCols.Where(cd => !cd.HTMLWidth.HasValue).Any())
            {
                isMinWidth = true;
                return selectedCols.Where(cd => cd.HTMLWidth.HasValue).Select(cd => cd.HTMLWidth).Sum();
            }
            else
            {
                isMinWidth = false;
                return selectedCols.Select(cd => cd.HTMLWidth).Sum();
            }
        }

        /// <summary>
        /// In HTML the colspan value NEVER includes spanning a column in another row, so we use
        /// a modified column span. This method returns that number, given the actual column span.
        /// </summary>
        private int GetHTMLColumnSpan(Dictionary<int, int> trueSpans, int colIndex, int colSpan)
        {
            var htmlColSpan = 0;
            foreach (var tSp in trueSpans)
            {
                // Counts the segment start keys that fall inside the span: with keys {0, 1, 2},
                // column 0 with span 3 gives a colspan of 3, and column 1 with span 1 gives 1.
                if (tSp.Key >= colIndex && tSp.Key < colIndex + colSpan)
                {
                    htmlColSpan++;
                }
            }
            return htmlColSpan;
        }

        /// <summary>
        /// Maps each HTML column segment's start column to its width in grid columns. Segments come
        /// from cutting every cell's span where other spans begin or end. Columns no segment covers
        /// get one of their own.
        /// </summary>
        private Dictionary<int, int> GetHTMLColumnSpans()
        {
            // Our "true" spans contiain the columns that leap across other cell borders
            Dictionary<int, int> trueSpans = new Dictionary<int, int>();
            // Cell order affects the intermediate cuts: each later cell can shorten segments added
            // before it.
            foreach (var cell in this.Cells)
            {
                this.BuildInternalColumnSpans(trueSpans, cell.ColumnIndex, cell.ColumnSpan);
            }

            // For each true span, you need to create an actual column break, so that the
            // table is split at those widths. If a column index is not included in trueSpans,
            // add it now. A "1" value means no column span.
            foreach (var col in this.ColumnDefinitions)
            {
                // A column is covered when it falls in some segment's half-open range [key, key +
                // width). Example: cells at column 0 with span 3 and column 1 with span 1 leave
                // {0:1, 1:1}, and column 2 is then added as {2:1}.
                if (!trueSpans.Where(tSp => col.Index >= tSp.Key &&
                    col.Index < (tSp.Key + tSp.Value)).Any())
                {
                    trueSpans.Add(col.Index, 1);
                }
            }

            return trueSpans;
        }

        /// <summary>
        /// Adds the segment for a span starting at colIndex. A segment already starting there is
        /// kept as it is. An earlier segment running into colIndex is cut short. The span is cut at
        /// the first segment starting inside it, and the leftover parts of overlapping segments are
        /// added recursively.
        /// </summary>
        private void BuildInternalColumnSpans(Dictionary<int, int> trueSpans, int colIndex, int colSpan)
        {
            // Find any true spans that intersect with our column span.
            // We can't use colSpan directly because we may need to re-check against
            // true spans once we determine that there are multiple spans in our
            // range.

            if (trueSpans.ContainsKey(colIndex))
            {
                // The column is already its own single segment, or a segment of this exact width
                // already starts here, so nothing changes.
                if (trueSpans[colIndex] == 1)
                {
                    return;
                }
                if (trueSpans[colIndex] == colSpan)
                {
                    return;
                }
            }
            else if (!trueSpans.ContainsKey(colIndex))
            {
                foreach (var tSp in trueSpans
                    .Where(
                        tSp => tSp.Key < colIndex && tSp.Key + tSp.Value - 1 >= colIndex)
                    .Select(tSp => tSp.Key).ToList()
                    )
                {
                    // Cuts the earlier segment so it ends just before colIndex: a segment {0:3}
                    // meeting a span at column 1 becomes {0:1}.
                    trueSpans[tSp] = colIndex - tSp;
                }
            }

            var colWidth = colSpan;
            if (colSpan > 1)
            {
                // Segment starts strictly inside this span, in ascending order; the first one caps
                // this span's own segment.
                var intersections =
                    trueSpans.Where(
                        tSp => tSp.Key > colIndex && tSp.Key <= colIndex + colSpan - 1)
                    .OrderBy(tSp => tSp.Key)
                    .Select(tSp => tSp.Key)
                    .ToList();

                if (intersections.Count > 0)
                {
                    // Our column stops at the first intersection. Reset the colSpan to only the
                    // part we intersect.
                    colWidth = intersections[0] - colIndex;
                }

                foreach (var intersection in intersections)
                {
                    // A segment running past this span's end has its overhang added as a new
                    // segment starting right after the span. Example: span 0 to 2 and segment
                    // {2:3} produce a segment starting at column 3 with width 2.
                    if (intersection + trueSpans[intersection] > colIndex + colSpan)
                    {
                        // Need to build internal spans for this true span.
                        this.BuildInternalColumnSpans(trueSpans, (colIndex + colSpan), (intersection + trueSpans[intersection]) - (colIndex + colSpan));
                    }
                }
            }

            // Add our new number of columns to the true spans.
            if (!trueSpans.ContainsKey(colIndex))
            {
                trueSpans[colIndex] = colWidth;
            }
            else
            {
                // A segment already starting here is wider than the capped width, so its remainder
                // after colWidth is added as a further segment by recursion.
                if (trueSpans[colIndex] > colWidth)
                {
                    // Add a new column after us, that's no longer part of our combined
                    // column set
                    this.BuildInternalColumnSpans(trueSpans, colIndex + colWidth, colIndex + trueSpans[colIndex] - (colIndex + colWidth));
                }
            }
        }

        /// <summary>
        /// Returns the first cell whose rectangle covers the position, not only cells that start
        /// there. A cell at (1,1) with spans 2 and 2 covers columns 1 to 2 and rows 1 to 2. Returns
        /// null when no cell covers it.
        /// </summary>
        public ContentCell GetCell(Int32 columnIndex, Int32 rowIndex)
        {
            return this._cells.Where(c => c.ColumnIndex <= columnIndex &&
                c.ColumnIndex + c.ColumnSpan > columnIndex &&
                c.RowIndex <= rowIndex &&
                c.RowIndex + c.RowSpan > rowIndex).FirstOrDefault();
        }

        /// <summary>
        /// True when some grid position defined by the current row and column counts is covered by
        /// no cell.
        /// </summary>
        public Boolean CanAddNewCell
        {
            get
            {
                try
                {
                    for (int c = 0; c < this._columnDefinitions.Count; c++)
                    {
                        for (int r = 0; r < this._rowDefinitions.Count; r++)
                        {
                            if (this.GetCell(c, r) == null)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                    throw;
                }
            }
        }

        /// <summary>
        /// Places a new cell at the first uncovered position, scanning row by row; spans are left
        /// at ContentCell's defaults. Returns null when the grid is full.
        /// </summary>
        public ContentCell AddNewCell()
        {
            try
            {
                for (int r = 0; r < this._rowDefinitions.Count; r++)
                {
                    for (int c = 0; c < this._columnDefinitions.Count; c++)
                    {
                        if (this.GetCell(c, r) == null)
                        {
                            var cell = new ContentCell()
                            {
                                ColumnIndex = c,
                                RowIndex = r,
                                Layout = this
                            };
                            // Adding through the collection runs the handler: it starts monitoring
                            // the cell and, outside deserialization, renumbers every cell.
                            this._cells.Add(cell);
                            return cell;
                        }
                    }
                }
                return null;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
        #endregion

        /// <summary>
        /// After the base loads this object's properties, inserts found in the cells' text content
        /// are pointed at this layout. The cells are then numbered, because the change handler
        /// skips numbering while deserializing.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                base.PropertiesXML = value;

                if (this._cells != null)
                {
                    // reset all the inserts to point at this layout
                    foreach (var cell in this._cells)
                    {
                        if (cell.Content != null && cell.Content is ITextContent)
                        {
                            var inserts = ((ITextContent)cell.Content).GetEmbeddedObjects<IContentInsert>();
                            foreach (var insert in inserts)
                            {
                                insert.SetCell(this);
                            }
                        }
                    }
                }

                this.SetCellNumbers();
            }
        }

        #region Collection Changed
        /// <summary>
        /// Shared handler for the row, column and cell collections. Added items are monitored and
        /// linked to this layout, and cells after a new row or column are shifted by one. Removed
        /// items are unmonitored and unlinked, and cells in a removed row or column are deleted.
        /// Moves of rows or columns shift the cells.
        /// </summary>
        void _peristenceObject_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                // The cast is applied to every item, so each item in these collections must
                // implement IPersistanceObject or the loop throws InvalidCastException.
                foreach (IPersistanceObject item in e.NewItems)
                {
                    this.MonitorChildObjectEditStatusEvents(item);
                    this.MonitorChildObjectValidationStatusEvents(item);
                    if (item is ContentColumnDefiniton)
                    {
                        this.OnColumnAdded(item as ContentColumnDefiniton);
                    }
                    else if (item is ContentRowDefinition)
                    {
                        this.OnRowAdded(item as ContentRowDefinition);
                    }
                    else if (item is ContentCell)
                    {
                        (item as ContentCell).Layout = this;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (IPersistanceObject item in e.OldItems)
                {
                    this.UnmonitorChildObjectEditStatusEvents(item);
                    this.UnmonitorChildObjectValidationStatusEvents(item);
                    if (item is ContentColumnDefiniton)
                    {
                        this.OnColumnRemoved(item as ContentColumnDefiniton);
                    }
                    else if (item is ContentRowDefinition)
                    {
                        this.OnRowRemoved(item as ContentRowDefinition);
                    }
                    else if (item is ContentCell)
                    {
                        (item as ContentCell).Layout = null;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Move)
            {
                // Move uses the event's old and new starting indexes, which describe a single
                // moved item's position.
                foreach (IPersistanceObject item in e.NewItems)
                {
                    if (item is ContentColumnDefiniton)
                    {
                        this.OnColumnMoved(e.OldStartingIndex, e.NewStartingIndex);
                    }
                    else if (item is ContentRowDefinition)
                    {
                        this.OnRowMoved(e.OldStartingIndex, e.NewStartingIndex);
                    }
                }
            }

            // These closing steps run for every action, including Reset and Replace, which have no
            // branch above.
            this.PropogateEditStatus();
            this.ValidationStateChanged();

            if (!this.IsDeserializing)
            {
                // Ensures the cell numbers are up to date
                this.SetCellNumbers();
            }

            // Row, column or cell changes can change whether a free position exists, so bindings
            // are told to read CanAddNewCell again.
            this.RaisePropertyChanged("CanAddNewCell");
        }

        /// <summary>
        /// Numbers the cells from 1 in row-major order of the first grid position each one covers.
        /// A cell spanning several positions is numbered once. Definitions are visited in
        /// collection order and looked up by their Index.
        /// </summary>
        private void SetCellNumbers()
        {
            try
            {
                // Before all three collections exist, numbering is skipped.
                if (this._rowDefinitions == null || this._columnDefinitions == null || this._cells == null)
                {
                    return;
                }

                List<ContentCell> addedCells = new List<ContentCell>();
                int startNum = 0;
                foreach (var row in this._rowDefinitions)
                {
                    foreach (var column in this._columnDefinitions)
                    {
                        // Because GetCell finds covering cells, a cell spanning columns 0 to 1 is
                        // met twice in a row; the addedCells check numbers it only the first time.
                        var cell = this.GetCell(column.Index, row.Index);
                        if (cell != null && !addedCells.Contains(cell))
                        {
                            startNum++;
                            cell.CellNumber = startNum;
                            addedCells.Add(cell);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Moves the cells starting at oldIndex to newIndex. Cells in the moved cell's rows are
        /// shifted by its column span to close the gap. On a move to the right, the span is clipped
        /// at the grid's right edge.
        /// </summary>
        private void OnColumnMoved(Int32 oldIndex, Int32 newIndex)
        {
            try
            {
                foreach (var movedCell in this._cells.Where(c => c.ColumnIndex == oldIndex).ToList())
                {
                    // Moving right shifts the cells between the old and new positions, within the
                    // moved cell's rows, left by its span.
                    if (newIndex > oldIndex)
                    {
                        foreach (var cell in this._cells.Where(c => c.ColumnIndex > movedCell.ColumnIndex &&
                            c.ColumnIndex <= newIndex + movedCell.ColumnSpan - 1 &&
                            c.RowIndex >= movedCell.RowIndex &&
                            c.RowIndex <= movedCell.RowIndex + movedCell.RowSpan - 1))
                        {
                            cell.ColumnIndex -= movedCell.ColumnSpan;
                        }
                    }
                    else if (newIndex < oldIndex)
                    {
                        // Moving left shifts the cells from newIndex up to the old position,
                        // within the moved cell's rows, right by its span.
                        foreach (var cell in this._cells.Where(c => c.ColumnIndex >= newIndex &&
                            c.ColumnIndex < movedCell.ColumnIndex &&
                            c.RowIndex >= movedCell.RowIndex &&
                            c.RowIndex <= movedCell.RowIndex + movedCell.RowSpan - 1))
                        {
                            cell.ColumnIndex += movedCell.ColumnSpan;
                        }
                    }

                    movedCell.ColumnIndex = newIndex;
                    // Clips a span that would run past the last column: with 4 columns, a cell of
                    // span 2 moved to column 3 has an overflow of 1 and keeps span 1.
                    if (newIndex > oldIndex && movedCell.ColumnIndex + movedCell.ColumnSpan > this._columnDefinitions.Count)
                    {
                        var overflow = movedCell.ColumnIndex + movedCell.ColumnSpan - this._columnDefinitions.Count;
                        movedCell.ColumnSpan -= overflow;
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same as OnColumnMoved, with rows and row spans in place of columns.
        /// </summary>
        private void OnRowMoved(Int32 oldIndex, Int32 newIndex)
        {
            try
            {
                foreach (var movedCell in this._cells.Where(c => c.RowIndex == oldIndex).ToList())
                {
                    if (newIndex > oldIndex)
                    {
                        foreach (var cell in this._cells.Where(c => c.RowIndex > movedCell.RowIndex &&
                            c.RowIndex <= newIndex + movedCell.RowSpan - 1 &&
                            c.ColumnIndex >= movedCell.ColumnIndex &&
                            c.ColumnIndex <= movedCell.ColumnIndex + movedCell.ColumnSpan - 1))
                        {
                            cell.RowIndex -= movedCell.RowSpan;
                        }
                    }
                    else if (newIndex < oldIndex)
                    {
                        foreach (var cell in this._cells.Where(c => c.RowIndex >= newIndex &&
                            c.RowIndex < movedCell.RowIndex &&
                            c.ColumnIndex >= movedCell.ColumnIndex &&
                            c.ColumnIndex <= movedCell.ColumnIndex + movedCell.ColumnSpan - 1))
                        {
                            cell.RowIndex += movedCell.RowSpan;
                        }
                    }

                    movedCell.RowIndex = newIndex;
                    if (newIndex > oldIndex && movedCell.RowIndex + movedCell.RowSpan > this._rowDefinitions.Count)
                    {
                        var overflow = movedCell.RowIndex + movedCell.RowSpan - this._rowDefinitions.Count;
                        movedCell.RowSpan -= overflow;
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Links the new column to this layout and shifts every cell starting at or after its Index
        /// one column right: a column added at index 1 moves a cell at column 1 to column 2.
        /// </summary>
        private void OnColumnAdded(ContentColumnDefiniton columnDefinition)
        {
            columnDefinition.Layout = this;
            foreach (var c in this._cells.Where(c => c.ColumnIndex >= columnDefinition.Index))
            {
                c.ColumnIndex++;
            }
        }

        /// <summary>
        /// Same as OnColumnAdded, applied to rows.
        /// </summary>
        private void OnRowAdded(ContentRowDefinition rowDefinition)
        {
            rowDefinition.Layout = this;
            foreach (var c in this._cells.Where(c => c.RowIndex >= rowDefinition.Index))
            {
                c.RowIndex++;
            }
        }

        /// <summary>
        /// Deletes cells that start in the removed column and shifts cells to its right one column
        /// left. Cells starting further left are not changed.
        /// </summary>
        private void OnColumnRemoved(ContentColumnDefiniton columnDefinition)
        {
            try
            {
                // Collected with ToList before anything is removed, because each Remove reenters
                // this collection handler and changes _cells.
                List<ContentCell> deleted = this._cells.Where(c => c.ColumnIndex == columnDefinition.Index).ToList();
                foreach (var c in this._cells.Where(c => c.ColumnIndex > columnDefinition.Index))
                {
                    c.ColumnIndex--;
                }
                // Each removal raises the handler again, which unmonitors the cell, clears its
                // Layout and renumbers.
                foreach (var del in deleted)
                {
                    this._cells.Remove(del);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same as OnColumnRemoved, applied to rows.
        /// </summary>
        private void OnRowRemoved(ContentRowDefinition rowDefinition)
        {
            try
            {
                List<ContentCell> deleted = this._cells.Where(c => c.RowIndex == rowDefinition.Index).ToList();
                foreach (var c in this._cells.Where(c => c.RowIndex > rowDefinition.Index))
                {
                    c.RowIndex--;
                }
                foreach (var del in deleted)
                {
                    this._cells.Remove(del);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
        #endregion
        #region AssetContentChange Event Management

        public event EventHandler<AssetContentChangeArgs> OnContentChange;
        public event EventHandler OnHasDynamicContentChange;

        /// <summary>
        /// The event fires only when it has subscribers and args.AddAssetID accepts this layout's
        /// ID. Because &amp;&amp; stops early, AddAssetID is not called at all when no one is
        /// subscribed.
        /// </summary>
        internal void RaiseOnContentChange(object sender, AssetContentChangeArgs args)
        {
            if (this.OnContentChange != null && args.AddAssetID(this.ID))
            {
                this.OnContentChange.Invoke(sender, args);
            }
        }

        internal void RaiseOnHasDynamicContentChange(object sender)
        {
            if (this.OnHasDynamicContentChange != null)
            {
                this.OnHasDynamicContentChange.Invoke(sender, EventArgs.Empty);
            }
        }
        #endregion

        internal void OnRowSpanChanged(int oldValue, ContentCell cell)
        {
        }

        internal void OnColumnSpanChange(int oldValue, ContentCell cell)
        {
        }

        /// <summary>
        /// True as soon as any cell holds content that is non-null and is dynamic, is not
        /// HTMLContent, or is HTMLContent reporting HTML content. With no cells or all-empty cells
        /// it is false.
        /// </summary>
        public Boolean HasContent
        {
            get
            {
                var issues = base.ValidationIssues;

                foreach (var cell in this._cells)
                {
                    Boolean hasContent = true;
                    if (cell.Content == null)
                    {
                        hasContent = false;
                    }
                    else if (!cell.Content.IsDynamic && cell.Content is HTMLContent)
                    {
                        if (!((HTMLContent)cell.Content).HasHTMLContent)
                        {
                            hasContent = false;
                        }
                    }

                    if (hasContent)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Base issues, then each cell's own issues, plus one issue for every cell whose
        /// HTMLContent has templating enabled. With a null cell collection only the base issues are
        /// returned.
        /// </summary>
        public override List<String> ValidationIssues
        {
            get
            {
                var list = base.ValidationIssues;

                if (this._cells != null)
                {
                    foreach (var cell in this._cells)
                    {
                        list.AddRange(cell.ValidationIssues);
                        // Check content is not html, should use masters
                        if (cell.Content is HTMLContent)
                        {
                            if (((HTMLContent)cell.Content).IsTemplateEnabled)
                            {
                                list.Add(ValidationIssue.CellContainsAnHtmlTemplate(cell.Name));
                            }
                        }
                    }
                }

                return list;
            }
        }
    }
}
