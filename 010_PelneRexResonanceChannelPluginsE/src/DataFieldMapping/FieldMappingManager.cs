/*
 * Maps exported attributes to Eloqua contact fields and custom object fields, then turns those
 * maps into bulk import definition JSON and into field merge markup for email content. Create
 * reads every field merge and contact field through paged helper calls and builds the manager
 * around those lists. ConfigureDataFieldMapping then adds contact maps from the channel's data
 * fields, adds two fields by name, and sends the remaining attributes into a custom object. Each
 * added map gets a link back to this manager and, when one exists, the field merge whose field id
 * matches. The Configure...FieldMerges methods create merges for maps that still lack one, and the
 * import JSON builders require at least one map and an identifier map.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Offers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping
{
    /// <summary>
    /// Holds both map lists and the read-only lists fetched at creation; instances come only from
    /// Create because the constructor is private.
    /// </summary>
    public class FieldMappingManager
    {
        /// <summary>
        /// Contact field maps, unique by DataFieldInternalName across both lists; AddFieldMap drops
        /// later arrivals with an internal name already present.
        /// </summary>
        private readonly List<FieldMap> _fieldMaps;
        /// <summary>
        /// Custom object field maps, unique by DataFieldInternalName within this list only.
        /// </summary>
        private readonly List<CustomObjectFieldMap> _customObjectFieldMaps;

        /// <summary>
        /// Receives lists already fetched from the server, so constructing the manager makes no
        /// remote calls.
        /// </summary>
        private FieldMappingManager(
            ChannelEloqua channel,
            IReadOnlyList<ContactField> discoveredContactFields,
            IEnumerable<FieldMerge> fieldMerges)
        {
            _fieldMaps = new List<FieldMap>();
            _customObjectFieldMaps = new List<CustomObjectFieldMap>();
            // Copied into an array once; later lookups by name or field id all search this
            // snapshot.
            AllFieldMerges = fieldMerges.ToArray();
            DiscoveredContactFields = discoveredContactFields;
            ImportRetentionPeriod = channel.ImportDefinitionRetentionPeriod;
            Channel = channel;
        }

        public static FieldMappingManager Create(ActionInstanceEloqua actionInstance)
        {
            // Both casts throw InvalidCastException if the action is not an ActionChannelExecution
            // or its channel is not a ChannelEloqua.
            var eloquaChannelExecution = ((ActionChannelExecution)actionInstance.ProcessAction);

            var channel = (ChannelEloqua)eloquaChannelExecution.Channel;
            // The list of validation messages is discarded.
            EloquaHelper.ValidateEmailTemplate((EmailTemplate)eloquaChannelExecution.OfferTemplate, true, out List<string> _);

            // Only a client id that holds Guid.Empty is replaced with the process connection's id;
            // a null id is left as it is.
            if (channel.HttpClientInstance.ClientID != null && channel.HttpClientInstance.ClientID == Guid.Empty)
            {
                channel.HttpClientInstance.SetClientId(actionInstance.ProcessInstance.ConnectionDetails.ClientID);
            }
            // Field merges and contact fields are both fully paged in before the manager exists,
            // so the lookups in AddFieldMap can match against them.
            var fieldMerges = RetrieveFieldMerges(channel);
            var contactFields = RetrieveContactFields(channel);
            return new FieldMappingManager(channel, contactFields, fieldMerges);
        }

        /// <summary>
        /// Call after the contact maps are added; each map with no matching merge gets a new one
        /// created through the helper, and the result is stored on the map so ContactFieldMerges
        /// and GetFieldMergeSyntax can read it.
        /// </summary>
        public void ConfigureContactFieldMerges()
        {
            if (!_fieldMaps.Any())
                return;

            // The filter is materialized first, so it is evaluated once before any merge is
            // assigned inside the loop.
            foreach (var fieldMap in _fieldMaps.Where(fm => fm.CurrentFieldMerge == null).ToArray())
            {
                var dataFieldMerge = fieldMap.CreateNewFieldMerge();
                var newFiledMerge = EloquaHelper.CreateFieldMerge(Channel, dataFieldMerge);
                fieldMap.CurrentFieldMerge = newFiledMerge;
            }
            return;
        }

        public void AddFieldMap(
            ContactField contactField,
            IAttribute attribute,
            bool isIdentifierField = false)
        {
            // The map is built from the discovered or created contact field and the attribute,
            // then passes through the same duplicate and merge checks as any other map.
            var fieldMap = FieldMap.Create(contactField, attribute, isIdentifierField);
            AddFieldMap(fieldMap);
        }

        public void AddFieldMap(FieldMap fieldMap)
        {
            //prevent almost duplicates
            if (FieldMapExists(fieldMap.DataFieldInternalName))
                return;

            // The back link is set before the map is stored, so any map held in the list can reach
            // this manager.
            fieldMap.CurrentFieldMappingManager = this;
            //check if field merge has been assigned
            if (HasFieldMerge(fieldMap.DataFieldId, false, out var dataFieldMerge))
            {
                fieldMap.CurrentFieldMerge = dataFieldMerge;
            }
            _fieldMaps.Add(fieldMap);
        }

        public bool IsContactIdentifierField(string attributeName)
        {
            if (!_fieldMaps.Any())
                return false;

            // True only when a map both matches the name, ignoring case, and is flagged as the
            // identifier.
            return _fieldMaps.Where(fm =>
                string.Equals(fm.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)
                    && fm.IsIdentifierField()).Any();
        }

        public bool ContainsFieldMap(
            string attributeName,
            out bool isCustomFieldMap,
            out PelneRex.Shared.Serialization.SerializorBase fieldMap)
        {
            isCustomFieldMap = false;
            fieldMap = null;
            // Contact maps are searched first; the custom object list is searched only when no
            // contact map has this name.
            fieldMap = _fieldMaps.Where(fm =>
                string.Equals(fm.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            var isMap = fieldMap != null;
            if (isMap)
                return isMap;

            if (!_customObjectFieldMaps.Any())
                return false;

            fieldMap = _customObjectFieldMaps.Where(fm =>
                string.Equals(fm.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            isMap = fieldMap != null;
            // Set to true only when the match came from the custom object list; a contact match
            // leaves it false.
            isCustomFieldMap = isMap;
            return isMap;
        }

        /// <summary>
        /// search for attribute mapping in a specified fieldmap type
        /// </summary>
        public bool ContainsFieldMap(
            string attributeName,
            bool searchContactFieldMap,
            out PelneRex.Shared.Serialization.SerializorBase fieldMap)
        {
            fieldMap = null;

            //search for contact fields
            if (searchContactFieldMap)
            {
                fieldMap = _fieldMaps.Where(fm =>
                    string.Equals(fm.AttributeName, attributeName,
                        StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                return fieldMap != null;
            }

            if (!_customObjectFieldMaps.Any())
                return false;

            fieldMap = _customObjectFieldMaps.Where(fm =>
                string.Equals(fm.AttributeName, attributeName,
                    StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            return fieldMap != null;
        }

        public string GetFieldMergeSyntax(string attributeName)
        {
            // Lookup order is: the contact map's merge, then the custom object map's merge, then
            // any merge in AllFieldMerges whose Name equals the attribute name, ignoring case; if
            // none has non-blank syntax an exception is thrown.
            var fieldMap = _fieldMaps.Where(fm =>
                string.Equals(fm.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            var mergeSyntax = fieldMap?.CurrentFieldMerge?.MergeSyntax;
            if (!string.IsNullOrWhiteSpace(mergeSyntax))
                return $"<span class=eloquaemail >{mergeSyntax}</span>";

            if (_customObjectFieldMaps != null)
            {
                var customFieldMap = _customObjectFieldMaps.Where(cFm =>
                    string.Equals(cFm.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                mergeSyntax = customFieldMap?.CurrentFieldMerge?.MergeSyntax;
                if (string.IsNullOrWhiteSpace(mergeSyntax))
                {
                    // Falls back to every merge read from the server, which covers attributes
                    // without a map in either list.
                    mergeSyntax = AllFieldMerges.Where(fm =>
                                                    string.Equals(fm.Name, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()?.MergeSyntax;
                    if (string.IsNullOrWhiteSpace(mergeSyntax))
                    {
                        //field not found
                        throw new EloquaPelneRexException($"Field merge syntax for '{attributeName}' could not be found");
                    }
                }
            }
            return $"<span class=eloquaemail >{mergeSyntax}</span>";
        }

        public string GetFieldMergeSyntax(IAttribute attribute)
        {
            // The attribute is first turned into the reformatted name that the maps and merges are
            // matched on.
            var attributeName = EloquaHelper.ReformatAttributeName(attribute);
            return GetFieldMergeSyntax(attributeName);
        }

        /// <summary>
        /// Returns the first identifier map's attribute name and puts its column type in the out
        /// value; with no maps or no identifier map both are null.
        /// </summary>
        public string GetIdentifierFieldInfo(out PelneRex.Resonance.DatabaseObjects.ColumnDataType? columnDataType)
        {
            columnDataType = null;
            if (!_fieldMaps.Any())
                return null;

            var identifierMap = _fieldMaps.Where(fm =>
                fm.IsIdentifierField()).FirstOrDefault();
            if (identifierMap == null)
                return null;

            var fieldMapName = identifierMap?.AttributeName;
            columnDataType = identifierMap?.AttributeColumnDataType;
            return fieldMapName;
        }

        public bool FieldMapExists(string internalFieldName)
        {
            // Compares internal names exactly, with case, across the contact list and then the
            // custom object list.
            if (_fieldMaps.Where(fm =>
                fm.DataFieldInternalName == internalFieldName).Any())
                return true;

            if (_customObjectFieldMaps == null)
                return false;

            return _customObjectFieldMaps.Where(fm =>
                fm.DataFieldInternalName == internalFieldName).Any();
        }

        public string GetDataFieldId(string attributeName)
        {
            // Name match ignores case; contact maps win over custom object maps, and null is
            // returned when neither has the name.
            var fieldMap = _fieldMaps.Where(fm =>
                string.Equals(fm.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            if (fieldMap != null)
                return fieldMap.DataFieldId;

            if (_customObjectFieldMaps == null)
                return null;

            return _customObjectFieldMaps.Where(fm =>
                string.Equals(fm.AttributeName, attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()?.DataFieldId;
        }

        public string GetDataFieldInternalName(string attributeName)
        {
            // Unlike the other lookups this uses == on the attribute name, so it is ordinal and
            // case-sensitive: "Email" will not find a map named "email".
            var fieldMap = _fieldMaps.Where(fm =>
                fm.AttributeName == attributeName).FirstOrDefault();
            if (fieldMap != null)
                return fieldMap.DataFieldInternalName;

            return _customObjectFieldMaps.Where(fm =>
                fm.AttributeName == attributeName).FirstOrDefault()?.DataFieldInternalName;
        }

        /// <summary>
        /// Contact import definitions call this first, so an empty contact map list stops the build
        /// with an exception.
        /// </summary>
        public void ValidateFieldMaps()
        {
            if (_fieldMaps.Any())
                return;

            throw new EloquaPelneRexException("Contact import definition requires one or more data field mapping");
        }

        [System.ComponentModel.Localizable(false)]
        public string GetContactImportDefinitionJson(int channelExecutionId, string contactListId)
        {
            // The name joins a fixed prefix, the execution id and the local time formatted as
            // yyyyMMddHHmmss, so two builds with the same id in the same second get the same name.
            var name = $"NORTALIA-ContactsLoad-{channelExecutionId}-{DateTime.Now:yyyyMMddHHmmss}";
            return GetContactImportDefinitionJson(name, contactListId);
        }

        public string GetContactImportDefinitionJson(string name, string contactListId)
        {
            // The doubled braces are escapes, so a contact list id of "123" produces the
            // destination "{{ContactList[123]}}".
            var destinationSyntax = $"{{{{ContactList[{contactListId}]}}}}";
            return GetContactImportDefinitionJson(name, isContactList: true, destinationSyntax);
        }

        public string GetContactEmailGroupSubscriptionDefinitionJson(int channelExecutionId)
        {
            var name = $"NORTALIA-ContactsEmailGroupSubscription-{channelExecutionId}-{DateTime.Now:yyyyMMddHHmmss}";
            // Uses the email group id configured on the channel.
            return GetContactEmailGroupSubscriptionDefinitionJson(name, Channel.EmailGroupId);
        }

        public string GetContactEmailGroupSubscriptionDefinitionJson(string name, string emailGroupId)
        {
            // With the same escaping, group id "7" becomes "{{EmailGroup[7]}}"; the sync action
            // built from it subscribes contacts instead of adding them to a list.
            var destinationSyntax = $"{{{{EmailGroup[{emailGroupId}]}}}}";
            return GetContactImportDefinitionJson(name, isContactList: false, destinationSyntax);
        }

        /// <summary>
        /// Shared builder for list and email group imports: validates the maps, sets name and sync
        /// flag, takes the identifier from the first identifier map, lists every contact map under
        /// fields, and adds one sync action.
        /// </summary>
        private string GetContactImportDefinitionJson(string name, bool isContactList, string synchDestinationSyntax)
        {
            ValidateFieldMaps();
            var jsonString = new JObject
            {
                ["name"] = name,
                ["isSyncTriggeredOnImport"] = "true"
            };
            // autoDeleteDuration is written only when the channel has a retention period that is
            // not blank.
            if (!string.IsNullOrWhiteSpace(ImportRetentionPeriod))
            {
                jsonString["autoDeleteDuration"] = ImportRetentionPeriod;
            }
            var identifierMap = _fieldMaps.Where(fm => fm.IsIdentifierField()).FirstOrDefault();
            // Having maps is not enough; one of them has to be flagged as the identifier, or the
            // build throws.
            if (identifierMap == null)
            {
                throw new EloquaPelneRexException("Import definition requires identifier field name");
            }
            jsonString["identifierFieldName"] = identifierMap.AttributeName;
            var requestFields = new JObject();
            foreach (var fieldMap in _fieldMaps)
            {
                // Keys are attribute names, so two maps with the same attribute name leave only
                // the later one's import syntax.
                requestFields[fieldMap.AttributeName] = fieldMap.DataFieldImportSyntax;
            }
            var syncAction = new JObject
            {
                ["destination"] = synchDestinationSyntax
            };
            // Contact list imports use the add action; email group imports set the status to
            // subscribed.
            if (isContactList)
            {
                syncAction["action"] = "add";
            }
            else
            {
                syncAction["action"] = "setStatus";
                syncAction["status"] = "subscribed";
            }
            jsonString["fields"] = requestFields;
            jsonString["syncActions"] = syncAction;
            // JObject.ToString returns indented JSON text.
            return jsonString.ToString();
        }

        /// <summary>
        /// Rebuilt on every read and holds only maps that currently have a merge.
        /// </summary>
        public FieldMerge[] ContactFieldMerges =>
            _fieldMaps.Where(fm => fm.CurrentFieldMerge != null).Select(fm => fm.CurrentFieldMerge).ToArray();
        public IReadOnlyList<ContactField> DiscoveredContactFields { get; }
        public FieldMerge[] AllFieldMerges { get; }
        public string ImportRetentionPeriod { get; }
        /// <summary>
        /// Stay null until ConfigureCustomObject reaches the server; HasCustomObject checks the id.
        /// </summary>
        public string CustomObjectId { get; private set; }
        public string CustomObjectName { get; private set; }
        protected ChannelEloqua Channel { get; }

        /// <summary>
        /// Reads contact fields in pages of 1000, moving the offset by 1000 after each page while
        /// the helper reports more, e.g. 2300 fields come back from offsets 0, 1000 and 2000.
        /// </summary>
        private static IReadOnlyList<ContactField> RetrieveContactFields(ChannelEloqua channel)
        {
            var contactFields = new List<ContactField>();
            var count = 0;

            var hasItems = true;
            while (hasItems)
            {
                const int depth = 1000;
                var fields = EloquaHelper.GetContactFields(
                    channel,
                    depth,
                    count,
                    out bool hasMore);

                contactFields.AddRange(fields);

                // The test is on all fields gathered so far, so only a first page with no fields
                // ends the loop early; after that the helper's hasMore flag decides.
                hasItems = contactFields.Any();
                if (hasItems)
                {
                    count += depth;
                    hasItems = hasMore;
                }
            }
            return contactFields;
        }

        /// <summary>
        /// Reads field merges in pages of 1000 starting at page 1 and stops once the gathered count
        /// reaches the total the server reports, e.g. a total of 2500 takes pages 1, 2 and 3.
        /// </summary>
        private static IEnumerable<FieldMerge> RetrieveFieldMerges(
            ChannelEloqua channel)
        {
            var fieldMergeList = new List<FieldMerge>();
            int page = 1;

            bool hasItems = true;
            while (hasItems)
            {
                const int depth = 1000;
                var fieldMerges = EloquaHelper.GetFieldMerges(
                    channel,
                    page,
                    depth,
                    out int totalResultsCount);
                page++;
                fieldMergeList.AddRange(fieldMerges);
                // With a reported total of 0 the loop ends after the first call.
                hasItems = fieldMergeList.Count < totalResultsCount;
            }
            return fieldMergeList;

        }

        /// <summary>
        /// Same as ConfigureContactFieldMerges, but for custom object maps, so it only has work to
        /// do after ConfigureCustomObject has added them.
        /// </summary>
        public void ConfigureCustomObjectFieldMerges()
        {
            if (!_customObjectFieldMaps.Any())
                return;

            foreach (var fieldMap in _customObjectFieldMaps.Where(fm => fm.CurrentFieldMerge == null).ToArray())
            {
                var dataFieldMerge = fieldMap.CreateNewFieldMerge();
                var newFiledMerge = EloquaHelper.CreateFieldMerge(Channel, dataFieldMerge);
                fieldMap.CurrentFieldMerge = newFiledMerge;
            }
            return;
        }

        public void AddCustomObjectFieldMap(
            string customObjectId,
            CustomObjectField customObjectField,
            IAttribute attribute,
            bool isIdentifierField = false)
        {
            // The custom object id is stored on the map along with the field and attribute.
            var fieldMap = CustomObjectFieldMap.Create(customObjectId, customObjectField, attribute, isIdentifierField);
            AddCustomObjectFieldMap(fieldMap);
        }

        public void AddCustomObjectFieldMap(CustomObjectFieldMap customObjectFieldMap)
        {
            //prevent duplicates
            if (CustomObjectFieldMapExists(customObjectFieldMap.DataFieldInternalName))
                return;

            customObjectFieldMap.CurrentFieldMappingManager = this;
            //check if field merge has been assigned
            if (HasFieldMerge(customObjectFieldMap.DataFieldId, true, out var dataFieldMerge))
            {
                customObjectFieldMap.CurrentFieldMerge = dataFieldMerge;
            }
            _customObjectFieldMaps.Add(customObjectFieldMap);
        }

        public bool CustomObjectFieldMapExists(string internalFieldName)
        {
            return _customObjectFieldMaps.Where(fm =>
                fm.DataFieldInternalName == internalFieldName).Any();
        }

        /// <summary>
        /// Creates or updates the server's custom object from the given attributes and maps each
        /// attribute to its custom object field; a null or empty list leaves CustomObjectId unset.
        /// </summary>
        public void ConfigureCustomObject(List<IAttribute> attributes)
        {
            if (attributes == null || !attributes.Any())
            {
                return;
            }

            //upsert custom object
            var fieldMap = TryGetDefaultIdentifierFieldForCustomObject();

            string contactIdentifierFieldName = string.Empty;
            if (fieldMap != null)
            {
                contactIdentifierFieldName = EloquaHelper.ReformatAttributeName(fieldMap.CurrentAttribute);
                //ensure that the identifier attribute is in the list of attributes
                if (attributes.Where(
                     a => string.Equals(contactIdentifierFieldName, EloquaHelper.ReformatAttributeName(a), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() == null)
                {
                    attributes.Add(fieldMap.CurrentAttribute);
                }
            }

            // Id and name are taken from the object the helper returns, and its fields are then
            // read back by that id.
            var customObject = EloquaHelper.AddOrUpdateCustomObject(Channel, attributes);
            CustomObjectId = customObject.Id;
            CustomObjectName = customObject.Name;
            var customObjectFields = new List<CustomObjectField>(EloquaHelper.GetCustomObjectFields(Channel, customObject.Id));

            foreach (var attr in attributes)
            {
                var attrName = EloquaHelper.ReformatAttributeName(attr);
                // Only the attribute whose reformatted name equals the contact identifier's is
                // flagged, which is what GetCustomObjectImportDefinitionJson later searches for.
                bool isContactIdentifierField = string.Equals(attrName, contactIdentifierFieldName, StringComparison.InvariantCultureIgnoreCase);
                // Custom object fields are matched to attributes by name, ignoring case; with no
                // match the field passed on is null.
                var currentCustomObjectField = customObjectFields
                               .Where(cf => string.Equals(cf.Name, attrName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                AddCustomObjectFieldMap(customObject.Id, currentCustomObjectField, attr, isContactIdentifierField);
            }
        }
        public void ValidateCustomObjectFieldMaps()
        {
            if (_customObjectFieldMaps.Any())
                return;

            throw new EloquaPelneRexException("Custom object import definition requires one or more data field mapping");
        }

        /// <summary>
        /// Builds the custom object import, which links each imported record to the contact whose
        /// identifier field holds the same value, matched without case.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        public string GetCustomObjectImportDefinitionJson(int channelExecutionId)
        {
            ValidateCustomObjectFieldMaps();

            var name = $"NORTALIA-CustomObjectLoad-{channelExecutionId}-{DateTime.Now:yyyyMMddHHmmss}";
            var jsonString = new JObject
            {
                ["name"] = name,
                ["isSyncTriggeredOnImport"] = "true",
                ["mapDataCards"] = "true",
                ["updateRule"] = "always"
            };

            //get identifier field
            var customObjIdentifierMap = _customObjectFieldMaps.Where(fm => fm.IsIdentifierField()).FirstOrDefault();
            // The custom object identifier map is the one flagged in ConfigureCustomObject;
            // without it the build throws.
            if (string.IsNullOrWhiteSpace(customObjIdentifierMap?.AttributeName))
            {
                throw new EloquaPelneRexException("Custom object import definition requires identifier field name");
            }
            //custom object's identifier name
            var identifierName = customObjIdentifierMap.AttributeName;
            // A contact map with exactly the same attribute name, compared with case, has to exist
            // so its import syntax can name the contact field used for the link.
            var identifierMap = _fieldMaps.Where(fm => fm.AttributeName == identifierName).FirstOrDefault();
            if (string.IsNullOrWhiteSpace(identifierMap?.AttributeName))
            {
                throw new EloquaPelneRexException("Map data cards entity field reference between Contact and Custom object not found");
            }
            // Entity field is the contact's import syntax; source field is the custom object
            // column with the same attribute name.
            jsonString["mapDataCardsEntityField"] = identifierMap.DataFieldImportSyntax;
            jsonString["mapDataCardsSourceField"] = identifierName;
            jsonString["mapDataCardsEntityType"] = "Contact";
            jsonString["mapDataCardsCaseSensitiveMatch"] = "false";
            if (!string.IsNullOrWhiteSpace(ImportRetentionPeriod))
            {
                jsonString["autoDeleteDuration"] = ImportRetentionPeriod;
            }
            var requestFields = new JObject();
            foreach (var fieldMap in _customObjectFieldMaps)
            {
                requestFields[fieldMap.AttributeName] = fieldMap.DataFieldImportSyntax;
            }
            jsonString["fields"] = requestFields;
            jsonString["identifierFieldName"] = identifierName;
            return jsonString.ToString();
        }

        /// <summary>
        /// Order matters: contact maps come from the channel's data fields first, then RPContactID
        /// and the email address field are added, and whatever attributes remain go into the custom
        /// object.
        /// </summary>
        public void ConfigureDataFieldMapping(
            IReadOnlyList<IAttribute> exportedAttributes)
        {
            if (exportedAttributes == null || !exportedAttributes.Any()
               || Channel.DataFields == null || !Channel.DataFields.Any())
            {
                return;
            }

            // Working copy of the exported attributes; each data field's attribute is removed so
            // it is not also sent to the custom object.
            var attributeInstances = new List<IAttribute>(exportedAttributes);
            //get all data fields with a mapped attribute
            var dataFields = Channel.DataFields.Where(df => df.CurrentAttribute != null).ToList();
            foreach (var df in dataFields.ToList())
            {
                //validate if identifier field
                ThrowIfInstanceConstantKeyNotMatch(Channel.EmailAddressField, df);

                AddFieldMap(df);

                //remove from attribute instances
                var attrName = df.AttributeName;
                // Data fields without an attribute name are matched by the reformatted name of
                // their attribute.
                if (string.IsNullOrWhiteSpace(attrName))
                {
                    attrName = EloquaHelper.ReformatAttributeName(df.CurrentAttribute);
                }
                var existingAttr = attributeInstances
                    .Where(ea => string.Equals(attrName, EloquaHelper.ReformatAttributeName(ea), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (existingAttr != null)
                {
                    attributeInstances.Remove(existingAttr);
                }
            }

            //manually add identifier field
            TryAddAttributeFieldMap("RPContactID", attributeInstances);
            //manually add email address field
            TryAddAttributeFieldMap(Channel.EmailAddressField, isIdentifierField: true);

            ConfigureCustomObject(attributeInstances);
        }

        /// <summary>
        /// Returns false when there are no merges or the id is blank; otherwise finds the first
        /// merge whose custom object field id or contact field id equals dataFieldId.
        /// </summary>
        public bool HasFieldMerge(string dataFieldId, bool isCustomObject, out FieldMerge fieldMerge)
        {
            fieldMerge = null;
            var allFieldMerges = AllFieldMerges;
            if (allFieldMerges == null || !allFieldMerges.Any() || string.IsNullOrWhiteSpace(dataFieldId))
                return false;

            fieldMerge = isCustomObject ?
                allFieldMerges.Where(fm => fm.CustomObjectFieldId == dataFieldId).FirstOrDefault() :
                allFieldMerges.Where(fm => fm.ContactFieldId == dataFieldId).FirstOrDefault();
            return fieldMerge != null;
        }

        public bool HasCustomObject()
        {
            return !string.IsNullOrWhiteSpace(CustomObjectId);
        }

        private static void ThrowIfInstanceConstantKeyNotMatch(
         PelneRex.Shared.Serialization.ISerializor contactKey,
         FieldMap fieldMap)
        {
            // Passes when there is no key, the map has no attribute, the map is not the
            // identifier, or the attribute ids match.
            if (contactKey == null || fieldMap?.CurrentAttribute == null
                    || !fieldMap.IsIdentifierField() || fieldMap.CurrentAttribute.ID == contactKey.ID)
                return;

            throw new EloquaPelneRexException($"Recipient address does not match with the attribute mapped for {fieldMap.DataFieldName}");
        }

        private void TryAddAttributeFieldMap(
            string attributeName,
            IEnumerable<IAttribute> attributes,
            bool isIdentifierField = false)
        {
            // Match by reformatted attribute name ignoring case; no match means nothing is added.
            var attribute = attributes.Where(attr =>
                string.Equals(EloquaHelper.ReformatAttributeName(attr), attributeName, StringComparison.InvariantCultureIgnoreCase)
                ).FirstOrDefault();
            if (attribute == null)
                return;

            TryAddAttributeFieldMap(attribute, isIdentifierField);
        }

        /// <summary>
        /// Uses a discovered contact field when the helper finds one; otherwise creates a new
        /// contact field named after the attribute and maps to that.
        /// </summary>
        private void TryAddAttributeFieldMap(IAttribute attribute, bool isIdentifierField = false)
        {
            if (attribute == null)
                return;

            var attrName = EloquaHelper.ReformatAttributeName(attribute);
            var contactField = attribute != null ?
                EloquaHelper.GetContactField(attribute, isIdentifierField, DiscoveredContactFields) : null;
            if (contactField != null)
            {
                AddFieldMap(contactField, attribute, isIdentifierField);
            }
            else
            {
                var type = attribute.DataType;
                // RPContactID is created with the EmailAddress column type whatever the
                // attribute's own type is.
                if (attrName.Equals("RPContactID", StringComparison.CurrentCultureIgnoreCase))
                {
                    type = PelneRex.Resonance.DatabaseObjects.ColumnDataType.EmailAddress;
                }
                var newField = EloquaHelper.CreateContactField(Channel, attrName,
                       ContactFieldDataType.Convert(type));
                // The created field is read back by id, so the map is built from the field as the
                // server returns it.
                var destinationField = EloquaHelper.GetContactField(Channel, newField.Id);
                AddFieldMap(destinationField, attribute, isIdentifierField);
            }
        }

        /// <summary>
        /// retrives the email address attribute mapped field - ensure that the attribute exists
        /// </summary>
        private FieldMap TryGetDefaultIdentifierFieldForCustomObject()
        {
            // Takes the first identifier map that has an attribute; ConfigureCustomObject depends
            // on its attribute being present.
            var fieldMap = _fieldMaps.Where(fm =>
                fm.IsIdentifierField() && fm.CurrentAttribute != null).FirstOrDefault();
            if (fieldMap == null)
            {
                throw new EloquaPelneRexException("Attribute mapping for Email address is not configured");
            }
            return fieldMap;
        }
    }
}
