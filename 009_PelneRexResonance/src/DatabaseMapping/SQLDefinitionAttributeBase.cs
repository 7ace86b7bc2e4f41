/*
 * The base of an SQL definition table entry. It holds the linked attribute, that attribute's
 * static ID kept in a separate field, and realtime and ordering settings. Every serialized
 * property is written under a short key. The table lookups match entries on AttributeStaticID, so
 * the ID is kept even when the attribute object is not. Subclasses give the entry type and any
 * parameter.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// An entry of an SQL definition table: the attribute it links, kept by the attribute's static
    /// ID, and its realtime settings. Subclasses say whether it is a plain attribute or a parameter.
    /// </summary>
    [Serializable]
    public abstract class SQLDefinitionAttributeBase : SerializorBase, ISQLDefinitionAttribute
    {
        protected IAttribute _attribute;

        private Guid _attributeStaticID;

        /// <summary>
        /// A null attribute leaves _attributeStaticID as Guid.Empty and Name unset.
        /// </summary>
        protected SQLDefinitionAttributeBase(IAttribute attribute)
        {
            _attribute = attribute;
            if (attribute != null)
            {
                _attributeStaticID = attribute.AttributeStaticID;
                Name = attribute.Name;
            }
        }

        public ISQLDefinitionTable Parent { get; set; }

        /// <summary>Setting the attribute also takes its static ID.</summary>
        [SerializorProperty("att", IsUpdatableFromSession = true)]
        public IAttribute Attribute
        {
            get { return _attribute; }
            set
            {
                // IAttribute is an interface, so == compares references: setting the same object
                // again raises no change event.
                if (_attribute == value) { return; }
                _attribute = value;
                // Setting null clears the attribute but keeps the previous static ID, so lookups
                // by static ID still find this entry.
                if (value != null)
                {
                    _attributeStaticID = value.AttributeStaticID;
                }
                RaisePropertyChanged("Attribute");
            }
        }

        [SerializorProperty("asID")]
        public Guid AttributeStaticID
        {
            get { return _attributeStaticID; }
            set
            {
                // The change event is raised only when the value actually changes.
                if (_attributeStaticID == value) { return; }
                _attributeStaticID = value;
                RaisePropertyChanged("AttributeStaticID");
            }
        }

        public abstract SQLAttributeType AttributeType { get; }

        public abstract IParameter? GetParameter();

        [SerializorProperty("rtA", IsUpdatableFromSession = true)]
        public IAttribute? RealtimeAttribute { get; set; }

        [SerializorProperty("xNL")]
        public bool ExcludeInNLModel { get; set; }

        [SerializorProperty("rtP")]
        public string? RealtimeAttributeListJSONPath { get; set; }

        [SerializorProperty("ord")]
        public int Order { get; set; }

        public bool IsFixedOrder { get; set; }
    }
}
