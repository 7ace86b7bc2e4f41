/*
 * Describes the data type of one column in a data management job and writes it as a "datatype" XML
 * element. GetDataManagementType fills this object from a FileField, choosing a FieldType, size,
 * scale, date format and key flags, and returns the same instance. The FileField constructor calls
 * it and then switches on flat-file output for fixed-width fields. GetDataManagementXML then picks
 * one of four element builders by Type, and each builder writes only the attributes its kind of
 * type uses.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement
{
    using global::Microsoft.Data.SqlClient;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Xml.Linq;

    public class DataManagementDataType : SerializorBase
    {
        /// <summary>
        /// GetDataManagementType yields only Date, DateTime, Time, Decimal, Unicode, TextFixed and
        /// TextVar; the other members reach the XML only when Type is set directly.
        /// </summary>
        public enum FieldType
        {
            TextVar,
            TextFixed,
            Unicode,
            Decimal,
            Integer,
            Float,
            Binary,
            Spatial,
            Date,
            Time,
            DateTime,
            Boolean
        }

        public DataManagementDataType()
        {
        }

        /// <summary>
        /// Fills this instance from field through GetDataManagementType. Because FlatSize is set
        /// after that call, a fixed-width field ends with FlatSize equal to its Width rather than
        /// its Size, and with FlatFile true, so every builder writes flat_size.
        /// </summary>
        public DataManagementDataType(FileDefinition.FileField field, bool unicode = false )
        {
            var dataType = GetDataManagementType(field, unicode);
            if (field.IsFixedWidth)
            {
                dataType.FlatFile = true;
                dataType.FlatSize = field.Width;
            }
        }

        // "sz"
        private int _Size;
        /// <summary>
        /// Character length for text types and precision for Decimal; GetDataTypeIntegerXML turns
        /// it into a byte width of 4 or 8 instead of writing it.
        /// </summary>
        [SerializorProperty("sz")]
        public int Size
        {
            get
            {
                return this._Size;
            }
            set
            {
                if (this._Size == value)
                    return;
                this._Size = value;
                this.RaisePropertyChanged("Size");
            }
        }

        // "ft"
        private FieldType _Type;
        [SerializorProperty("ft")]
        public FieldType Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if (this._Type == value)
                    return;
                this._Type = value;
                this.RaisePropertyChanged("Type");
            }
        }

        // "scale"
        private int _Scale;
        /// <summary>
        /// Digits after the point for Decimal; fields mapped from Integer get 0.
        /// </summary>
        [SerializorProperty("scale")]
        public int Scale
        {
            get
            {
                return this._Scale;
            }
            set
            {
                if (this._Scale == value)
                    return;
                this._Scale = value;
                this.RaisePropertyChanged("Scale");
            }
        }

        // "signed"
        private bool _Signed;
        /// <summary>
        /// Only GetDataTypeIntegerXML writes this, and GetDataManagementType does not set it.
        /// </summary>
        [SerializorProperty("signed")]
        public bool Signed
        {
            get
            {
                return this._Signed;
            }
            set
            {
                if (this._Signed == value)
                    return;
                this._Signed = value;
                this.RaisePropertyChanged("Signed");
            }
        }

        // "fl"
        private string _FlatOptions;
        [SerializorProperty("fl")]
        public string FlatOptions
        {
            get
            {
                return this._FlatOptions;
            }
            set
            {
                if (this._FlatOptions == value)
                    return;
                this._FlatOptions = value;
                this.RaisePropertyChanged("FlatOptions");
            }
        }

        // "fs"
        private int _FlatSize;
        [SerializorProperty("fs")]
        public int FlatSize
        {
            get
            {
                return this._FlatSize;
            }
            set
            {
                if (this._FlatSize == value)
                    return;
                this._FlatSize = value;
                this.RaisePropertyChanged("FlatSize");
            }
        }

        // "scan"
        private string _Scan;
        [SerializorProperty("scan")]
        public string Scan
        {
            get
            {
                return this._Scan;
            }
            set
            {
                if (this._Scan == value)
                    return;
                this._Scan = value;
                this.RaisePropertyChanged("Scan");
            }
        }

        // "fmt"
        private string _Format;
        /// <summary>
        /// Date and time pattern, read only by the date and time builder.
        /// </summary>
        [SerializorProperty("fmt")]
        public string Format
        {
            get
            {
                return this._Format;
            }
            set
            {
                if (this._Format == value)
                    return;
                this._Format = value;
                this.RaisePropertyChanged("Format");
            }
        }

        // "ff"
        private bool _FlatFile;
        /// <summary>
        /// When true, each builder adds flat_size; the FileField constructor sets it for
        /// fixed-width fields.
        /// </summary>
        [SerializorProperty("ff")]
        public bool FlatFile
        {
            get
            {
                return this._FlatFile;
            }
            set
            {
                if (this._FlatFile == value)
                    return;
                this._FlatFile = value;
                this.RaisePropertyChanged("FlatFile");
            }
        }

        // "ik"
        private bool _IsKey;
        /// <summary>
        /// IsKey, IsIndex and IsUpdate are copied or derived from the FileField by
        /// GetDataManagementType, and none of the XML builders writes them.
        /// </summary>
        [SerializorProperty("ik")]
        public bool IsKey
        {
            get
            {
                return this._IsKey;
            }
            set
            {
                if (this._IsKey == value)
                    return;
                this._IsKey = value;
                this.RaisePropertyChanged("IsKey");
            }
        }

        // "isd"
        private bool _IsIndex;
        [SerializorProperty("isd")]
        public bool IsIndex
        {
            get
            {
                return this._IsIndex;
            }
            set
            {
                if (this._IsIndex == value)
                    return;
                this._IsIndex = value;
                this.RaisePropertyChanged("IsIndex");
            }
        }

        // "is"
        private bool _IsUpdate;
        [SerializorProperty("is")]
        public bool IsUpdate
        {
            get
            {
                return this._IsUpdate;
            }
            set
            {
                if (this._IsUpdate == value)
                    return;
                this._IsUpdate = value;
                this.RaisePropertyChanged("IsUpdate");
            }
        }

        /// <summary>
        /// Maps field onto this object and returns this, so repeated calls overwrite the same
        /// instance. Date, DateTime and Time copy field.Format with each 't' turned into 'A', so
        /// "hh:mm tt" becomes "hh:mm AA"; field.Format must be non-null for these, since Replace is
        /// called on it. Decimal keeps the field's Size and Scale.
        /// </summary>
        public DataManagementDataType GetDataManagementType(FileDefinition.FileField field, bool unicode = false)
        {
            switch (field.Type)
            {
                case FileDefinition.FileField.FieldType.Date:
                    this.Type = FieldType.Date;
                    this.Format = field.Format.Replace('t', 'A'); // no reason for this except to map to Yes's internal rep of the data type
                    break;
                case FileDefinition.FileField.FieldType.DateTime:
                    this.Type = FieldType.DateTime;
                    this.Format = field.Format.Replace('t', 'A'); // no reason for this except to map to Yes's internal rep of the data type 
                    break;
                case FileDefinition.FileField.FieldType.Time:
                    this.Type = FieldType.Time;
                    this.Format = field.Format.Replace('t', 'A'); // no reason for this except to map to Yes's internal rep of the data type
                    break;
                case FileDefinition.FileField.FieldType.Decimal:
                    this.Type = FieldType.Decimal;
                    this.Size = field.Size;
                    this.Scale = field.Scale;
                    break;
                // Integer fields become Decimal with Scale 0, so an Integer of Size 10 is written
                // as a decimal with size 10 and scale 0, not through GetDataTypeIntegerXML.
                case FileDefinition.FileField.FieldType.Integer:
                    this.Type = FieldType.Decimal; // to preserve previous behavior of building YES data flows
                    this.Size = field.Size;
                    this.Scale = 0;
                    break;
                // Other field types become text: Unicode when unicode is true, otherwise TextFixed
                // for a Size of 4 or less and TextVar above that, so Size 4 gives TextFixed and
                // Size 5 gives TextVar.
                default:
                    if (unicode == true)
                    {
                        this.Type = DataManagementDataType.FieldType.Unicode;
                    }
                    else if (field.Size <= 4)
                    {
                        this.Type = DataManagementDataType.FieldType.TextFixed;
                    }
                    else
                    {
                        this.Type = DataManagementDataType.FieldType.TextVar;
                    }
                    this.Size = field.Size;
                    break;
            }
            // These run for every branch. FlatSize starts as Size, and IsUpdate is the inverse of
            // IsKey, so a key field is marked as not for update.
            Name = field.DatabaseName;
            this.FlatSize = field.Size;
            this.IsKey = field.IsKey;
            this.IsIndex = field.IsIndex;
            this.IsUpdate = !field.IsKey;

            return this;
        }

        /// <summary>
        /// Any type without its own builder, such as Boolean, Float, Binary or Spatial, is written
        /// as text.
        /// </summary>
        public XElement GetDataManagementXML()
        {
            XElement typeNode;
            switch (Type)
            {
                case FieldType.TextVar:
                case FieldType.TextFixed:
                case FieldType.Unicode:
                    typeNode = GetDataTypeTextXML();
                    break;
                case FieldType.Date:
                case FieldType.Time:
                case FieldType.DateTime:
                    typeNode = GetDataTypeDateTimeXML();
                    break;
                case FieldType.Decimal:
                    typeNode = GetDataTypeDecimalXML();
                    break;
                case FieldType.Integer:
                    typeNode = GetDataTypeIntegerXML();
                    break;
                default:
                    typeNode = GetDataTypeTextXML();
                    break;
            }

            return typeNode;
        }

        /// <summary>
        /// Text types write size and, only for flat files, flat_size, then the enum name as type,
        /// for example type="TextVar".
        /// </summary>
        private XElement GetDataTypeTextXML()
        {
            var typeNode = new XElement("m");
            typeNode.Add(new XAttribute("k", "datatype"));
            typeNode.Add(new XAttribute("size", this.Size));
            if (this.FlatFile)
            {
                typeNode.Add(new XAttribute("flat_size", this.FlatSize));
            }
            typeNode.Add(new XAttribute("type", this.Type.ToString()));
            return typeNode;
        }

        /// <summary>
        /// Date and time types write no size; the pattern goes into an attribute named "Format".
        /// </summary>
        private XElement GetDataTypeDateTimeXML()
        {
            var typeNode = new XElement("m");
            typeNode.Add(new XAttribute("k", "datatype"));
            if (this.FlatFile)
            {
                typeNode.Add(new XAttribute("flat_size", this.FlatSize));
            }
            typeNode.Add(new XAttribute("type", this.Type.ToString()));
            typeNode.Add(new XAttribute("Format", this.Format));
            return typeNode;
        }

        /// <summary>
        /// Decimal writes both size and scale, so a Decimal with Size 10 and Scale 2 gives
        /// size="10" scale="2".
        /// </summary>
        private XElement GetDataTypeDecimalXML()
        {
            var typeNode = new XElement("m");
            typeNode.Add(new XAttribute("k", "datatype"));
            typeNode.Add(new XAttribute("size", this.Size));
            typeNode.Add(new XAttribute("scale", this.Scale));
            if (this.FlatFile)
            {
                typeNode.Add(new XAttribute("flat_size", this.FlatSize));
            }
            typeNode.Add(new XAttribute("type", this.Type.ToString()));
            return typeNode;
        }

        /// <summary>
        /// Integer size is written as a byte width rather than the column size: 4 up to a Size of 8
        /// and 8 above it, so Size 8 gives 4 and Size 9 gives 8. signed is written as 1 or 0.
        /// </summary>
        private XElement GetDataTypeIntegerXML()
        {
            var fsize = 4;
            if (this.Size > 8)
            {
                fsize = 8;
            }

            var typeNode = new XElement("m");
            typeNode.Add(new XAttribute("k", "datatype"));
            typeNode.Add(new XAttribute("size", fsize));
            if (this.FlatFile)
            {
                typeNode.Add(new XAttribute("flat_size", this.FlatSize));
            }
            typeNode.Add(new XAttribute("signed", this.Signed ? 1 : 0));
            typeNode.Add(new XAttribute("type", this.Type.ToString()));
            return typeNode;
        }      
    }
}
