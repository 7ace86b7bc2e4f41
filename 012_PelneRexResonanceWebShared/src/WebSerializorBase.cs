// This file contains the abstract serializor base class.
//
// Serializors can be transient (not persisted), so their names in the JSON or XML
// are often empty strings. Transient serializors are used for nested serializors that are encapsulated
// inside parent ones.
 
#nullable enable

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// The base class for all serializors.
    /// </summary>
    public abstract class WebSerializorBase : IWebSerializor
    {

        #region Properties

        /// <summary>
        /// Subclasses supply the type name; ObjectName may be empty for transient serializors
        /// nested in a parent.
        /// </summary>
        public abstract string TypeName { get; }


        /// <summary>
        ///  Return the name of this table's serializor.
        /// </summary>
        public virtual string? ObjectName { get; set; }


        #endregion


        #region IImmutable Methods

        /// <summary>
        /// Serializes this object to the specified XML element or JSON object, all subclasses must override this
        /// </summary>

        public abstract void Serialize(XElement elem, JObject json, SerializorMode mode);


        /// <summary>
        /// Deserializes a table element from an XML element or JSON object, all subclasses must override this
        /// </summary>
        public abstract void Deserialize(XElement elem, JObject json, SerializorMode mode, int version);

        /// <summary>
        /// Attribute/property-level deserialisation is optional; the base version does nothing, so
        /// subclasses that need it must override it.
        /// </summary>
        public virtual void Deserialize(XAttribute elem, JProperty json, SerializorMode mode, int version)
        {
        }

        #endregion



    }

 
       
}
