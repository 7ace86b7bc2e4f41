/*
 * Models one cell of a grid layout: the content it holds, its row and column position and span,
 * its padding and style, and optional shared-region metadata, with the persisted properties tagged
 * with short serializer keys. The Content setter attaches handlers to the assigned content and
 * removes them from the content it replaces. Non-dynamic content is watched for edit, validation
 * and property changes, while dynamic content is watched only for saves. Those events are
 * forwarded to the owning Layout, which is also told when a span changes so it can adjust the
 * other cells. The CanIncrease and CanMove checks query Layout.GetCell for occupied positions and
 * return false whenever Layout is null.
 */
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class ContentCell : SerializorBase
    {
        private bool _isSharedRegion;
        private string? _sharedRegionName;
        private string? _sharedRegionDescription;
        private int _cellNumber;
        private IDigitalContent? _content;
        private IContentFormat? _contentFormat;
        private string? _cellStyle;
        private int _columnIndex;
        private int _rowIndex;
        private int _columnSpan;
        private int _rowSpan;
        private int _cellPadding;

        /// <summary>
        /// Spans start at 1 so a new cell covers exactly one grid position. Content is assigned
        /// through the property rather than the field so the setter's event wiring and format
        /// lookup run for the default HTMLContent.
        /// </summary>
        public ContentCell()
        {
            _columnSpan = 1;
            _rowSpan = 1;
            _cellPadding = 0;
            _isSharedRegion = false;
            Content = new HTMLContent()
            {
                ContentLayout = null,
                IsRawHTML = false
            };
            this.HTMLTag = string.Empty;
            this.IsTextContentCell = false;
        }

        public bool IsTextContentCell { get; set; }
        internal string? HTMLTag { get; set; }

        /// <summary>
        /// Owning layout; every forwarding handler and the span-change notifications do nothing
        /// while this is null.
        /// </summary>
        public ContentLayout? Layout { get; set; }

        [SerializorProperty("iSR")]
        public bool IsSharedRegion
        {
            get
            {
                return _isSharedRegion;
            }
            set
            {
                // Assigning an equal value returns early, so no PropertyChanged or validation
                // notification is raised; the other setters follow the same pattern.
                if (_isSharedRegion == value)
                {
                    return;
                }
                _isSharedRegion = value;
                RaisePropertyChanged("IsSharedRegion");
                // ValidationIssues reads this flag, so validation state is refreshed whenever it
                // changes.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("sRN")]
        public string? SharedRegionName
        {
            get
            {
                return _sharedRegionName;
            }
            set
            {
                if (_sharedRegionName == value)
                {
                    return;
                }
                _sharedRegionName = value;
                RaisePropertyChanged("SharedRegionName");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("sRD")]
        public string? SharedRegionDescription
        {
            get
            {
                return _sharedRegionDescription;
            }
            set
            {
                if (_sharedRegionDescription == value)
                {
                    return;
                }
                _sharedRegionDescription = value;
                RaisePropertyChanged("SharedRegionDescription");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Unlike the positional properties, this carries no SerializorProperty attribute.
        /// </summary>
        public int CellNumber
        {
            get
            {
                return _cellNumber;
            }
            set
            {
                if (_cellNumber == value)
                {
                    return;
                }
                _cellNumber = value;
                RaisePropertyChanged("CellNumber");
            }
        }

        [SerializorProperty("dc", IsDynamic = true, Order = 1, PropogateSaveStatus = true)]
        public IDigitalContent? Content
        {
            get
            {
                return _content;
            }
            set
            {
                if (_content == value)
                {
                    return;
                }
                // The old content's handlers are removed using the same dynamic/non-dynamic split
                // used to add them, so a replaced content object no longer raises events into this
                // cell.
                if (_content != null)
                {
                    if (_content is IContentContainer asContainer)
                    {
                        asContainer.OnContentChange -= ContentCell_OnContentChange;
                    }
                    // Non-dynamic content is tracked for edit status, validation status and
                    // property changes; dynamic content is tracked only through OnSave.
                    if (_content.IsDynamic == false)
                    {
                        UnmonitorChildObjectEditStatusEvents(_content);
                        UnmonitorChildObjectValidationStatusEvents(_content);
                        _content.PropertyChanged -= _Content_PropertyChanged;
                    }
                    else
                    {
                        _content.OnSave -= _Content_OnSave;
                    }
                }
                _content = value;
                if (_content != null)
                {
                    if (_content is IContentContainer asContainer2)
                    {
                        asContainer2.OnContentChange += ContentCell_OnContentChange;
                    }
                    if (_content.IsDynamic == false)
                    {
                        MonitorChildObjectEditStatusEvents(_content);
                        MonitorChildObjectValidationStatusEvents(_content);
                        _content.PropertyChanged += _Content_PropertyChanged;
                        if (_content is HTMLContent htmlContent)
                        {
                            // An HTMLContent placed in a cell may be empty.
                            htmlContent.IsEmptyContentAllowed = true;
                        }
                    }
                    else
                    {
                        _content.OnSave += _Content_OnSave;
                    }
                    // This writes the backing field directly, so no ContentFormat PropertyChanged
                    // is raised here, whereas clearing the content goes through the setter and
                    // does raise it.
                    _contentFormat = _content.GetContentFormatOptions();
                }
                else
                {
                    this.ContentFormat = null;
                }
                RaisePropertyChanged("Content");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cFm", Order = 2)]
        public IContentFormat? ContentFormat
        {
            get
            {
                return _contentFormat;
            }
            set
            {
                if (_contentFormat == value)
                {
                    return;
                }
                _contentFormat = value;
                RaisePropertyChanged("ContentFormat");
            }
        }

        [SerializorProperty("cSty")]
        public string? CellStyle
        {
            get
            {
                return _cellStyle;
            }
            set
            {
                if (_cellStyle == value)
                {
                    return;
                }
                _cellStyle = value;
                RaisePropertyChanged("CellStyle");
            }
        }

        private void _Content_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // The change is dropped if the cell has no layout; only HasDynamicContent changes are
            // passed on.
            if (this.Layout != null)
            {
                // Update the layout's "has dynamic content" flag.
                if (e.PropertyName == nameof(IContentContainer.HasDynamicContent))
                {
                    this.Layout.RaiseOnHasDynamicContentChange(sender);
                }
            }
        }

        private void ContentCell_OnContentChange(object? sender, AssetContentChangeArgs e)
        {
            // The event is forwarded only when AddAssetID returns true for this cell's ID;
            // otherwise it stops here.
            if (this.Layout != null && e.AddAssetID(ID) == true)
            {
                // Forward this up to ContentLayout.
                this.Layout.RaiseOnContentChange(sender, e);
            }
        }

        private void _Content_OnSave(object? sender, EventArgs e)
        {
            if (this.Layout != null)
            {
                // A save of dynamic content is reported to the layout as a content change tagged
                // with this cell's ID, after which the layout re-evaluates its validation state.
                this.Layout.RaiseOnContentChange(sender, new AssetContentChangeArgs(this.ID));
                this.Layout.ValidationStateChanged();
            }
        }

        /// <summary>
        /// This property is present because during the upgrade to the interactive content system the content is provided temporarily
        /// as a single string.  Once the cell has been opened from the database, that string is converted into a text document
        /// and is no longer accessible.  For this reason, the setter is present it should not be used - the serializer will
        /// use it to update the Content property as required.
        /// </summary>
        [SerializorProperty("c", Order = 2)]
        public string? LegacyContent
        {
            get
            {
                // The getter always returns null.
                return null;
            }
            set
            {
                // A null or empty value leaves the current Content untouched; a non-empty one
                // replaces it through the Content setter, so the new HTMLContent gets its handlers
                // attached.
                if (!string.IsNullOrEmpty(value))
                {
                    Content = new HTMLContent()
                    {
                        Content = value,
                        ContentLayout = null
                    };
                }
            }
        }

        [SerializorProperty("cI")]
        public int ColumnIndex
        {
            get
            {
                return _columnIndex;
            }
            set
            {
                if (_columnIndex == value)
                {
                    return;
                }
                _columnIndex = value;
                RaisePropertyChanged("ColumnIndex");
            }
        }

        [SerializorProperty("rI")]
        public int RowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                if (_rowIndex == value)
                {
                    return;
                }
                _rowIndex = value;
                RaisePropertyChanged("RowIndex");
            }
        }


        [SerializorProperty("cS")]
        public int ColumnSpan
        {
            get
            {
                return _columnSpan;
            }
            set
            {
                if (_columnSpan == value)
                {
                    return;
                }
                // The previous span is kept so the layout can compare the old and new extents of
                // this cell.
                int oldColumnSpan = _columnSpan;
                _columnSpan = value;
                RaisePropertyChanged("ColumnSpan");
                // CanIncreaseColumnSpan and CanDecreaseColumnSpan depend on the span, so bindings
                // to them are notified too.
                RaisePropertyChanged("CanIncreaseColumnSpan");
                RaisePropertyChanged("CanDecreaseColumnSpan");
                if (this.Layout != null)
                {
                    // Adjust width of other cells in the same column bearing
                    // in mind potential spanning.
                    this.Layout.OnColumnSpanChange(oldColumnSpan, this);
                }
            }
        }

        [SerializorProperty("rS")]
        public int RowSpan
        {
            get
            {
                return _rowSpan;
            }
            set
            {
                if (_rowSpan == value)
                {
                    return;
                }
                int oldRowSpan = _rowSpan;
                // The previous span is kept so the layout can compare the old and new extents of
                // this cell.
                _rowSpan = value;
                RaisePropertyChanged("RowSpan");
                RaisePropertyChanged("CanIncreaseRowSpan");
                RaisePropertyChanged("CanDecreaseRowSpan");
                if (this.Layout != null)
                {
                    // Adjust height of other cells in the same row bearing
                    // in mind potential spanning.
                    this.Layout.OnRowSpanChanged(oldRowSpan, this);
                }
            }
        }

        [SerializorProperty("cP")]
        public int CellPadding
        {
            get
            {
                return _cellPadding;
            }
            set
            {
                if (_cellPadding == value)
                {
                    return;
                }
                _cellPadding = value;
                RaisePropertyChanged("CellPadding");
            }
        }

        public bool CanIncreaseColumnSpan
        {
            get
            {
                if (Layout == null)
                {
                    return false;
                }
                // The cell's right edge must stay inside the grid. For example, with 4 columns, a
                // cell at index 2 with span 1 may grow (2+1=3 < 4), but with span 2 it may not
                // (2+2=4).
                if (ColumnIndex + ColumnSpan >= Layout.ColumnDefinitions.Count)
                {
                    return false;
                }
                // Every row the cell covers must have nothing at the column just past its right
                // edge; any non-null result from GetCell blocks the increase.
                for (int r = RowIndex; r < RowIndex + RowSpan; r++)
                {
                    if (Layout.GetCell(ColumnIndex + ColumnSpan, r) != null)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool CanIncreaseRowSpan
        {
            get
            {
                if (Layout == null)
                {
                    return false;
                }
                // The same bounds rule as for columns, applied to rows: index plus span must stay
                // below the row count.
                if (RowIndex + RowSpan >= Layout.RowDefinitions.Count)
                {
                    return false;
                }
                // Every column the cell covers must have nothing in the row just below its bottom
                // edge.
                for (int c = ColumnIndex; c < ColumnIndex + ColumnSpan; c++)
                {
                    if (Layout.GetCell(c, RowIndex + RowSpan) != null)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool CanDecreaseColumnSpan
        {
            get
            {
                // A span never shrinks below 1.
                return ColumnSpan > 1;
            }
        }

        public bool CanDecreaseRowSpan
        {
            get
            {
                return RowSpan > 1;
            }
        }

        /// <summary>
        /// Tests whether the cell's whole rectangle, shifted by the given offsets, stays inside the
        /// grid and overlaps no other cell. For example, in a 3-row grid, a cell at row 1 with span
        /// 2 cannot move down by 1 because 1+2+1=4 &gt; 3.
        /// </summary>
        public bool CanMove(int rowIndexOffset, int columnIndexOffset)
        {
            if (Layout == null)
            {
                return false;
            }
            // The last covered row is RowIndex+RowSpan-1, so the sum may equal the row count but
            // not exceed it.
            if (RowIndex + RowSpan + rowIndexOffset > Layout.RowDefinitions.Count)
            {
                return false;
            }
            if (RowIndex + rowIndexOffset < 0)
            {
                return false;
            }
            if (ColumnIndex + ColumnSpan + columnIndexOffset > Layout.ColumnDefinitions.Count)
            {
                return false;
            }
            if (ColumnIndex + columnIndexOffset < 0)
            {
                return false;
            }
            for (int r = RowIndex + rowIndexOffset; r < RowIndex + rowIndexOffset + RowSpan; r++)
            {
                for (int c = ColumnIndex + columnIndexOffset; c < ColumnIndex + columnIndexOffset + ColumnSpan; c++)
                {
                    var cell = Layout.GetCell(c, r);
                    // Positions the cell already occupies count as free, so moving onto its own
                    // current area is allowed.
                    if (cell != null && cell != this)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the fields directly, bypassing the property setters, so Layout.OnColumnSpanChange
        /// is not called and the CanIncrease and CanDecrease notifications are not raised.
        /// </summary>
        internal void SetColumnDetails(int newIndex, int newSpan)
        {
            _columnIndex = newIndex;
            _columnSpan = newSpan;
            RaisePropertyChanged("ColumnIndex");
            RaisePropertyChanged("ColumnSpan");
        }

        /// <summary>
        /// Writes the fields directly, bypassing the property setters, so Layout.OnRowSpanChanged
        /// is not called and the CanIncrease and CanDecrease notifications are not raised.
        /// </summary>
        internal void SetRowDetails(int newIndex, int newSpan)
        {
            _rowIndex = newIndex;
            _rowSpan = newSpan;
            RaisePropertyChanged("RowSpan");
            RaisePropertyChanged("RowIndex");
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Shared-region checks are appended to whatever the base class reports, and only
                // when the cell is marked as a shared region.
                var issues = base.ValidationIssues;
                if (this._isSharedRegion)
                {
                    // A missing name is reported; otherwise a name of 101 or more characters is
                    // reported as too long, so at most one name issue is added.
                    if (string.IsNullOrEmpty(this._sharedRegionName))
                    {
                        issues.Add(ValidationIssue.NoShareNameHasBeenProvided());
                    }
                    else if (this._sharedRegionName.Length > 100)
                    {
                        issues.Add(ValidationIssue.TheShareNameExceeds100CharactersInLength());
                    }
                    // A description is optional, but one longer than 1000 characters is reported
                    // regardless of the name checks.
                    if (!string.IsNullOrEmpty(this._sharedRegionDescription)
                        && this._sharedRegionDescription.Length > 1000)
                    {
                        issues.Add(ValidationIssue.TheShareDescriptionExceeds1000CharactersInLength());
                    }
                }
                return issues;
            }
        }
    }
}
