/*
 * Collects Contact records for one export batch, tracks their combined JSON size, and acts as the
 * field mapping lookup that each Contact calls back into. Create validates the field maps, and the
 * custom object maps when present, before constructing; CreateContact hands out contacts bound to
 * this collection, and Add appends one and adds its byte size. IsMoreThanMaxSizePerRequest
 * compares the running total in megabytes with the configured limit. Clear resets both list and
 * total, and Copy snapshots them.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
using PelneRex.Shared.Serialization;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    public class Contacts : IReadOnlyCollection<Contact>
    {
        private const long Megabyte = 1048576;

        private readonly List<Contact> _contacts;
        /// <summary>
        /// Size limit in megabytes, 30 unless Create is given another value.
        /// </summary>
        private readonly int _maxSizePerRequest;
        private readonly FieldMappingManager _fieldMappingManager;

        private Contacts(FieldMappingManager fieldMappingManager, int maxSizePerRequest)
        {
            _contacts = new List<Contact>();
            _fieldMappingManager = fieldMappingManager;
            _maxSizePerRequest = maxSizePerRequest;
        }

        public static Contacts Create(FieldMappingManager fieldMappingManager, int maxSizePerRequest = 30)
        {
            fieldMappingManager.ValidateFieldMaps();
            if (fieldMappingManager.HasCustomObject())
            {
                fieldMappingManager.ValidateCustomObjectFieldMaps();
            }
            return new Contacts(fieldMappingManager, maxSizePerRequest);
        }

        public Contact CreateContact()
        {
            return Contact.Create(this);
        }

        public void Add(Contact contact)
        {
            _contacts.Add(contact);
            // The byte count is taken once here, so fields added to the contact afterwards are not
            // reflected in TotalBytes.
            TotalBytes += contact.ContactsTotalBytes;
        }

        public long TotalBytes { get; private set; }

        public bool IsMoreThanMaxSizePerRequest()
        {
            // Strictly greater: with a limit of 30, exactly 31457280 bytes is not over, one byte
            // more is. Decimal division keeps fractions, so 30.5 MB counts as over.
            return (TotalBytes / (decimal)Megabyte) > _maxSizePerRequest;
        }

        public void Clear()
        {
            _contacts.Clear();
            TotalBytes = 0;
        }

        public int Count => _contacts.Count;

        public Contacts Copy()
        {
            // Shallow copy: the new collection shares the same Contact instances, which still call
            // back into this original collection for mapping lookups.
            var contacts = new Contacts(_fieldMappingManager, _maxSizePerRequest) { TotalBytes = TotalBytes };
            contacts._contacts.AddRange(_contacts);

            return contacts;
        }

        public bool ContainsFieldMapping(string dataFieldName, out bool isCustomFieldMap, out SerializorBase? fieldMap)
        {
            return _fieldMappingManager.ContainsFieldMap(dataFieldName, out isCustomFieldMap, out fieldMap);
        }

        public bool ContainsFieldMapping(string dataFieldName, bool searchContactFieldMap, out SerializorBase? fieldMap)
        {
            return _fieldMappingManager.ContainsFieldMap(dataFieldName, searchContactFieldMap, out fieldMap);
        }

        public bool IsContactIdentifierField(string? dataFieldName)
        {
            return _fieldMappingManager.IsContactIdentifierField(dataFieldName);
        }

        public string GetIdentifierFieldInfo(out ColumnDataType? columnDataType)
        {
            return _fieldMappingManager.GetIdentifierFieldInfo(out columnDataType);
        }

        public string GetDataFieldId(string dataFieldName)
        {
            return _fieldMappingManager.GetDataFieldId(dataFieldName);
        }

        public string GetDataFieldInternalName(string dataFieldName)
        {
            return _fieldMappingManager.GetDataFieldInternalName(dataFieldName);
        }

        /// <summary>
        /// Joins each contact's flat JSON into one array, e.g. two contacts give [{...},{...}] and
        /// none give [].
        /// </summary>
        public string ToJson(bool lookForContacts = true)
        {
            var stringBuilder = new StringBuilder(128);
            foreach (var contact in _contacts)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(',');
                }
                stringBuilder.Append(contact.ToJson(lookForContacts));
            }
            // The opening bracket is inserted last so that the Length check above only sees
            // contact text.
            stringBuilder.Insert(0, '[');
            stringBuilder.Append(']');
            return stringBuilder.ToString();
        }

        public IEnumerator<Contact> GetEnumerator()
        {
            return _contacts.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
