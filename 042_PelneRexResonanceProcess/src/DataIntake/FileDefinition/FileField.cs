/*
 * Describes one column of an incoming data file and infers the column's type from sample text
 * values. Later values and an existing column are then checked against that definition. A
 * definition starts from a first value (the string constructor) or from fixed-width coordinates.
 * Each further sample goes through Expand, which only moves the type toward a wider one: Integer
 * can become Decimal or String, Decimal can become String, and a date type can become String.
 * AnalyzeInt, AnalyzeDecimal, AnalyzeDate and AnalyzeString write straight into the properties,
 * whose setters raise change notifications and, for settings that ValidationIssues reads, a
 * validation-state change. Candidate date formats live in _fieldFormats and are dropped as values
 * fail to parse, so the formats matched by earlier values limit which later values still count as
 * dates.
 */
namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using PelneRex.Shared;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.Order;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using PelneRex.Resonance.QueryGenerator;

    /// <summary>
    ///     This class will be used to describe a field in the database.
    /// </summary>
    public class FileField : SerializorBase, IOrderedObject
    {
        #region Fields

        /// <summary>
        ///     A member that contains all possible formats for dates and times.
        /// </summary>
        private List<DateTimeFormats> _fieldFormats;

        private bool _isFixedWidth;

        private bool _isFixedOrder;

        private int _order;

        private int _startPosition;

        private int _width;

        private bool _isArchived;

        private bool _isKey;

        private bool _isIndex;

        private bool _isDistributionKey;

        /// <summary>
        /// False until a type has been inferred or assigned. The Type setter sets it to true on
        /// every assignment, so code that wants it false clears it after setting Type.
        /// </summary>
        private bool _isFieldTypeKnown;

        private bool _leadingZeroes;

        /// <summary>
        /// Longest raw value length seen by Expand or AnalyzeValue. The Size setter also overwrites
        /// it whenever Size changes, so it can end below the raw length. For example, with '.' as
        /// the current decimal separator, a first value "12.50" leaves it at the decimal Size of 3.
        /// </summary>
        private int _maxLength;

        private string _displayName;

        private string _sourceName;

        private FieldType _type;

        /// <summary>
        /// For numbers, the count of digits, with sign, separators and trailing fractional zeros
        /// left out. For strings and dates, a length in characters.
        /// </summary>
        private int _size;

        /// <summary>
        /// Digits after the decimal point, used by Decimal fields; it only grows inside
        /// AnalyzeDecimal.
        /// </summary>
        private int _scale;

        /// <summary>
        /// Custom DateTime format string last matched by AnalyzeDate, or empty when no date format
        /// fits.
        /// </summary>
        private string _format;

        private bool _isNullable;

        private bool _userModified;

        private bool _isSizeFormatRequired;

        private bool _isDateTimeFormatRequired;

        private bool _isSizeRequired;

        private bool _isScaleRequired;

        private bool _isDlField;

        private bool _isExcluded;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="FileField" /> class.
        /// </summary>
        public FileField()
        {
            // Type is assigned before IsFieldTypeKnown is cleared, because the Type setter forces
            // the flag to true. Assigning String also moves _type off its default 0, which is no
            // FieldType member, and runs the default branch that marks size as required.
            this._fieldFormats = new List<DateTimeFormats>();
            Type = FieldType.String;
            IsFieldTypeKnown = false;
            IsDLField = false;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="FileField" /> class.
        /// </summary>
        /// <param name="value">
        ///     The string that will be used to initialize
        ///     the field
        /// </param>
        public FileField(string value)
        {
            this._fieldFormats = new List<DateTimeFormats>();
            // AnalyzeValue reads value.Length, so a null value throws. An empty value gives a
            // nullable String field whose type is still unknown.
            this.AnalyzeValue(value);
            this.IsDLField = false;
        }
        /// <summary>
        /// Gets or sets the schema.
        /// </summary>
        /// <value>
        /// The schema.
        /// </value>
        [ParentSerializorObject]
        public FileSchema ParentSchema { get; set; }

        #endregion

        #region Enums

        /// <summary>
        /// No member has the value 0, so a FieldType left at its default matches none of them. Each
        /// constructor therefore assigns a type, either String directly or whatever AnalyzeValue
        /// infers.
        /// </summary>
        public enum FieldType
        {
            /// <summary>
            ///     A string field.
            /// </summary>
            String = 6,

            /// <summary>
            ///     An integer field.
            /// </summary>
            Integer = 1,

            /// <summary>
            ///     A decimal field.
            /// </summary>
            Decimal = 2,

            /// <summary>
            ///     A datetime field, this will be parsed using the format to determine a
            ///     correct date or a time.
            /// </summary>
            DateTime = 5,

            /// <summary>
            ///     A date field.
            /// </summary>
            Date = 3,

            /// <summary>
            ///     A time field, without a date associated with it.
            /// </summary>
            Time = 4
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Like every setter in this class, assigning the current value returns before any
        /// notification. A real change raises PropertyChanged under the property's own name.
        /// </summary>
        [SerializorProperty("ifw")]
        public bool IsFixedWidth
        {
            get
            {
                return this._isFixedWidth;
            }

            set
            {
                if (this._isFixedWidth == value)
                {
                    return;
                }

                this._isFixedWidth = value;
                this.RaisePropertyChanged("IsFixedWidth");
            }
        }

        [SerializorProperty("fo")]
        public bool IsFixedOrder
        {
            get
            {
                return this._isFixedOrder;
            }

            set
            {
                if (this._isFixedOrder == value)
                {
                    return;
                }

                this._isFixedOrder = value;
                this.RaisePropertyChanged("IsFixedOrder");
            }
        }

        [SerializorProperty("order")]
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
                this.RaisePropertyChanged("Order");
            }
        }

        /// <summary>
        /// Set together with Width by InitializeAsFixedWidth.
        /// </summary>
        [SerializorProperty("sp")]
        public int StartPosition
        {
            get
            {
                return this._startPosition;
            }

            set
            {
                if (this._startPosition == value)
                {
                    return;
                }

                this._startPosition = value;
                this.RaisePropertyChanged("StartPosition");
            }
        }

        [SerializorProperty("w")]
        public int Width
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
        /// Besides the notification, this also raises a validation-state change, because
        /// ValidationIssues reports a key field that is nullable. CompareField also returns
        /// PrimaryKeyNotAllowed for any non-exact difference when the existing field is a key.
        /// </summary>
        [SerializorProperty("key")]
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
                this.RaisePropertyChanged("IsKey");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Raises a validation-state change in addition to the property notification.
        /// </summary>
        [SerializorProperty("idx")]
        public bool IsIndex
        {
            get
            {
                return this._isIndex;
            }

            set
            {
                if (this._isIndex == value)
                {
                    return;
                }

                this._isIndex = value;
                this.RaisePropertyChanged("IsIndex");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Raises a validation-state change in addition to the property notification.
        /// </summary>
        [SerializorProperty("dKey")]
        public bool IsDistributionKey
        {
            get
            {
                return this._isDistributionKey;
            }
            set
            {
                if (this._isDistributionKey == value)
                {
                    return;
                }

                this._isDistributionKey = value;
                this.RaisePropertyChanged("IsDistributionKey");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The Type setter forces this flag to true. A stored false therefore only survives if it
        /// is applied after Type, and the Order values (1 for type, 2 here) are set that way.
        /// </summary>
        [SerializorProperty("iFTK", Order = 2)]
        public bool IsFieldTypeKnown
        {
            get
            {
                return this._isFieldTypeKnown;
            }

            set
            {
                if (this._isFieldTypeKnown == value)
                {
                    return;
                }

                this._isFieldTypeKnown = value;
                this.RaisePropertyChanged("IsFieldTypeKnown");
            }
        }

        /// <summary>
        /// Set by AnalyzeInt and AnalyzeDecimal when a value of two or more characters starts with
        /// '0', such as "007", even if the parse then fails. Nothing in this class sets it back to
        /// false.
        /// </summary>
        [SerializorProperty("lz")]
        public bool LeadingZeroes
        {
            get
            {
                return this._leadingZeroes;
            }

            set
            {
                if (this._leadingZeroes == value)
                {
                    return;
                }

                this._leadingZeroes = value;
                this.RaisePropertyChanged("LeadingZeroes");
            }
        }

        [SerializorProperty("maxLength")]
        public int MaxLength
        {
            get
            {
                return this._maxLength;
            }

            set
            {
                if (this._maxLength == value)
                {
                    return;
                }

                this._maxLength = value;
                this.RaisePropertyChanged("MaxLength");
            }
        }


        /// <summary>
        /// The stored name is trimmed, and DatabaseName is notified as well because it is derived
        /// from this value. The equality test uses the untrimmed value, so a null passes only while
        /// the stored name is also null; otherwise Trim is called on it and throws.
        /// </summary>
        [SerializorProperty("displayName")]
        public string DisplayName
        {
            get
            {
                return this._displayName;
            }

            set
            {
                if (this._displayName == value)
                {
                    return;
                }

                this._displayName = value.Trim();
                this.RaisePropertyChanged("DisplayName");
                this.RaisePropertyChanged("DatabaseName");
                this.ValidationStateChanged();
            }
        }
        

        /// <summary>
        /// Trimmed like DisplayName, with the same null rule, because the equality test comes
        /// before Trim.
        /// </summary>
        [SerializorProperty("sourceName")]
        public string SourceName
        {
            get
            {
                return this._sourceName;
            }
            set
            {
                if (this._sourceName == value)
                {
                    return;
                }

                this._sourceName = value.Trim();
                this.RaisePropertyChanged("SourceName");
                ValidationStateChanged();
            }
        }
        /// <summary>
        /// The upper-cased DisplayName passed through QueryGeneratorHelper.RemoveIllegalCharacters.
        /// It has no serializer attribute, is recomputed on every read, and throws while
        /// DisplayName is null.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return QueryGeneratorHelper.RemoveIllegalCharacters(this.DisplayName.ToUpper());
            }
        }

        [SerializorProperty("type", Order = 1)]
        public FieldType Type
        {
            get
            {
                return this._type;

            }

            set
            {
                // Set before the equality test, so even re-assigning the current type marks the
                // type as known.
                this.IsFieldTypeKnown = true;

                if (this._type == value)
                {
                    return;
                }

                this._type = value;

                this.RaisePropertyChanged("Type");

                // Decides what the definition needs for its type. Decimal needs size and scale,
                // the three date types need a date-time format, and String and Integer (the
                // default branch) need a size.
                switch (value)
                {
                    case FieldType.Decimal:
                        this.IsScaleRequired = true;
                        this.IsSizeRequired = true;
                        this.IsDateTimeFormatRequired = false;
                        this.IsSizeFormatRequired = true;
                        break;

                    case FieldType.DateTime:
                        this.IsScaleRequired = false;
                        this.IsSizeRequired = false;
                        this.IsDateTimeFormatRequired = true;
                        this.IsSizeFormatRequired = false;
                        break;

                    case FieldType.Date:
                        this.IsScaleRequired = false;
                        this.IsSizeRequired = false;
                        this.IsDateTimeFormatRequired = true;
                        this.IsSizeFormatRequired = false;
                        break;

                    case FieldType.Time:
                        this.IsScaleRequired = false;
                        this.IsSizeRequired = false;
                        this.IsDateTimeFormatRequired = true;
                        this.IsSizeFormatRequired = false;
                        break;

                    default:
                        this.IsScaleRequired = false;
                        this.IsSizeRequired = true;
                        this.IsDateTimeFormatRequired = false;
                        this.IsSizeFormatRequired = true;
                        break;
                }

                // Raised after the requirement flags are updated, so listeners see flags that
                // match the new type.
                this.ValidationStateChanged();
            }
        }
        [SerializorProperty("size")]
        public int Size
        {
            get
            {
                return this._size;
            }

            set
            {
                if (this._size == value)
                {
                    return;
                }

                this._size = value;

                // The condition is plain inequality, so any change of Size copies it into
                // MaxLength. When both are assigned, MaxLength has to be set after Size to keep
                // its own value.
                if (this._size > this.MaxLength || this._size < this.MaxLength)
                {
                    this.MaxLength = this._size;
                }

                this.RaisePropertyChanged("Size");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("scale")]
        public int Scale
        {
            get
            {
                return this._scale;
            }

            set
            {
                if (this._scale == value)
                {
                    return;
                }

                this._scale = value;
                this.RaisePropertyChanged("Scale");
                this.ValidationStateChanged();
            }
        }
        /// <summary>
        /// Holds the date-time format for date types. Validate compares it first, so a date value
        /// that fails this format is reported as a format mismatch.
        /// </summary>
        [SerializorProperty("Format")]
        public string Format
        {
            get
            {
                return this._format;
            }

            set
            {
                if (this._format == value)
                {
                    return;
                }

                this._format = value;
                this.RaisePropertyChanged("Format");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Set to true by Expand or AnalyzeValue on an empty value. It is never set back to false
        /// here.
        /// </summary>
        [SerializorProperty("nullable")]
        public bool IsNullable
        {
            get
            {
                return this._isNullable;
            }

            set
            {
                if (this._isNullable == value)
                {
                    return;
                }

                this._isNullable = value;
                this.RaisePropertyChanged("IsNullable");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Cleared by AnalyzeValue each time a value is inferred from scratch, and carried over by
        /// Copy.
        /// </summary>
        [SerializorProperty("usermod")]
        public bool UserModified
        {
            get
            {
                return this._userModified;
            }

            set
            {
                if (this._userModified == value)
                {
                    return;
                }

                this._userModified = value;
                this.RaisePropertyChanged("UserModified");
            }
        }

        /// <summary>
        /// This flag and the three below it have no serializer attribute. The Type setter
        /// recomputes them whenever the type actually changes.
        /// </summary>
        public bool IsSizeFormatRequired
        {
            get
            {
                return this._isSizeFormatRequired;
            }

            set
            {
                if (this._isSizeFormatRequired == value)
                {
                    return;
                }

                this._isSizeFormatRequired = value;
                this.RaisePropertyChanged("IsSizeFormatRequired");
            }
        }

        public bool IsDateTimeFormatRequired
        {
            get
            {
                return this._isDateTimeFormatRequired;
            }

            set
            {
                if (this._isDateTimeFormatRequired == value)
                {
                    return;
                }

                this._isDateTimeFormatRequired = value;
                this.RaisePropertyChanged("IsDateTimeFormatRequired");
            }
        }

        public bool IsSizeRequired
        {
            get
            {
                return this._isSizeRequired;
            }

            set
            {
                if (this._isSizeRequired == value)
                {
                    return;
                }

                this._isSizeRequired = value;
                this.RaisePropertyChanged("IsSizeRequired");
            }
        }

        public bool IsScaleRequired
        {
            get
            {
                return this._isScaleRequired;
            }

            set
            {
                if (this._isScaleRequired == value)
                {
                    return;
                }

                this._isScaleRequired = value;
                this.RaisePropertyChanged("IsScaleRequired");
            }
        }

        [SerializorProperty("ia")]
        public bool IsArchived
        {
            get
            {
                return this._isArchived;
            }

            set
            {
                if (this._isArchived == value)
                {
                    return;
                }

                this._isArchived = value;
                this.RaisePropertyChanged("IsArchived");
            }
        }

        /// <summary>
        /// Both constructors set this to false.
        /// </summary>
        [SerializorProperty("idlf")]
        public bool IsDLField
        {
            get
            {
                return this._isDlField;
            }

            set
            {
                if (this._isDlField == value)
                {
                    return;
                }

                this._isDlField = value;
                this.RaisePropertyChanged("IsDLField");
            }
        }

        [SerializorProperty("iE")]
        public bool IsExcluded
        {
            get 
            { 
                return _isExcluded; 
            }

            set
            { 
                if (_isExcluded == value)
                {
                    return;
                }

                _isExcluded = value;
                this.RaisePropertyChanged("IsExcluded");
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Resets the field to an untyped string slot at the given position. Type is assigned
        /// before IsFieldTypeKnown is cleared, because the Type setter forces the flag to true.
        /// MaxLength is set to the width, while Size keeps its previous value.
        /// </summary>
        public void InitializeAsFixedWidth(int startingPosition, int width)
        {
            this.IsFixedWidth = true;
            this.StartPosition = startingPosition;
            this.Width = width;
            this.Type = FieldType.String;
            this.MaxLength = width;
            this.Format = string.Empty;
            this.IsFieldTypeKnown = false;
        }

        /// <summary>
        /// Creates a copy of the current field.
        /// </summary>
        /// <returns>A copy of the current field.</returns>
        public FileField Copy()
        {
            // Only the listed properties are carried over. IsNullable, LeadingZeroes, ParentSchema
            // and the date-format candidates start fresh, and MaxLength follows Size through the
            // Size setter. Because Type is assigned, the copy always has IsFieldTypeKnown set to
            // true. The copy's IsNullable starting false is what lets Validate detect an empty
            // value.
            var fileField = new FileField()
            {
                DisplayName = this.DisplayName,
                Format = this.Format,
                ID = this.ID,
                IsKey = this.IsKey,
                Size = this.Size,
                Type = this.Type,
                UserModified = this.UserModified,
                Scale = this.Scale,
                IsIndex = this.IsIndex
            };
            return fileField;
        }

        /// <summary>
        ///     Examines the value of a string for values before and after the current
        ///     evaluation of this field definition.
        /// </summary>
        /// <param name="value">
        ///     The string to evaluate.
        /// </param>
        public void Expand(string value)
        {
            // An empty or null value only marks the field nullable; type, size and format stay as
            // they were.
            if (string.IsNullOrEmpty(value))
            {
                this.IsNullable = true;
                return;
            }

            // Runs before any type analysis, so AnalyzeString can use it as the lower bound for a
            // string Size.
            this.MaxLength = Math.Max(value.Length, this.MaxLength);

            // A field without a known type is inferred from scratch, which also rebuilds the
            // date-format candidates.
            if (this.IsFieldTypeKnown == false)
            {
                this.AnalyzeValue(value);
                return;
            }

            // With a known type, the value can only keep the type or widen it. A Decimal never
            // returns to Integer, and String stays String.
            switch (this.Type)
            {
                case FieldType.Date:
                case FieldType.Time:
                case FieldType.DateTime:
                    // AnalyzeDate clears Format when nothing fits, so falling back to String also
                    // leaves the field without a date format.
                    if (!this.AnalyzeDate(value))
                    {
                        this.AnalyzeString(value);
                    }
                    break;
                case FieldType.Integer:
                    // An integer field first tries to stay Integer, then becomes Decimal for a
                    // value such as "3.5", and only then becomes String. A value that parses as
                    // neither number turns it into String.
                    if (!this.AnalyzeInt(value) && !this.AnalyzeDecimal(value))
                    {
                        this.AnalyzeString(value);
                    }
                    break;
                case FieldType.Decimal:
                    if (!this.AnalyzeDecimal(value))
                    {
                        this.AnalyzeString(value);
                    }
                    break;
                case FieldType.String:
                    this.AnalyzeString(value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks whether value fits without changing this definition, by expanding a copy and
        /// comparing the copy back. Checks run in the order format, type, size and scale, then
        /// nullability, and the message for the first failure comes from the Shared resources. For
        /// example, an Integer field of Size 3 given "12345" keeps its type, but AnalyzeInt raises
        /// the copy's Size to 5, so the size message is returned.
        /// </summary>
        public bool Validate(string value, out string message)
        {

            FileField field = this.Copy();
            field.Expand(value);
            // A date value that no longer matches makes AnalyzeDate clear the copy's Format before
            // the copy turns into String. This check therefore fires ahead of the type check.
            if (this._format != field.Format)
            {
                message = string.Format(Shared.ValueDoesNotFitWithinTheFormatWithFormat, value, this.Format);
                return false;
            }

            if (field.Type != this._type)
            {
                message = string.Format(Shared.ValueDoesNotFitWithinFieldTypeWithFormat, value, this.Type);
                return false;
            }

            // For decimals, both the total digit count and the digits after the point are
            // compared. The nullability test sits only in the other branch, so an empty value is
            // not rejected for a Decimal field here.
            if (this._type == FieldType.Decimal)
            {
                if (this.Size < field.Size)
                {
                    message = string.Format(Shared.ValueIsTooLargeToFitWithinFieldExpectedSizeRequiredSizeWithFormat,
                                            value,
                                            this.Size,
                                            this.Scale,
                                            field.Size,
                                            field.Scale);
                    return false;
                }

                if (this.Scale < field.Scale)
                {
                    message = string.Format(Shared.ValueIsTooLargeToFitWithinFieldExpectedSizeRequiredSizeWithFormat,
                                            value,
                                            this.Size,
                                            this.Scale,
                                            field.Size,
                                            field.Scale);
                    return false;
                }
            }
            else
            {
                if (this.Size < field.Size)
                {
                    message = string.Format(Shared.ValueIsTooLargeToFitWithinFieldExpectedSizeRequiredSizeWithFormat,
                                            value,
                                            this.Size,
                                            field.Size);
                    return false;
                }
                // The copy starts as not nullable, so this fires only when value itself was empty
                // and this field does not allow nulls.
                if (!this.IsNullable && field.IsNullable)
                {
                    message = Shared.FieldDoesNotAllowNullValues;
                    return false;
                }
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Does the same comparison without a message. The copy comes from CopySerializorObject
        /// instead of Copy, the checks run as type, format, scale and size, and nullability is not
        /// tested.
        /// </summary>
        public bool Validate(string value)
        {
            var fileField = (FileField)this.CopySerializorObject();
            fileField.Expand(value);
            if (fileField.Type != this.Type)
            {
                return false;
            }

            if (fileField.Format != this.Format)
            {
                return false;
            }

            if (fileField.Scale > this.Scale)
            {
                return false;
            }

            if (fileField.Size > this.Size)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Compare one Field (the target) to another field (the existing field),
        ///     and determine if they typing is compatible.
        /// </summary>
        /// <param name="existingField">
        ///     The field to be compared against.
        ///     Typically this is the schema from the server.
        /// </param>
        /// <param name="compareResult">
        ///     The compare result to use
        /// </param>
        /// <returns>
        ///     True if the typing and values work as is, no modification required.
        ///     False if the field requires modification to the ecxisting field.
        /// </returns>

        public bool CompareField(FileField existingField, out FileSchema.CompareResults compareResult)
        {
            // Returns true only for an exact match on type, format (null counted as empty), size,
            // max length, scale and nullability. Every other path returns false, with a grade from
            // a helper chosen by this field's own type.
            if (this.Type == existingField.Type)
            {
                if ((this.Format ?? "") == (existingField.Format ?? "")
                    && this.Size == existingField.Size
                    && this.MaxLength == existingField.MaxLength
                    && this.Scale == existingField.Scale
                    && this.IsNullable == existingField.IsNullable)
                {
                    compareResult = FileSchema.CompareResults.ExactMatch;
                    return true;
                }
            }

            // If the existing field is a key, any difference is reported as PrimaryKeyNotAllowed
            // before the types are compared.
            switch (this.Type)
            {
                case FieldType.Integer:
                    compareResult = existingField.IsKey
                                        ? FileSchema.CompareResults.PrimaryKeyNotAllowed
                                        : this.FieldInteger(
                                            existingField.Type,
                                            existingField.Size,
                                            existingField.MaxLength);
                    return false;
                case FieldType.Decimal:

                    // The existing scale is passed only when the existing field is Decimal;
                    // otherwise 0 is passed, so FieldDecimal's integer branch compares the
                    // existing size unchanged.
                    compareResult = existingField.IsKey
                                        ? FileSchema.CompareResults.PrimaryKeyNotAllowed
                                        : this.FieldDecimal(
                                            existingField.Type,
                                            existingField.Size,
                                            existingField.MaxLength,
                                            existingField.Type == FieldType.Decimal
                                                ? existingField.Scale
                                                : 0);
                    return false;
                case FieldType.DateTime:

                    // The date helpers receive only the existing type, so size and max length play
                    // no part for date, time and datetime fields.
                    compareResult = existingField.IsKey
                                        ? FileSchema.CompareResults.PrimaryKeyNotAllowed
                                        : this.FieldDateTime(existingField.Type);
                    return false;
                case FieldType.Date:

                    compareResult = existingField.IsKey
                                        ? FileSchema.CompareResults.PrimaryKeyNotAllowed
                                        : this.FieldDate(existingField.Type);
                    return false;
                case FieldType.Time:

                    compareResult = existingField.IsKey
                                        ? FileSchema.CompareResults.PrimaryKeyNotAllowed
                                        : this.FieldTime(existingField.Type);
                    return false;
                default:

                    // Every type not handled above, in practice String, is graded by FieldString.
                    // As with decimals, the existing scale is passed only for a Decimal target.
                    compareResult = existingField.IsKey
                                        ? FileSchema.CompareResults.PrimaryKeyNotAllowed
                                        : this.FieldString(
                                            existingField.Type,
                                            existingField.Size,
                                            existingField.MaxLength,
                                            existingField.Type == FieldType.Decimal
                                                ? existingField.Scale
                                                : 0);
                    return false;
            }
        }


        /// <summary>
        /// Rounds Size up to a storage width and sets MaxLength to match. For every Size the result
        /// is at least the current Size, so the method never shrinks a field.
        /// </summary>
        public void ExpandFieldWidth()
        {
            double optimalSize;

            // Covers zero and negative sizes as well, which all become 4.
            if (this.Size <= 4)
            {
                optimalSize = 4;
            }
            else if (this.Size == 5 || this.Size < 8)
            {
                // Only sizes 5 to 7 reach this branch, and they become 16.
                optimalSize = Math.Pow(2, 4);
            }
            else
            {
                // Moves Size past the next multiple of 32 and then adds 32 more. For example, Size
                // 10 gives 10 + 64 - 10 = 64, and Size 40 gives 40 + 64 - 8 = 96.
                var multipleOf32 = this.Size + 64 - (this.Size % 32);

                int next2E;
                try
                {
                    // Uses integer division, so the exponent steps once every 8 sizes. Size 10
                    // gives 2^5 = 32, and Size 40 gives 2^9 = 512.
                    next2E = Convert.ToInt32(Math.Pow(2, 4 + (this.Size / 8)));
                }
                catch(Exception)
                {
                    // From Size 216 on, the exponent reaches 31 and 2^31 no longer fits in an int,
                    // so Convert.ToInt32 throws and 4000 is used instead.
                    next2E = 4000;
                }

                // The smaller of the two candidates wins. Size 10 gives min(64, 32) = 32, Size 40
                // gives min(96, 512) = 96, and Size 300 gives min(352, 4000) = 352.
                optimalSize = Math.Min(multipleOf32, next2E);
            }

            // The change is logged only when the size actually grows. Size 4 stays 4 and is not
            // logged.
            if (Convert.ToInt32(optimalSize) > this.Size)
            {
                LoggerHelper.Log("Column [" + DisplayName + "] was increased in size from " + this.Size + " to " + Convert.ToInt32(optimalSize) + ".");
            }

            this.Size = Convert.ToInt32(optimalSize);
            // The Size setter already copied Size into MaxLength whenever Size changed. This line
            // also covers the case where Size was unchanged but MaxLength differed.
            this.MaxLength = this.Size;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds every candidate format for AnalyzeDate. The list holds 11 time-only formats, then
        /// 15 date-only formats, then all 165 date-plus-time pairs joined by a space, 191 entries
        /// in all. Each entry carries the FieldType its format stands for.
        /// </summary>
        private List<DateTimeFormats> BuildDateTimeFormats()
        {
            var returnValues = new List<DateTimeFormats>();

            var possibleTimeFormats = new List<string>
                {
                    "H:m:s.fff",
                    "H:m:s",
                    "h:m:s.ffftt",
                    "h:m:stt",
                    "h:m:s.fff tt",
                    "h:m:s tt",
                    "H:m",
                    "h:mtt",
                    "h:m tt",
                    "Hm",
                    "Hms"
                };

            var possibleDateFormats = new List<string>
                {
                    "M/d/yyyy",
                    "M/d/yy",
                    "dddd, MMMM d, yyyy",
                    "d.M.yyyy",
                    "d-M-yyyy",
                    "d/M/yyyy",
                    "d.M.yy",
                    "d-M-yy",
                    "d/M/yy",
                    "d MMM yyyy",
                    "d MMMM yyyy",
                    "d MMMM yy",
                    "d MMM yy",
                    "d-MMM-yy",
                    "yyyy-M-d"
                };

            foreach (var timeFormat in possibleTimeFormats)
            {
                DateTimeFormats formats = new DateTimeFormats
                {
                    Format = timeFormat,
                    Type = FieldType.Time
                };
                returnValues.Add(formats);
            }

            foreach (var dateFormat in possibleDateFormats)
            {
                DateTimeFormats formats = new DateTimeFormats
                {
                    Format = dateFormat,
                    Type = FieldType.Date
                };
                returnValues.Add(formats);
            }

            // Pairs are produced with the date part outer and the time part inner. Because
            // AnalyzeDate keeps the last match, a value that fits several combined formats takes
            // the last one in this order.
            foreach (var dateFormat in possibleDateFormats)
            {
                foreach (var timeFormat in possibleTimeFormats)
                {
                    DateTimeFormats formats = new DateTimeFormats
                    {
                        Format = dateFormat + " " + timeFormat,
                        Type = FieldType.DateTime
                    };
                    returnValues.Add(formats);
                }
            }
            return returnValues;
        }

        /// <summary>
        /// Infers type, size and format from one value, trying the narrowest type first: Integer,
        /// then Decimal, then a date type, then String. Because AnalyzeInt and AnalyzeDecimal come
        /// first, a value that parses as a number is never tested against the date formats.
        /// </summary>
        private void AnalyzeValue(string value)
        {
            this.MaxLength = Math.Max(value.Length, this.MaxLength);
            // A fresh inference replaces any type the user set, so the field is marked as not
            // user-modified.
            this.UserModified = false;

            // An empty value gives no type information. The field becomes a nullable String whose
            // type is still unknown, and the next non-empty value is analysed from scratch by
            // Expand.
            if (value.Length == 0)
            {
                this.Type = FieldType.String;
                this.IsFieldTypeKnown = false;
                this.IsNullable = true;
                return;
            }

            if (this.AnalyzeInt(value))
            {
                return;
            }

            if (this.AnalyzeDecimal(value))
            {
                return;
            }

            // Rebuilt on every fresh inference, so candidates dropped by earlier values come back.
            // Later calls to Expand with a known type keep narrowing this list instead.
            this._fieldFormats = this.BuildDateTimeFormats();

            if (this.AnalyzeDate(value))
            {
                return;
            }

            this.AnalyzeString(value);
        }

        /// <summary>
        /// Makes the field a String sized to the longer of the value and MaxLength. Callers bump
        /// MaxLength first, so the new Size is normally the longest value seen.
        /// </summary>
        private void AnalyzeString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            this.Type = FieldType.String;

            this.Size = Math.Max(value.Length, this.MaxLength);
        }

        /// <summary>
        /// Tries value against every remaining candidate format and drops each candidate that does
        /// not parse, so repeated calls keep only the formats that every value so far has matched.
        /// It returns true while at least one candidate remains.
        /// </summary>
        private bool AnalyzeDate(string value)
        {
            // A field whose type was set without AnalyzeValue (by Copy, the Type setter or the
            // serializer) has no candidate list. Its own Format and Type then become the only
            // candidate.
            if (!this._fieldFormats.Any())
            {
                DateTimeFormats formats = new DateTimeFormats
                {
                    Format = this.Format,
                    Type = this.Type
                };
                this._fieldFormats.Add(formats);
            }

            // Only entries whose PotentialFormat is set are tried. Dropped formats are skipped on
            // this and every later call until AnalyzeValue rebuilds the list.
            var potentialFormats = this._fieldFormats.Where(formats => formats.PotentialFormat).ToList();
            foreach (var formats in potentialFormats)
            {
                DateTime dateTime;
                // Parsing uses the current culture's name without user overrides. The format's '/'
                // and ':' therefore match that culture's default date and time separators, and the
                // parsed DateTime itself is discarded.
                bool found = DateTime.TryParseExact(
                    value,
                    formats.Format,
                    new CultureInfo(CultureInfo.CurrentCulture.Name, false),
                    DateTimeStyles.NoCurrentDateDefault,
                    out dateTime);

                // A failed format is dropped from later calls, and a successful one stays a
                // candidate.
                formats.PotentialFormat = found;

                if (!found)
                {
                    continue;
                }

                // The loop goes on after a match, so when several formats fit, the last one in
                // list order is left in Format and Type.
                this.Format = formats.Format;
                this.Size = Math.Max(value.Length, this.Size);

                // Upper-case 'M' means a month, and lower-case 'm' means minutes. "d MMM yyyy"
                // becomes Date, "h:m tt" becomes Time, and "M/d/yyyy H:m" becomes DateTime.
                if (this._format.Contains("M"))
                {
                    this.Type = this._format.Contains("m") ? FieldType.DateTime : FieldType.Date;
                }
                else if (this._format.Contains("m"))
                {
                    this.Type = FieldType.Time;
                }
                else
                {
                    // No built-in candidate lacks both letters, so this is reached only through
                    // the single candidate made from the field's own Format, for example an empty
                    // one.
                    this.Format = string.Empty;
                    return false;
                }
            }

            
            // Counts the whole list, not just this call's snapshot, so the result is true whenever
            // any candidate is still marked as possible.
            var potentialFormatCount = this._fieldFormats.Where(formats => formats.PotentialFormat).Count();
            if (potentialFormatCount == 0)
            {
                this.Format = string.Empty;
                return false;
            }

            return true;
        }

        private bool AnalyzeInt(string value)
        {
            // Flags leading zeroes before parsing, because the parsed number loses them: "007"
            // parses to 7 and adds only 1 to Size.
            if (value.StartsWith("0") && value.Length > 1)
            {
                this.LeadingZeroes = true;
            }

            long tempLong;
            // The null provider means the current culture. No decimal point is allowed, so a value
            // like "1.5" fails here and is left to AnalyzeDecimal.
            var success = long.TryParse(
                value,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign
                | NumberStyles.AllowTrailingSign | NumberStyles.AllowThousands,
                null,
                out tempLong);

            if (success)
            {
                this.Type = FieldType.Integer;
                // Size counts digits only, since it comes from the parsed number and not from the
                // text. "-1,234" parses to -1234, whose text "-1234" has 5 characters, minus 1 for
                // the sign gives 4. Size never shrinks.
                this.Size = tempLong >= 0
                                ? Math.Max(this.Size, tempLong.ToString().Length)
                                : Math.Max(this.Size, tempLong.ToString().Length - 1);
            }

            return success;
        }

        private bool AnalyzeDecimal(string value)
        {
            // Same leading-zero rule as AnalyzeInt, applied whether or not the value then parses
            // as a decimal.
            if (value.StartsWith("0") && value.Length > 1)
            {
                this.LeadingZeroes = true;
            }

            int scale = 0;
            // The size before any change, kept because setting Scale below can raise validation
            // events and the later Size must be based on this starting value.
            int size = this.Size;
            var originalSeperator = value;
            var seperator = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;

            decimal tempDecimal;
            // Parsed in the current culture, with currency symbols, thousands separators and
            // surrounding signs allowed. Digit counting is done afterwards on the invariant form
            // of the number.
            var success = decimal.TryParse(
                originalSeperator,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign
                | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands
                | NumberStyles.AllowCurrencySymbol,
                null,
                out tempDecimal);

            if (!success)
            {
                return false;
            }

            // Set before Scale and Size, so the Type setter has already marked scale and size as
            // required when they change.
            this.Type = FieldType.Decimal;

            // format the decimal to a string using invariant culture, which always uses '.' as the decimal separator,
            // regardless of the thousands separator. If we use the users current culture, the value will not parse correctly
            string[] seperatorValues = tempDecimal.ToString(CultureInfo.InvariantCulture).Split(seperator.ToCharArray());
            int rightOfDecimal = 0;
            // The integer part's text, which includes the '-' sign for a negative number; the sign
            // is removed again below.
            int leftOfDecimal = seperatorValues[0].Length;
            if (seperatorValues.Length > 1)
            {
                // Trailing fractional zeros are not counted, so "12.50" adds a scale of 1, not 2.
                seperatorValues[1] = seperatorValues[1].TrimEnd('0');
                rightOfDecimal = seperatorValues[1].Length;
            }
            else if (seperatorValues.Length == 1)
            {
                ////
                // If there is no seperator, then the
                // digit is evenly divided, so set to 0.
                ////
                rightOfDecimal = 0;
            }

            // Now holds the total digit count, with the sign taken out for negatives. "-0.125"
            // gives "-0" (2) plus 3 fraction digits, minus 1 for the sign, so 4.
            leftOfDecimal += rightOfDecimal;
            if (tempDecimal < 0m)
            {
                leftOfDecimal--;
            }

            // Keeps the larger count of integer digits between this value and the existing
            // definition. For example, an Integer field of Size 3 given "12.50" gets newSize =
            // max(3 - 1, 3 - 0) = 3, then Scale 1 and Size max(3, 3 + 1) = 4.
            var newSize = Math.Max(leftOfDecimal - rightOfDecimal, this.Size - this.Scale);

            this.Scale = Math.Max(this.Scale, rightOfDecimal);
            this.Size = Math.Max(size, newSize + this.Scale);
            return true;
        }

        /// <summary>
        /// Grades an Integer definition against an existing field of the given type, size and max
        /// length. RequiresExtension means the existing field must change, while the LargeEnough
        /// results mean it can take the data as is.
        /// </summary>
        private FileSchema.CompareResults FieldInteger(FieldType fieldType, int size, int maxLength)
        {
            switch (fieldType)
            {
                case FieldType.Integer:
                    // For an existing Integer field, extension is needed as soon as this field's
                    // size or max length is larger.
                    if (this.Size > size || this.MaxLength > maxLength)
                    {
                        return FileSchema.CompareResults.RequiresExtension;
                    }

                    return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                case FieldType.String:
                    // Returns Incompatible whenever this field's own type is Integer.
                    if (this.Type == FieldType.Integer)
                    {
                        return FileSchema.CompareResults.Incompatible;
                    }

                    if (this.Size >= size && this.MaxLength >= maxLength)
                    {
                        return FileSchema.CompareResults.RequiresExtension;
                    }

                    return FileSchema.CompareResults.LargeEnoughNoTypeConversions;

                case FieldType.Decimal:
                    // Against an existing Decimal, sizes equal to or larger than the existing ones
                    // count as needing extension. This Size 5 against an existing Size 10 is
                    // LargeEnoughNoTypeConversions, while 10 against 10 is RequiresExtension.
                    if (this.Size >= size && this.MaxLength >= maxLength)
                    {
                        return FileSchema.CompareResults.RequiresExtension;
                    }

                    return FileSchema.CompareResults.LargeEnoughNoTypeConversions;

                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// Grades a Decimal definition against an existing field. Only Integer and Decimal targets
        /// can hold it; every other type, String included, is Incompatible.
        /// </summary>
        private FileSchema.CompareResults FieldDecimal(FieldType fieldType, int size, int maxLength, int scale)
        {
            switch (fieldType)
            {
                case FieldType.Integer:
                    {
                        // CompareField passes a scale of 0 for non-decimal targets, so for an
                        // Integer target this leaves size unchanged.
                        size -= scale;
                        if (this.Size >= size && this.MaxLength >= maxLength)
                        {
                            return FileSchema.CompareResults.RequiresExtension;
                        }

                        return FileSchema.CompareResults.LargeEnoughTypeConversions;
                    }

                case FieldType.Decimal:
                    // Any of size, max length or scale being larger than the existing values
                    // requires extension.
                    if (this.Size > size || this.MaxLength > maxLength || this.Scale > scale)
                    {
                        return FileSchema.CompareResults.RequiresExtension;
                    }

                    return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// A date definition fits only an existing Date, and even then RequiresExtension is
        /// returned.
        /// </summary>
        private FileSchema.CompareResults FieldDate(FieldType fieldType)
        {
            switch (fieldType)
            {
                case FieldType.Date:
                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// A time definition fits only an existing Time, and even then RequiresExtension is
        /// returned.
        /// </summary>
        private FileSchema.CompareResults FieldTime(FieldType fieldType)
        {
            switch (fieldType)
            {
                case FieldType.Time:
                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// A datetime definition can go into any of the three date types, always with
        /// RequiresExtension.
        /// </summary>
        private FileSchema.CompareResults FieldDateTime(FieldType fieldType)
        {
            switch (fieldType)
            {
                case FieldType.DateTime:
                case FieldType.Date:
                case FieldType.Time:
                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// Grades a String definition against an existing field, comparing this field's Size and
        /// MaxLength to the existing ones.
        /// </summary>
        private FileSchema.CompareResults FieldString(FieldType fieldType, int size, int maxLength, int scale)
        {
            switch (fieldType)
            {
                case FieldType.Decimal:
                    {
                        // The existing size is adjusted by its scale minus 1 before comparing. An
                        // existing Decimal with Size 10 and Scale 2 is treated as 11, so this Size
                        // 11 or more needs extension and anything smaller is
                        // LargeEnoughTypeConversions.
                        size = size + scale - 1;
                        if (this.Size >= size && this.MaxLength >= maxLength)
                        {
                            return FileSchema.CompareResults.RequiresExtension;
                        }

                        return FileSchema.CompareResults.LargeEnoughTypeConversions;
                    }

                case FieldType.Integer:
                    if (this.Size >= size && this.MaxLength >= maxLength)
                    {
                        return FileSchema.CompareResults.RequiresExtension;
                    }

                    return FileSchema.CompareResults.LargeEnoughTypeConversions;

                case FieldType.String:
                    // An existing String is large enough only when neither size nor max length
                    // would grow.
                    if (this.Size <= size && this.MaxLength <= maxLength)
                    {
                        return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                    }

                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }


        /// <summary>
        /// Like the other Change methods below, this grades this field's own type against a target
        /// size and max length. An accepted type returns LargeEnoughNoTypeConversions when neither
        /// value is larger and RequiresExtension otherwise, and every other type is Incompatible.
        /// Here Time, DateTime and String are accepted.
        /// </summary>
        private FileSchema.CompareResults ChangeFieldDate(int size, int maxLength)
        {
            FieldType newFieldType = this.Type;
            switch (newFieldType)
            {
                case FieldType.Time:
                case FieldType.DateTime:
                case FieldType.String:
                    if (this.Size <= size && this.MaxLength <= maxLength)
                    {
                        return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                    }

                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// Accepts Time, DateTime and String, using the same size and max length test.
        /// </summary>
        private FileSchema.CompareResults ChangeFieldDateTime(int size, int maxLength)
        {
            FieldType newFieldType = this.Type;
            switch (newFieldType)
            {
                case FieldType.Time:
                case FieldType.DateTime:
                case FieldType.String:
                    if (this.Size <= size && this.MaxLength <= maxLength)
                    {
                        return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                    }

                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// Accepts Time, DateTime and String, using the same size and max length test.
        /// </summary>
        private FileSchema.CompareResults ChangeFieldTime(int size, int maxLength)
        {
            FieldType newFieldType = this.Type;
            switch (newFieldType)
            {
                case FieldType.Time:
                case FieldType.DateTime:
                case FieldType.String:
                    if (this.Size <= size && this.MaxLength <= maxLength)
                    {
                        return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                    }

                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// Accepts Decimal and String, using the same size and max length test.
        /// </summary>
        private FileSchema.CompareResults ChangeFieldInteger(int size, int maxLength)
        {
            FieldType newFieldType = this.Type;
            switch (newFieldType)
            {
                case FieldType.Decimal:
                case FieldType.String:
                    if (this.Size <= size && this.MaxLength <= maxLength)
                    {
                        return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                    }

                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// Accepts only String, using the same size and max length test.
        /// </summary>
        private FileSchema.CompareResults ChangeFieldDecimal(int size, int maxLength)
        {
            FieldType newFieldType = this.Type;
            switch (newFieldType)
            {
                case FieldType.String:
                    if (this.Size <= size && this.MaxLength <= maxLength)
                    {
                        return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                    }

                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }

        /// <summary>
        /// Accepts only String, using the same size and max length test.
        /// </summary>
        private FileSchema.CompareResults ChangeFieldString(int size, int maxLength)
        {
            FieldType newFieldType = this.Type;
            switch (newFieldType)
            {
                case FieldType.String:
                    if (this.Size <= size && this.MaxLength <= maxLength)
                    {
                        return FileSchema.CompareResults.LargeEnoughNoTypeConversions;
                    }

                    return FileSchema.CompareResults.RequiresExtension;
                default:
                    return FileSchema.CompareResults.Incompatible;
            }
        }
        #endregion
        #region ValidationIssues

        /// <summary>
        /// Adds the field's own rules to the base issues. A list with no entries from either source
        /// means the definition can be used as is.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // A key field must not have seen empty values, and any empty sample makes
                // IsNullable true.
                if (this.IsKey && this.IsNullable)
                {
                    issues.Add(ValidationIssue.FieldContainsEmptyValuesWhichIsNotAValidForAKeyField());
                }

                // The test is greater-or-equal, so a display name of exactly 50 characters is
                // already reported.
                int maxLength = 50;
                if (string.IsNullOrEmpty(this.DisplayName))
                {
                    issues.Add(ValidationIssue.FieldDisplayNameIsNotConfigured());
                }
                else
                {
                    if (this.DisplayName.Length >= maxLength)
                    {
                        issues.Add(ValidationIssue.FieldExceedsTheMaximumLengthForFieldNamesCurrentLengthMaxLength(this.DisplayName, this.DisplayName.Length, maxLength));
                    }
                }

                switch (this.Type)
                {
                    case FieldType.String:
                        // Strings must be sized from 1 to 4000, and integers from 1 to 16 digits.
                        if (this.Size <= 0)
                        {
                            issues.Add(ValidationIssue.SizeOfStringMustBeGreaterThanZero());
                        }
                        else if (this.Size > 4000)
                        {
                            issues.Add(ValidationIssue.SizeOfStringExceedsTheMaximumOf4000());
                        }
                        break;
                    case FileField.FieldType.Integer:
                        if (this.Size <= 0)
                        {
                            issues.Add(ValidationIssue.SizeOfIntegerMustBeGreaterThanZero());
                        }
                        else if (this.Size > 16)
                        {
                            issues.Add(ValidationIssue.SizeOfIntegerExceedsTheMaximumOf16());
                        }
                        break;
                    case FileField.FieldType.Decimal:
                        // Decimals need a positive Size, and Scale is capped at 38; no upper bound
                        // on Size is checked here.
                        if (this.Size <= 0)
                        {
                            issues.Add(ValidationIssue.SizeOfDecimalMustBeGreaterThanZero());
                        }

                        if (this.Scale > 38)
                        {
                            issues.Add(ValidationIssue.ScaleOfDecimalExceedsTheMaximumOf38());
                        }
                        break;
                    case FileField.FieldType.Date:
                    case FileField.FieldType.Time:
                    case FileField.FieldType.DateTime:
                        // Date types need a format of at most 30 characters, because AnalyzeDate
                        // and Validate parse against it.
                        if (string.IsNullOrEmpty(this.Format))
                        {
                            issues.Add(ValidationIssue.FormatMustBeDefinedForDateTimeFields());
                        }
                        else if (!string.IsNullOrEmpty(this.Format) && this.Format.Length > 30)
                        {
                            issues.Add(ValidationIssue.TheFormatExceedsTheMaximumLengthOf30Characters());
                        }
                        break;
                }

                // Checked for every type, so a field that only ever saw empty values is reported
                // even though it has the String type.
                if (!this.IsFieldTypeKnown)
                {
                    issues.Add(ValidationIssue.AllFieldTypesMustBeDefined());
                }

                return issues;
            }
        } 
        #endregion

    }
}
