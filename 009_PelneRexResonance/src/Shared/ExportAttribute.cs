using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;
using System.ComponentModel;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// One column of an export: the attribute whose value is written, the name the column is
    /// exported under, and, for fixed-width files, its length, gap, padding and alignment.
    /// </summary>
    public class ExportAttribute : SerializorBase, IOrderedObject
    {
        private IAttribute _attribute;
        private string _exportedAttributeName;
        private int _length;
        private int _gap;
        private char? _padding = ' ';
        private TextAllignment _textAllignment = TextAllignment.Left;
        private bool _applyWithOuterJoin;
        private bool _isFiller;
        private string _formatString;
        private int _order;

        public ExportAttribute()
        {
            // Ordinal is the column's place in the data read for the export; it is set when the
            // export runs, and a negative value writes the column empty.
            Ordinal = 0;
        }

        /// <summary>
        /// The attribute whose value is exported. Setting it raises "Attribute", which the offers
        /// that hold export attributes listen for.
        /// </summary>
        [SerializorProperty("attr", IsDynamic = true)]
        public IAttribute Attribute
        {
            get { return _attribute; }
            set
            {
                if (ReferenceEquals(_attribute, value))
                {
                    return;
                }
                _attribute = value;
                RaisePropertyChanged("Attribute");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The exported attribute under the name the channels' file exports give it (not stored apart).
        /// </summary>
        public IAttribute FileAttribute
        {
            get { return Attribute; }
            set { Attribute = value; }
        }

        /// <summary>
        /// The column name written to the file header (a template without overridden naming uses
        /// the attribute's column name instead); until one is set, the attribute's column name.
        /// </summary>
        [SerializorProperty("expNm")]
        public string ExportedAttributeName
        {
            get { return _exportedAttributeName ?? _attribute?.DatabaseColumnName; }
            set
            {
                if (_exportedAttributeName == value)
                {
                    return;
                }
                _exportedAttributeName = value;
                RaisePropertyChanged("ExportedAttributeName");
            }
        }

        /// <summary>
        /// Width of the column in a fixed-width file.
        /// </summary>
        [SerializorProperty("len")]
        public int Length
        {
            get { return _length; }
            set
            {
                if (_length == value)
                {
                    return;
                }
                _length = value;
                RaisePropertyChanged("Length");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Spaces written after the column in a fixed-width file.
        /// </summary>
        [SerializorProperty("gap")]
        public int Gap
        {
            get { return _gap; }
            set
            {
                if (_gap == value)
                {
                    return;
                }
                _gap = value;
                RaisePropertyChanged("Gap");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Character a fixed-width value is padded with to its length; null when none is defined.
        /// </summary>
        [SerializorProperty("pad")]
        public char? Padding
        {
            get { return _padding; }
            set
            {
                if (_padding == value)
                {
                    return;
                }
                _padding = value;
                RaisePropertyChanged("Padding");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Side a fixed-width value is aligned to: left pads on the right, right pads on the left.
        /// </summary>
        [SerializorProperty("algn")]
        public TextAllignment TextAllignment
        {
            get { return _textAllignment; }
            set
            {
                if (_textAllignment == value)
                {
                    return;
                }
                _textAllignment = value;
                RaisePropertyChanged("TextAllignment");
            }
        }

        /// <summary>
        /// Whether the attribute's table is joined with an outer join, so rows without a value are
        /// still exported.
        /// </summary>
        [SerializorProperty("owj")]
        public bool ApplyWithOuterJoin
        {
            get { return _applyWithOuterJoin; }
            set
            {
                if (_applyWithOuterJoin == value)
                {
                    return;
                }
                _applyWithOuterJoin = value;
                RaisePropertyChanged("ApplyWithOuterJoin");
            }
        }

        /// <summary>
        /// A filler column holds no data of its own; it only takes up its width in the file.
        /// </summary>
        [SerializorProperty("fill")]
        public bool IsFiller
        {
            get { return _isFiller; }
            set
            {
                if (_isFiller == value)
                {
                    return;
                }
                _isFiller = value;
                RaisePropertyChanged("IsFiller");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Format applied to the value when it is written (a date or number format string); empty
        /// for the template's default formatting.
        /// </summary>
        [SerializorProperty("fmt")]
        public string FormatString
        {
            get { return _formatString; }
            set
            {
                if (_formatString == value)
                {
                    return;
                }
                _formatString = value;
                RaisePropertyChanged("FormatString");
            }
        }

        /// <summary>
        /// A column that is read for a child process only and not written to the parent's file.
        /// </summary>
        [SerializorProperty("vChld")]
        public bool IsVisibleOnlyFromChild { get; set; }

        /// <summary>
        /// Position of the column's value in the data read for the export.
        /// </summary>
        public int Ordinal { get; set; }

        /// <summary>
        /// The column's place in the template's ordered attribute list (from 1).
        /// </summary>
        [SerializorProperty("ord")]
        public int Order
        {
            get { return _order; }
            set
            {
                if (_order == value)
                {
                    return;
                }
                _order = value;
                RaisePropertyChanged(this, nameof(Order));
            }
        }

        /// <summary>
        /// Export columns always take part in ordering.
        /// </summary>
        public bool IsFixedOrder
        {
            get => false;
            set { }
        }

        /// <summary>
        /// A copy with the same settings and the same attribute reference, so the copy can be
        /// changed or added to another list without touching this one.
        /// </summary>
        public ExportAttribute Clone()
        {
            return new ExportAttribute
            {
                Name = Name,
                _attribute = _attribute,
                _exportedAttributeName = _exportedAttributeName,
                _length = _length,
                _gap = _gap,
                _padding = _padding,
                _textAllignment = _textAllignment,
                _applyWithOuterJoin = _applyWithOuterJoin,
                _isFiller = _isFiller,
                _formatString = _formatString,
                IsVisibleOnlyFromChild = IsVisibleOnlyFromChild,
                Ordinal = Ordinal,
                _order = _order
            };
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                // A filler needs no attribute; every other column exports one.
                if (!_isFiller && _attribute == null)
                {
                    issues.Add(ValidationIssue.AllColumnsMustBeConfiguredWithAnAttribute());
                }
                if (_length < 0)
                {
                    issues.Add(ValidationIssue.TheStringFieldLengthMustBeGreaterThanZeroIssue(ExportedAttributeName));
                }
                return issues;
            }
        }
    }
}
