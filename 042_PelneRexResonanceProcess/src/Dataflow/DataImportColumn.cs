/*
 * Describes one column of a data import: its data type, length, key and attribute flags, an
 * optional database column it joins to, its source ordinal and its order within the parent's
 * collection. Setters return early on unchanged values and raise property changes. Name, IsKey,
 * CreateAttribute and Joins also signal validation changes, since the owning import's checks read
 * them. Parent is set by the owning import when the column is added to its collection and cleared
 * when it is removed.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class DataImportColumn : SerializorBase, IOrderedObject
    {
        private ColumnDataType _dataType;
        private int _length;
        private bool _isKey;
        private bool _createAttribute;
        private DatabaseColumn? _joins;
        /// <summary>
        /// SourceOrdinal starts at -1 instead of the int default of 0; the setter puts no range on
        /// it.
        /// </summary>
        private int _sourceOrdinal = -1;
        private int _order;

        public DataImportColumn() : base()
        {

        }

        /// <summary>
        /// The owning DataImport's collection handler sets this when the column is added and sets
        /// it to null when it is removed.
        /// </summary>
        [ParentSerializorObject]
        public ISerializor? Parent { get; set; }

        /// <summary>
        /// Wraps the base Name so that a rename also signals validation, because the owning import
        /// uses names for its empty-name and duplicate checks.
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                ValidationStateChanged();
            }
        }

        [SerializorProperty("dtTy")]
        public ColumnDataType DataType
        {
            get
            {
                return this._dataType;
            }

            set
            {
                if (this._dataType == value)
                {
                    return;
                }

                this._dataType = value;
                this.RaisePropertyChanged(nameof(DataType));
            }
        }

        [SerializorProperty("len")]
        public int Length
        {
            get
            {
                return this._length;
            }

            set
            {
                if (this._length == value)
                {
                    return;
                }

                this._length = value;
                this.RaisePropertyChanged(nameof(Length));
            }
        }

        [SerializorProperty("iKy")]
        public bool IsKey
        {
            get
            {
                return this._isKey;
            }

            set
            {
                if (this._isKey == value)
                {
                    return;
                }

                this._isKey = value;
                this.RaisePropertyChanged(nameof(IsKey));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("crtAttr")]
        public bool CreateAttribute
        {
            get
            {
                return this._createAttribute;
            }

            set
            {
                if (this._createAttribute == value)
                {
                    return;
                }

                this._createAttribute = value;
                this.RaisePropertyChanged(nameof(CreateAttribute));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("jns")]
        public DatabaseColumn? Joins
        {
            get
            {
                return this._joins;
            }

            set
            {
                if (this._joins == value)
                {
                    return;
                }

                this._joins = value;
                this.RaisePropertyChanged(nameof(Joins));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("srcOrd")]
        public int SourceOrdinal
        {
            get
            {
                return this._sourceOrdinal;
            }

            set
            {
                if (this._sourceOrdinal == value)
                {
                    return;
                }

                this._sourceOrdinal = value;
                this.RaisePropertyChanged(nameof(SourceOrdinal));
            }
        }

        /// <summary>
        /// Order carries no serializer attribute, unlike the settings above.
        /// </summary>
        public int Order
        {
            get
            {
                return this._order;
            }
            set
            {
                if (this._order == value)
                {
                    return;
                }

                this._order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }

        /// <summary>
        /// Always false, and the setter discards whatever is assigned.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        /// <summary>
        /// Builds a fresh list rather than extending the base issues, and the illegal-character
        /// check runs whether or not the empty-name message was added.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = new List<string>();

                if (string.IsNullOrEmpty(this.Name))
                {
                    issues.Add("Column name has not been set");
                }
                if (this.Name.HasIllegalCharacters())
                {
                    issues.Add("Column name should not include invalid characters");
                }

                return issues;
            }
        }
    }
}
