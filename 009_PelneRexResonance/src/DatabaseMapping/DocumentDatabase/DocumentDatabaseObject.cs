using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// A node of a document catalog: the elements (fields) of one document level and the
    /// documents embedded in it. The root node describes a whole collection.
    /// </summary>
    [Serializable]
    public class DocumentDatabaseObject
    {
        public Guid Id { get; set; }

        public string? Name { get; set; }

        public string? DisplayName { get; set; }

        /// <summary>The dotted path of the embedded document inside the root document.</summary>
        public string? PathName { get; set; }

        /// <summary>Sets the path of this node; the root document of a collection has an empty one.</summary>
        public void SetPathName(string pathName)
        {
            PathName = pathName;
        }

        /// <summary>Embedded objects marked so get no attribute folder of their own.</summary>
        public bool IgnoreForCatalog { get; set; }

        public ObservableCollection<DocumentElement> Elements { get; set; } = new ObservableCollection<DocumentElement>();

        public ObservableCollection<DocumentDatabaseObject> EmbeddedObjects { get; set; } = new ObservableCollection<DocumentDatabaseObject>();

        [JsonIgnore]
        public DocumentDatabaseObject? ParentObject { get; set; }

        [JsonIgnore]
        public DocumentDatabaseObject? RootObject { get; set; }

        /// <summary>
        /// The element of the given id, searched through this level and then the embedded
        /// documents; null when none has it.
        /// </summary>
        public DocumentElement? GetElementOnID(Guid id)
        {
            var element = Elements.FirstOrDefault(e => e.Id == id);
            if (element != null)
            {
                return element;
            }
            foreach (var embedded in EmbeddedObjects)
            {
                element = embedded.GetElementOnID(id);
                if (element != null)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// The element of the given path name (compared without case), searched like GetElementOnID.
        /// </summary>
        public DocumentElement? GetElementOnPathName(string pathName)
        {
            var element = Elements.FirstOrDefault(e => string.Equals(e.PathName, pathName, StringComparison.InvariantCultureIgnoreCase));
            if (element != null)
            {
                return element;
            }
            foreach (var embedded in EmbeddedObjects)
            {
                element = embedded.GetElementOnPathName(pathName);
                if (element != null)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>The element of the given id, else of the given path name (searched as above); null when neither is found.</summary>
        public DocumentElement? GetElement(Guid? id, string? pathName)
        {
            var element = id.HasValue ? GetElementOnID(id.Value) : null;
            return element ?? (string.IsNullOrEmpty(pathName) ? null : GetElementOnPathName(pathName));
        }

        /// <summary>This document level or the embedded one (at any depth) of the given id; null when none has it.</summary>
        public DocumentDatabaseObject? GetDocumentOnID(Guid id)
        {
            if (Id == id)
            {
                return this;
            }
            foreach (var embedded in EmbeddedObjects)
            {
                var found = embedded.GetDocumentOnID(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// An attribute parameter on an element of this catalog, found by id when one is given,
        /// else by path name; null when the catalog has no such element.
        /// </summary>
        public AttributeParameter? GetAttributeParameter(IDocumentDefinition definition, Guid elementID) => GetAttributeParameter(definition, elementID, string.Empty);

        public AttributeParameter? GetAttributeParameter(IDocumentDefinition definition, Guid? elementID, string pathName)
        {
            var element = elementID.HasValue ? GetElementOnID(elementID.Value) : null;
            element ??= string.IsNullOrEmpty(pathName) ? null : GetElementOnPathName(pathName);
            if (element == null)
            {
                return null;
            }
            return new AttributeParameter
            {
                Name = element.DisplayName ?? element.Name ?? string.Empty,
                DocumentAttributeID = element.Id,
                DocumentPath = element.PathName,
                ConstantDataType = element.DataType,
                DocumentDefinitionID = definition.ID,
                DatabaseID = definition.DatabaseID
            };
        }
    }
}
