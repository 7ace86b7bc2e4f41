/*
 * Holds one configuration setting together with an optional validation XML element; the value may
 * be a plain value, a storage item, a nested serializable object, or a string containing ({name})
 * placeholders. Values enter through RawValue, which converts them to the type named by the
 * validation ObjectType attribute and starts edit-status monitoring for nested ISerializor values,
 * or through the typed RawValue* setters, which store values as they are. Value gives the display
 * form, filling placeholders from Tokens, whose names SetTokens collects from the current value.
 * PropertiesXML writes and reads a ConfigValue element, and ValidationIssues checks the value
 * against the validation attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Configuration
{
    public partial class ConfigParameter : SerializationCollectionItem
    {
        #region Properties
        /// <summary>
        /// Placeholder names with their substitution values; SetTokens rebuilds the names from the
        /// current value, and GetParametizedValue looks values up here by exact name.
        /// </summary>
        [SerializorProperty("cP")]
        public List<ConfigurationToken> Tokens { get; set; }
        bool _isSystemDefined;
        string _group;
        /// <summary>
        /// Single backing store for every value view: RawValue, the typed RawValue* properties and
        /// Value all read or write this field, so after an int is set through RawValueInt,
        /// RawValueString reads null.
        /// </summary>
        object _value;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigParameter"/> class.
        /// </summary>
        public ConfigParameter()
        {
            // Tokens starts empty rather than null, so Value's placeholder branch and SetTokens'
            // Clear work on a fresh instance.
            Tokens = new List<ConfigurationToken>();
            _isSystemDefined = true;
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Returns null: no parent collection type is declared for this item.
        /// </summary>
        public override Type GetParentCollectionType()
        {
            return null;
        }

        /// <summary>
        /// The group.
        /// </summary>
        [SerializorProperty("g")]
        public string Group
        {
            get
            {
                return _group;
            }
            set
            {
                if (_group == value)
                {
                    return;
                }
                _group = value;
                RaisePropertyChanged("Group");
            }
        }

        /// <summary>
        /// Gets or sets the ValidationParameters XML.<br />
        /// This XML is defined by configuration property or setting to model the validation parameteres 
        /// </summary>
        /// <value>
        /// The validation parameters.
        /// </value>
        public XElement ValidationParameters { get; set; }

        /// <summary>
        /// Read-only display view of the stored value. A string goes through placeholder
        /// substitution: with a token x = 5, the stored text 'port ({x})' reads as 'port 5'.
        /// Storage items and ISerializor objects are shown by their Name, with IStorageItem checked
        /// first when an object is both. Anything else is returned unchanged.
        /// </summary>
        public object Value
        {
            get
            {
                if (_value is string && Tokens != null)
                {
                    return GetParametizedValue();
                }

                if (_value != null && _value is IStorageItem)
                {
                    return ((IStorageItem)_value).Name;
                }

                if (_value != null && _value is ISerializor)
                {
                    ISerializor i = _value as ISerializor;
                    return i.Name;
                }

                return _value;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Assigns the stored value with type conversion and edit-status monitoring; the typed
        /// RawValue* setters below skip both.
        /// </summary>
        public object RawValue
        {
            get
            {
                return _value;
            }
            set
            {
                // == on object compares references, so a distinct boxed copy of an equal number,
                // or an equal but distinct string instance, still counts as a change and raises
                // the events.
                if (_value == value)
                    return;

                // A ContentManagementFileItem is never stored itself; what GetExternalFileObject
                // returns is kept instead, without ParseValue and without the monitoring steps of
                // the other branch.
                ContentManagementFileItem cmfi = value as ContentManagementFileItem;
                if (cmfi != null)
                {
                    _value = cmfi.GetExternalFileObject();
                }
                else
                {
                    // The outgoing nested ISerializor is unregistered before it is replaced, so
                    // its edit events stop reaching this parameter.
                    if (_value != null)
                    {
                        ISerializor i = _value as ISerializor;
                        if (i != null)
                            UnmonitorChildObjectEditStatusEvents(i);
                    }

                    // ParseValue converts to ExpectedDataType, which is 'String' while no
                    // validation element is set; in that case an int 7 is stored as the string
                    // '7'.
                    _value = ParseValue(value);

                    if (_value != null)
                    {
                        ISerializor i = _value as ISerializor;
                        // The new nested ISerializor is registered with
                        // MonitorChildObjectEditStatusEvents, the counterpart of the unregistering
                        // step above.
                        if (i != null)
                            MonitorChildObjectEditStatusEvents(i);
                    }
                }

                // Both names are raised because Value is derived from the same field.
                RaisePropertyChanged("RawValue");
                RaisePropertyChanged(this, "Value");
            }
        }

        /// <summary>
        /// Gets or sets the raw int value.<br />
        /// This is the value assigned.
        /// </summary>
        /// <value>
        /// The raw value.
        /// </value>
        public int RawValueInt
        {
            get
            {
                // Reads 0 unless the field holds a boxed int; a stored string '5' or a long 5 both
                // read as 0.
                return GetRawValue<int>();
            }
            set
            {
                // This property's event is raised only when SetRawValue reports a change; the
                // RawValue and Value events are raised inside SetRawValue.
                if (SetRawValue<int>(value))
                    RaisePropertyChanged("RawValueInt");
            }
        }

        /// <summary>
        /// Gets or sets the raw double value.<br />
        /// This is the value assigned.
        /// </summary>
        /// <value>
        /// The raw value.
        /// </value>
        public double RawValueDouble
        {
            get
            {
                return GetRawValue<double>();
            }
            set
            {
                if (SetRawValue<double>(value))
                    RaisePropertyChanged("RawValueDouble");
            }
        }

        /// <summary>
        /// Gets or sets the raw string value.
        /// </summary>
        /// <value>
        /// The raw value.
        /// </value>
        public string RawValueString
        {
            get
            {
                // Any non-string stored value reads as null, since default(string) is null.
                return GetRawValue<string>();
            }
            set
            {
                if (SetRawValue<string>(value))
                    RaisePropertyChanged("RawValueString");
            }
        }

        /// <summary>
        /// Gets or sets the raw boolean value.
        /// </summary>
        /// <value>
        /// The raw value.
        /// </value>
        public bool RawValueBoolean
        {
            get
            {
                // Any stored value that is not a bool reads as false.
                return GetRawValue<bool>();
            }
            set
            {
                if (SetRawValue<bool>(value))
                    RaisePropertyChanged("RawValueBoolean");
            }
        }

        /// <summary>
        /// Uses a type test, not a conversion: the field must already hold a T, so a stored double
        /// 2.0 read as int gives 0.
        /// </summary>
        private T GetRawValue<T>()
        {

            // Return the value if the type is correct (indicates that the raw value is assigned).
            if (_value is T)
            {
                T t = (T)_value;
                return t;
            }
            else
            {
                // Otherwise, return the default value which should be a null (for object type) or zero (for valuetype).
                return default(T);
            }
        }

        /// <summary>
        /// Stores the value as it is, without ParseValue and without registering or unregistering
        /// nested ISerializor values, and returns true when the field was written. Equality uses
        /// Equals, so unlike RawValue an equal boxed number is recognized as unchanged. A stored
        /// value of a different type always counts as a change.
        /// </summary>
        private bool SetRawValue<T>(T value)
        {
            // Check if the old value is assigned and equals to the new value.
            // If so, return false.
            if (_value is T)
            {
                T oldValue = (T)_value;
                // oldValue cannot be null here because an 'is T' test is false for null, so
                // calling Equals on it is valid.
                if (oldValue.Equals(value))
                    return false;
            }

            // Assign the value and raise the events.
            _value = value;
            RaisePropertyChanged(this, "RawValue");
            RaisePropertyChanged(this, "Value");
            return true;
        }
        #endregion
        #region IsSystemDefined
        /// <summary>
        /// checks if the parameter is defined in configuration file
        /// </summary>
        [SerializorProperty("iSD")]
        public bool IsSystemDefined
        {
            get
            {
                return _isSystemDefined;
            }
            set
            {
                if (_isSystemDefined == value)
                {
                    return;
                }
                _isSystemDefined = value;
                RaisePropertyChanged("IsSystemDefined");
            }
        }
        #endregion
        #region PropagateSaveChanges
        /// <summary>
        /// Saves status on this item first, then forwards to a nested ISerializor value; plain
        /// values and storage items get only the base call.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            if (_value != null && _value is ISerializor)
                ((ISerializor)_value).PropogateSaveStatus();
        }
        #endregion

        #region Private Functions

        #region GetParametizedValue
        /// <summary>
        /// Replaces each ({name}) placeholder with the matching token's ParameterValue and removes
        /// placeholders that have no matching token or an empty name. Positions are found in the
        /// unchanged original text while replacements go into a separate copy, so substituted
        /// values are never rescanned. Example: '({host}):({port})/({})' with a token host=db and
        /// no token for port gives 'db:/'.
        /// </summary>
        private string GetParametizedValue()
        {
            if (_value == null)
            {
                return "";
            }

            string unfiltredValue = _value.ToString();
            string filtredValue = unfiltredValue;

            int startIndex = unfiltredValue.IndexOf("({");

            while (startIndex >= 0)
            {
                int endIndex = unfiltredValue.IndexOf("})", startIndex);
                int nextStartIndex = unfiltredValue.IndexOf("({", startIndex + 1);
                // No '})' follows this opener, so no later placeholder can be complete either, and
                // the scan ends.
                if (endIndex < 0)
                {
                    startIndex = -1;
                }
                else if (nextStartIndex >= 0 && nextStartIndex < endIndex)
                {
                    // Another '({' opens before this closer, so the closer belongs to the inner
                    // opener; in '({a({b})' only '({b})' is treated as a placeholder, and '({a'
                    // stays as text.
                    startIndex = nextStartIndex;
                }
                else
                {
                    // Takes the text between the two-character markers; in '({host})' the opener
                    // is at 0 and the closer at 6, giving Substring(2, 4) = 'host'.
                    string paramFull = unfiltredValue.Substring(startIndex + 2, endIndex - startIndex - 2);
                    if (string.IsNullOrEmpty(paramFull))
                    {
                        // Replace removes every '({})' in the copy at once; later visits to other
                        // copies find nothing left to replace.
                        filtredValue = filtredValue.Replace("({" + paramFull + "})", "");
                        startIndex = nextStartIndex;
                    }
                    else
                    {
                        // Names are compared with ==, an ordinal case-sensitive match; when names
                        // are duplicated, the first token in the list is used.
                        var match = Tokens.Where(ct => ct.ParameterName == paramFull).FirstOrDefault();

                        if (match == null)
                        {
                            filtredValue = filtredValue.Replace("({" + paramFull + "})", "");
                            startIndex = nextStartIndex;
                        }
                        else
                        {
                            // A token whose ParameterValue is null removes the placeholder, since
                            // String.Replace treats a null replacement as empty. Replace also
                            // substitutes every copy of the same placeholder in one step.
                            filtredValue = filtredValue.Replace("({" + paramFull + "})", match.ParameterValue);
                            startIndex = nextStartIndex;
                        }
                    }
                }

            }

            return filtredValue;
        }
        #endregion

        #region SetTokens
        /// <summary>
        /// Rebuilds Tokens from the placeholders in the current value, using the same scan as
        /// GetParametizedValue, so every name Value would look up gets an entry. Existing tokens
        /// and their ParameterValue settings are discarded first, and new tokens carry only a name.
        /// A name used twice yields two tokens, and any stored value is scanned through ToString,
        /// not only strings.
        /// </summary>
        public void SetTokens()
        {
            Tokens.Clear();
            // A null value leaves Tokens empty.
            if (_value == null)
            {
                return;
            }
            string unfiltredValue = _value.ToString();
            string filtredValue = unfiltredValue;

            int startIndex = unfiltredValue.IndexOf("({");

            while (startIndex >= 0)
            {
                int endIndex = unfiltredValue.IndexOf("})", startIndex);
                int nextStartIndex = unfiltredValue.IndexOf("({", startIndex + 1);
                if (endIndex < 0)
                {
                    startIndex = -1;
                }
                else if (nextStartIndex >= 0 && nextStartIndex < endIndex)
                {
                    startIndex = nextStartIndex;
                }
                else
                {
                    string paramFull = unfiltredValue.Substring(startIndex + 2, endIndex - startIndex - 2);
                    if (string.IsNullOrEmpty(paramFull))
                    {
                        filtredValue = filtredValue.Replace("({" + paramFull + "})", "");
                        startIndex = nextStartIndex;
                    }
                    else
                    {
                        Tokens.Add(new Configuration.ConfigurationToken()
                        {
                            ParameterName = paramFull
                        });

                        startIndex = nextStartIndex;
                    }
                }
            }
        }
        #endregion

        #region ParseValue
        /// <summary>
        /// Converts an incoming value only when both ExpectedDataType and the value's short type
        /// name are in the IsKnownTypes list; every other case, and any conversion failure, returns
        /// the value unchanged. Example: with ObjectType 'Int32', the string '42' becomes the int
        /// 42, while 'abc' throws inside the conversion and is kept as the string 'abc'.
        /// </summary>
        private object ParseValue(object value)
        {
            // Try to convert the value based on the validation parameter object type.
            // If the type is not in the known types, ignore and return the raw value.
            if (value == null)
                return value;
            if (!IsKnownTypes(ExpectedDataType))
                return value;
            if (!IsKnownTypes(value.GetType().Name))
                return value;
            // The value already has the expected type, so no conversion is done.
            if (value.GetType().Name == this.ExpectedDataType)
                return value;
            // 'Time' values stay strings; ValidationIssues checks their HH:MM form instead.
            if (value.GetType().Name == "String" && ExpectedDataType == "Time")
                return value;
            try
            {
                // Guid is built from the value's string form; other targets are resolved as
                // 'System.' plus the name, so 'DateTime' becomes System.DateTime, and are
                // converted with Convert.ChangeType.
                if (ExpectedDataType == "Guid")
                    return new Guid(value.ToString());
                else
                    return Convert.ChangeType(value, Type.GetType("System." + ExpectedDataType));
            }
            catch (Exception)
            {
                // The failure is not reported here; the unconverted value is stored, and when an
                // ObjectType attribute is present, ValidationIssues reports the type mismatch.
                return value;
            }
        }
        #endregion

        /// <summary>
        /// Reports no dependent object for any argument.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        /// <summary>
        /// Matches short CLR type names (Type.Name), not full names; 'Time' is a validation type
        /// name that ParseValue handles separately.
        /// </summary>
        private bool IsKnownTypes(string type)
        {
            var knownTypes = new List<string>() { "String", "Int32", "DateTime", "Int16", "Int64", "Guid", "Time", "Boolean" };
            if (knownTypes.Contains(type))
                return true;
            return false;
        }

        #region SerializeSystemInfo
        /// <summary>
        /// Writes the stored value into a ConfigValue element in one of three exclusive forms: a
        /// storageItem child with id, n and, for FileStorageItem, vid attributes; an iser child
        /// wrapping the object's own GetXML; or type and assm attributes plus a ser child holding
        /// DataContractSerializer XML. A null value gives no value content, and
        /// ValidationParameters goes under val in every case. Exceptions are logged and rethrown.
        /// </summary>
        public XElement SerializeSystemInfo()
        {
            try
            {
                XElement element = new XElement("ConfigValue");

                // RawValue is the stored field, not the display Value, so placeholders are written
                // unsubstituted.
                if (RawValue != null)
                {
                    IStorageItem sItem = RawValue as IStorageItem;
                    if (sItem != null)
                    {
                        XElement attribute = new XElement("storageItem");
                        attribute.SetAttributeValue("id", sItem.ID);
                        attribute.SetAttributeValue("n", sItem.Name);

                        // Serialize the version id (if available).
                        FileStorageItem fsItem = sItem as FileStorageItem;
                        if (fsItem != null)
                            attribute.SetAttributeValue("vid", fsItem.VersionControlID.ToString());

                        element.Add(attribute);
                    }
                    else
                    {
                        ISerializor iSer = RawValue as ISerializor;
                        if (iSer != null)
                        {
                            XElement attribute = new XElement("iser");
                            attribute.Add(iSer.GetXML());
                            element.Add(attribute);
                        }
                        else
                        {
                            element.SetAttributeValue("type", RawValue.GetType().ToString());
                            element.SetAttributeValue("assm", RawValue.GetType().Assembly.GetName().Name);

                            // The value is written by a DataContractSerializer for its runtime
                            // type into memory and decoded as UTF-8, so it can be parsed back into
                            // an element below.
                            DataContractSerializer serializor = new DataContractSerializer(RawValue.GetType());
                            string dataSerialize = string.Empty;
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                            {
                                serializor.WriteObject(ms, RawValue);
                                dataSerialize = Encoding.UTF8.GetString(ms.ToArray());
                            }
                            element.SetAttributeValue("type", RawValue.GetType().ToString());
                            element.SetAttributeValue("assm", RawValue.GetType().Assembly.GetName().Name);

                            // DeserializeSystemInfo rebuilds a generic type from this single
                            // argument, so genA and genT describe the first type argument only.
                            if (RawValue.GetType().IsGenericType)
                            {
                                Type[] genericType = RawValue.GetType().GetGenericArguments();
                                // We only support generic arguments with one argument in this scenario
                                element.SetAttributeValue("genA", genericType[0].Assembly.GetName().Name);
                                element.SetAttributeValue("genT", genericType[0].ToString());
                            }
                            // The parsed DataContract root becomes the only child of ser, which
                            // DeserializeSystemInfo reads back as FirstNode.
                            element.Add(new XElement("ser", XElement.Parse(dataSerialize)));

                        }
                    }
                }

                // val wraps the whole validation element; DeserializeSystemInfo takes its first
                // child element back.
                if (ValidationParameters != null)
                {
                    element.Add(new XElement("val", ValidationParameters));
                }
                return element;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
        #region DeserializeSystemInfo
        /// <summary>
        /// Restores ValidationParameters and the value from a ConfigValue element written by
        /// SerializeSystemInfo. The value is assigned through RawValue, so it goes through
        /// ParseValue and edit-status monitoring like any other assignment. A storageItem whose
        /// ExpectedDataType is neither FileStorageItem nor FolderStorageItem, or an iser without
        /// children, leaves the current value unchanged. Exceptions, including assembly load
        /// failures, are logged and rethrown.
        /// </summary>
        public void DeserializeSystemInfo(XElement elemRoot)
        {
            try
            {
                // Validation parameters are read first because ExpectedDataType is derived from
                // them, and it is needed below to choose the storage item class and inside
                // RawValue's ParseValue.
                if (elemRoot.Element("val") != null)
                {
                    ValidationParameters = elemRoot.Element("val").Elements().First();
                }
                if (elemRoot.Attribute("assm") != null)
                {
                    string asmName = elemRoot.Attribute("assm").Value;
                    string typeName = elemRoot.Attribute("type").Value;

                    System.Runtime.Serialization.DataContractSerializer dcSerializor = null;
                    // Types are resolved through Assembly.Load on the stored assembly name, so
                    // that assembly must be loadable in the reading process.
                    System.Reflection.Assembly asm = System.Reflection.Assembly.Load(asmName);

                    // Check for a generic type
                    Type[] parameters = null;
                    if (elemRoot.Attribute("genA") != null)
                    {
                        string genericAssmName = elemRoot.Attribute("genA").Value;
                        string genericName = elemRoot.Attribute("genT").Value;
                        System.Reflection.Assembly gasm = System.Reflection.Assembly.Load(genericAssmName);
                        Type genType = gasm.GetType(genericName);
                        parameters = new Type[] { genType };

                    }
                    if (parameters == null)
                    {
                        dcSerializor = new System.Runtime.Serialization.DataContractSerializer(asm.GetType(typeName));
                    }
                    else
                    {
                        // The stored full name of a constructed generic includes its arguments,
                        // such as 'System.Collections.Generic.List`1[[System.String, ...]]'.
                        // Cutting after the backtick and appending '1' gives the open type
                        // 'System.Collections.Generic.List`1', which MakeGenericType closes over
                        // the single stored argument.
                        typeName = typeName.Substring(0, typeName.IndexOf("`") + 1) + "1";
                        dcSerializor = new System.Runtime.Serialization.DataContractSerializer(asm.GetType(typeName).MakeGenericType(parameters));
                    }

                    // FirstNode is the DataContract root written by SerializeSystemInfo; its text
                    // is read again through an XmlReader for ReadObject.
                    System.IO.StringReader sr = new System.IO.StringReader(elemRoot.Element("ser").FirstNode.ToString());

                    RawValue = dcSerializor.ReadObject(System.Xml.XmlReader.Create(sr));
                }
                else if (elemRoot.Element("storageItem") != null)
                {
                    // The storage item class comes from the validation ObjectType, not from the
                    // XML; each attribute is optional, and an absent one leaves that property at
                    // its default.
                    if (ExpectedDataType == "FileStorageItem")
                    {
                        XElement element = elemRoot.Element("storageItem");
                        var fsItem = new FileStorageItem();

                        // Set the storage item id.
                        if (element.Attribute("id") != null)
                            fsItem.ID = new Guid(element.Attribute("id").Value);

                        // Set the version id.
                        if (element.Attribute("vid") != null)
                            fsItem.VersionControlID = new Guid(element.Attribute("vid").Value);

                        // Set the name.
                        if (element.Attribute("n") != null)
                            fsItem.Name = element.Attribute("n").Value;

                        RawValue = fsItem;
                    }
                    else if (ExpectedDataType == "FolderStorageItem")
                    {
                        XElement element = elemRoot.Element("storageItem");
                        var fsItem = new FolderStorageItem();

                        // Set the storage item id.
                        if (element.Attribute("id") != null)
                            fsItem.ID = new Guid(element.Attribute("id").Value);

                        // Set the name.
                        if (element.Attribute("n") != null)
                            fsItem.Name = element.Attribute("n").Value;

                        RawValue = fsItem;
                    }
                }
                else if (elemRoot.Element("iser") != null)
                {
                    // An iser element without child elements is ignored.
                    if (elemRoot.Element("iser").HasElements)
                    {
                        RawValue = Deserializor.Deserialize(elemRoot.Element("iser").Elements().First());
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
        #region ExpectedDataType
        /// <summary>
        /// The type name the value should have; it is 'String' when there is no validation element
        /// or the element lacks an ObjectType attribute.
        /// </summary>
        public string ExpectedDataType
        {
            get
            {
                return GetExpectedDataType(ValidationParameters);
            }
        }

        /// <summary>
        /// Static, so it also works on validation XML not attached to an instance; the attribute
        /// name is the enum member name of eValidationParameters.ObjectType.
        /// </summary>
        public static string GetExpectedDataType(XElement elemValidation)
        {
            if (elemValidation == null)
            {
                return "String";
            }
            if (elemValidation.Attribute((eValidationParameters.ObjectType).ToString()) == null)
            {
                return "String";
            }
            return elemValidation.Attribute((eValidationParameters.ObjectType).ToString()).Value;
        }
        #endregion
        #region GetValidationParameter
        /// <summary>
        /// Returns string.Empty both when no validation element is set and when the attribute is
        /// absent, so an empty attribute looks the same as a missing one.
        /// </summary>
        public string GetValidationParameter(string name)
        {
            if (ValidationParameters == null)
            {
                return string.Empty;
            }
            if (ValidationParameters.Attribute(name) != null)
            {
                return ValidationParameters.Attribute(name).Value;
            }
            return string.Empty;
        }
        #endregion
        #region UpdateFromSessionObjects
        /// <summary>
        /// Only a nested ISerializor value receives the session objects; exceptions are logged and
        /// rethrown.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            try
            {
                if (_value != null && _value is ISerializor)
                    ((ISerializor)_value).UpdateFromSessionObjects(cloud);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
        #region ValidationIssues
        /// <summary>
        /// Collects messages for the stored value, and a null value has no issues. Type, length,
        /// range and time zone checks run only when their attribute exists on ValidationParameters;
        /// the ConfigurationList check runs regardless. Length, range and time zone checks use
        /// Value, so strings are measured after placeholder substitution.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();
                if (_value == null)
                {
                    return issues;
                }
                if (ValidationParameters != null)
                {
                    if (ValidationParameters.Attribute(eValidationParameters.ObjectType.ToString()) != null)
                    {
                        string type = ValidationParameters.Attribute(eValidationParameters.ObjectType.ToString()).Value;
                        // For an ExternalFileObject, a Type attribute, when present, replaces
                        // ObjectType as the expected type.
                        if (_value is ExternalFileObject)
                        {
                            if (ValidationParameters.Attribute("Type") != null)
                            {
                                type = ValidationParameters.Attribute("Type").Value;
                            }
                        }
                        // Time strings must contain the HH:MM pattern; IsMatch searches anywhere
                        // in the text, so '09:45' passes and '24:00' does not.
                        if (type == "Time" && _value.GetType().Name == "String")
                        {
                            if (!ConfigRegex().IsMatch(_value as string))
                                issues.Add(ValidationIssue.ConfigValueIsNotInValidTimeFormat());
                        }
                        else
                        {
                            // Nested objects are compared by their TypeName and other values by
                            // short CLR name, so an int matches only ObjectType 'Int32'.
                            if (_value is ISerializor)
                            {
                                if ((_value as ISerializor).TypeName != type)
                                {
                                    issues.Add(ValidationIssue.ConfigValueTypeMustMatch(type));
                                }
                            }
                            else if (_value.GetType().Name != type)
                            {
                                issues.Add(ValidationIssue.ConfigValueTypeMustMatch(type));
                            }
                        }
                    }
                    if (ValidationParameters.Attribute(eValidationParameters.MinStringLength.ToString()) != null)
                    {
                        // An empty value always fails the test. With MinStringLength 3, 'ab' gives
                        // the at-least message with '3'; a minimum of 0 or below adds no message
                        // even when the test fails.
                        if (string.IsNullOrEmpty(Value.ToString()) || Value.ToString().Length < Convert.ToInt32(ValidationParameters.Attribute(eValidationParameters.MinStringLength.ToString()).Value))
                        {
                            int value = Convert.ToInt32(ValidationParameters.Attribute(eValidationParameters.MinStringLength.ToString()).Value);
                            if (value == 1)
                            {
                                issues.Add(ValidationIssue.ValueLengthMustBeAtLeastOneCharacter());
                            }
                            else if (value > 1)
                            {
                                issues.Add(ValidationIssue.ValueLengthMustBeAtLeast0Characters(ValidationParameters.Attribute(eValidationParameters.MinStringLength.ToString()).Value));
                            }
                        }
                    }
                    if (ValidationParameters.Attribute(eValidationParameters.MaxStringLength.ToString()) != null)
                    {
                        // A limit of 1 has its own message; any other limit, including 0, uses the
                        // general message with the limit text.
                        if (Value.ToString().Length > Convert.ToInt32(ValidationParameters.Attribute(eValidationParameters.MaxStringLength.ToString()).Value))
                        {
                            int value = Convert.ToInt32(ValidationParameters.Attribute(eValidationParameters.MaxStringLength.ToString()).Value);
                            if (value == 1)
                            {
                                issues.Add(ValidationIssue.ValueLengthMustNotExceed1Character());
                            }
                            else
                            {
                                issues.Add(ValidationIssue.ValueLengthMustNotExceed0Characters(ValidationParameters.Attribute(eValidationParameters.MaxStringLength.ToString()).Value));
                            }
                        }
                    }
                    if (ValidationParameters.Attribute(eValidationParameters.MinValue.ToString()) != null)
                    {
                        // Limits are parsed as Int32 and compared as decimals. A string that does
                        // not parse as a decimal skips the check, and other values go through
                        // Convert.ToDecimal. With MinValue 10, Value '7' adds the
                        // greater-than-or-equal message, while Value 'abc' adds nothing.
                        if ((!(Value is string) || decimal.TryParse((string)Value, out _)) && Convert.ToDecimal(Value) < Convert.ToInt32(ValidationParameters.Attribute(eValidationParameters.MinValue.ToString()).Value))
                        {
                            issues.Add(ValidationIssue.ValueMustBeGreaterThanOrEqualTo0(ValidationParameters.Attribute(eValidationParameters.MinValue.ToString()).Value));
                        }
                    }
                    if (ValidationParameters.Attribute(eValidationParameters.MaxValue.ToString()) != null)
                    {
                        // Same rules as the minimum check; MaxValue 100 with Value 150 adds the
                        // less-than-or-equal message.
                        if ((!(Value is string) || decimal.TryParse((string)Value, out _)) && Convert.ToDecimal(Value) > Convert.ToInt32(ValidationParameters.Attribute(eValidationParameters.MaxValue.ToString()).Value))
                        {
                            issues.Add(ValidationIssue.ValueMustBeLessThanOrEqualTo(ValidationParameters.Attribute(eValidationParameters.MaxValue.ToString()).Value));
                        }
                    }
                    if (ValidationParameters.Attribute(eValidationParameters.IsTimezoneId.ToString()) != null && Value != null)
                    {
                        string tzId = Value.ToString();
                        // Empty or whitespace ids are not checked.
                        if (!string.IsNullOrWhiteSpace(tzId))
                        {
                            TimeZoneInfo tzInfo = null;
                            try
                            {
                                // An unknown id throws; the exception is swallowed and leaves
                                // tzInfo null, so the issue below is added.
                                tzInfo = TimeZoneInfo.FindSystemTimeZoneById(tzId);
                            }
                            catch (Exception)
                            {

                            }
                            if (tzInfo == null)
                            {
                                //the the timezoneid is not supported.
                                StringBuilder sb = new StringBuilder(128);
                                sb.AppendLine("The timezone id is not recognized. Choose one of the following:");
                                // After the heading line, every system time zone id is listed, one
                                // per line.
                                foreach (TimeZoneInfo info in TimeZoneInfo.GetSystemTimeZones())
                                {
                                    sb.AppendLine(info.Id);
                                }
                                issues.Add(sb.ToString());
                            }

                        }
                    }

                }


                // Check the validity of the configuration list items.
                if (RawValue != null && RawValue is ConfigurationList)
                {
                    // Any list item with a null or empty StringValue adds one message for the
                    // whole list.
                    if ((RawValue as ConfigurationList).Items.Any(i => string.IsNullOrEmpty(i.StringValue)))
                        issues.Add(ValidationIssue.EmptyValuesAreNotPermitted());
                }

                return issues;
            }
        }

        /// <summary>
        /// Two-digit hours 00 to 23 and minutes 00 to 59 separated by a colon; the pattern is not
        /// anchored.
        /// </summary>
        [System.Text.RegularExpressions.GeneratedRegex("([0-1][0-9]|2[0-3]):([0-5][0-9])")]
        private static partial System.Text.RegularExpressions.Regex ConfigRegex();
        #endregion

        #region PropertiesXML
        /// <summary>
        /// Extends the base property XML with the ConfigValue element, so the value and validation
        /// parameters travel with the usual serialization.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                XElement xml = base.PropertiesXML;
                xml.Add(SerializeSystemInfo());
                return xml;
            }

            set
            {
                // Base properties are restored before ConfigValue is read; XML without ConfigValue
                // leaves the value and validation parameters as they were.
                base.PropertiesXML = value;
                if (value.Element("ConfigValue") != null)
                {
                    DeserializeSystemInfo(value.Element("ConfigValue"));
                }
            }
        }
        #endregion
        #endregion
    }
}
