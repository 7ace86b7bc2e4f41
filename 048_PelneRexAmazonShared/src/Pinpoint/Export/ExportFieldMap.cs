/*
 * Pairs an attribute name with a data field name, a column position and an optional attribute id.
 * Instances are read-only once built and can only be created through the static Create factory.
 */
using PelneRex.Resonance.Attribute;
using System;

namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    public class ExportFieldMap
    {
        /// <summary>
        /// The constructor is private, so Create is the only way to build an instance.
        /// </summary>
        private ExportFieldMap(string attributeName, string dataFieldName, int ordinal, Guid? attrId = null)
        {
            AttributeName = attributeName;
            DataFieldName = dataFieldName;
            Ordinal = ordinal;
            AttributeId = attrId;
        }

        public static ExportFieldMap Create(string attributeName, string dataFieldName, int ordinal, Guid? attrId = null) => new ExportFieldMap(attributeName, dataFieldName, ordinal, attrId);

        public string AttributeName { get; }
        public string DataFieldName { get; }
        public int Ordinal { get; }
        public Guid? AttributeId { get; }
    }
}
