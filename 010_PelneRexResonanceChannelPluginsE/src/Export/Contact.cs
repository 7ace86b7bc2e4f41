/*
 * Represents one exported record as a set of named data fields and renders it into the JSON shapes
 * used for contacts and for custom object data. Each field lookup is delegated to the owning
 * Contacts collection, which passes it to its field mapping manager, so a Contact only works with
 * the Contacts instance that created it; most methods dereference that owner with the
 * null-forgiving operator. GetContactJson writes the identifier field as emailAddress and the
 * other non-custom fields as id/value pairs. GetCustomObjectDataJson writes every non-identifier
 * field not mapped to the contact side. ContactsTotalBytes measures the flat JSON form for batch
 * sizing.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    public class Contact
    {
        /// <summary>
        /// Keyed by DataField.Name, so each name holds only one field.
        /// </summary>
        private readonly Dictionary<string, DataField> _fields;
        private readonly Contacts? _contacts;
        private Contact(Contacts? contacts)
        {
            _contacts = contacts;
            _fields = new Dictionary<string, DataField>();
        }

        internal static Contact Create(Contacts? contacts)
        {
            return new Contact(contacts);
        }

        /// <summary>
        /// Last write wins: adding a field named Email twice keeps only the second one.
        /// </summary>
        public void Add(DataField dataField)
        {
            if (_fields.ContainsKey(dataField.Name))
            {
                _fields[dataField.Name] = dataField;
            }
            else
            {
                _fields.Add(dataField.Name, dataField);
            }
        }

        /// <summary>
        /// Returns false when no field of that name was added; otherwise the owner's mapping
        /// decides, and isCustomFieldMap tells whether the map is a custom one. With no owner, a
        /// present field counts as contained and isCustomFieldMap stays false.
        /// </summary>
        public bool Contains(string dataFieldName, out bool isCustomFieldMap)
        {
            isCustomFieldMap = false;

            if (!_fields.ContainsKey(dataFieldName))
            {
                return false;
            }

            return _contacts?.ContainsFieldMapping(dataFieldName, out isCustomFieldMap, out _) ?? true;
        }

        /// <summary>
        /// Stops at the first field whose mapping is custom and returns true; customObjectId is
        /// only set when that map is a CustomObjectFieldMap, so true with a null ID is possible.
        /// </summary>
        public bool HasCustomObjectFields(out string? customObjectId)
        {
            customObjectId = null;
            foreach (var (fieldName, _) in _fields)
            {
                if (_contacts!.ContainsFieldMapping(fieldName, out var isCustomFieldMap, out var fieldMap))
                {
                    if (isCustomFieldMap)
                    {
                        if (fieldMap is CustomObjectFieldMap customObjectFieldMap)
                        {
                            customObjectId = customObjectFieldMap.CustomObjectId;
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when any added field name is the identifier field according to the owner's mapping
        /// manager.
        /// </summary>
        public bool HasIdentifierField()
        {
            return _fields.Select(dataField => _contacts!.IsContactIdentifierField(dataField.Value?.Name))
                .Any(isIdentifierField => isIdentifierField);
        }

        /// <summary>
        /// Returns the formatted value of the first mapped identifier field and its internal name
        /// through the out parameter; with none found the result is an empty string and a null
        /// name.
        /// </summary>
        public string GetContactIdentifierValue(out string? internalDataFieldName)
        {
            internalDataFieldName = null;

            var result = string.Empty;
            foreach (var (fieldName, field) in _fields)
            {
                if (_contacts!.ContainsFieldMapping(fieldName, out _, out _))
                {
                    if (_contacts.IsContactIdentifierField(fieldName))
                    {
                        internalDataFieldName = _contacts.GetDataFieldInternalName(fieldName);
                        result = GetValue(field);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a flat object of field name to string value, keeping only fields the mapping
        /// search finds; lookForContact is passed on as searchContactFieldMap. Values are always
        /// strings, so 42 becomes "42".
        /// </summary>
        public string ToJson(bool lookForContact = true)
        {
            var jObject = new JObject();
            foreach (var (fieldName, field) in _fields)
            {
                if (_contacts!.ContainsFieldMapping(fieldName, lookForContact, out _))
                {
                    jObject[fieldName] = GetValue(field);
                }
            }
            return jObject.ToString();
        }

        [Localizable(false)]
        public string GetContactJson(string? id = null)
        {
            var jObject = new JObject();
            var fieldValuesArray = new JArray();

            // The id property is only written when it has non-whitespace text.
            if (!string.IsNullOrWhiteSpace(id))
            {
                jObject["id"] = id;
            }
            foreach (var (fieldName, field) in _fields)
            {
                // Fields mapped as custom belong to GetCustomObjectDataJson and are left out here.
                if (_contacts!.ContainsFieldMapping(fieldName, out var isCustomFieldMap, out _) && isCustomFieldMap)
                {
                    continue;
                }
                // The identifier field is written as the top-level emailAddress property, not
                // inside fieldValues.
                if (_contacts.IsContactIdentifierField(fieldName))
                {
                    jObject["emailAddress"] = GetValue(field);
                    continue;
                }

                // Every other field, mapped or not, needs a data field ID; a blank ID throws and
                // no JSON is produced for this contact.
                var dataFieldId = _contacts.GetDataFieldId(fieldName);
                if (string.IsNullOrWhiteSpace(dataFieldId))
                {
                    throw new Plugins.Exceptions.EloquaPelneRexException(string.Format("Data field '{0}' not found in data field mapping list", fieldName));
                }
                var fieldValue = new JObject
                {
                    ["id"] = dataFieldId,
                    ["value"] = GetValue(field)
                };
                fieldValuesArray.Add(fieldValue);
            }

            // fieldValues is omitted when no field qualified, leaving only id and emailAddress if
            // those were set.
            if (fieldValuesArray.Any())
            {
                jObject["fieldValues"] = fieldValuesArray;
            }

            return jObject.ToString();
        }

        [Localizable(false)]
        public string GetCustomObjectDataJson(string? id = null, string? contactId = null)
        {
            var jObject = new JObject();
            var fieldValuesArray = new JArray();

            if (!string.IsNullOrWhiteSpace(id))
            {
                jObject["id"] = id;
            }

            if (!string.IsNullOrWhiteSpace(contactId))
            {
                jObject["contactId"] = contactId;
            }

            foreach (var (fieldName, field) in _fields)
            {
                // The identifier never appears in custom object data; a contact is referenced only
                // through contactId when given.
                if (_contacts!.IsContactIdentifierField(fieldName))
                {
                    continue;
                }

                // Fields mapped to the contact side are skipped; unmapped fields fall through to
                // the ID lookup and throw if it is blank.
                if (_contacts.ContainsFieldMapping(fieldName, out var isCustomFieldMap, out _) && !isCustomFieldMap)
                {
                    continue;
                }

                var dataFieldId = _contacts.GetDataFieldId(fieldName);
                if (string.IsNullOrWhiteSpace(dataFieldId))
                {
                    throw new Plugins.Exceptions.EloquaPelneRexException(string.Format("Data field '{0}' not found in data field mapping list", fieldName));
                }

                var fieldValue = new JObject
                {
                    ["id"] = dataFieldId,
                    ["value"] = GetValue(field)
                };
                fieldValuesArray.Add(fieldValue);
            }

            if (fieldValuesArray.Any())
            {
                jObject["fieldValues"] = fieldValuesArray;
            }

            return jObject.ToString();
        }

        /// <summary>
        /// UTF-8 byte size of ToJson() with the default contact search; Contacts.Add adds this to
        /// its TotalBytes. The JSON is rebuilt on every read.
        /// </summary>
        public long ContactsTotalBytes
        {
            get
            {
                var json = ToJson();
                return System.Text.Encoding.UTF8.GetByteCount(json.ToCharArray());
            }
        }

        /// <summary>
        /// A null field and a null value both become an empty string.
        /// </summary>
        private static string GetValue(DataField? dataField)
        {
            return dataField != null ? FormatValue(dataField.Value) : string.Empty;
        }

        private static string FormatValue(object? value)
        {
            value ??= string.Empty;
            return value.ToString() ?? string.Empty;
        }
    }
}
