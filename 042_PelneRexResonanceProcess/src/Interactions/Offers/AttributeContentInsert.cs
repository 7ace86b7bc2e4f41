using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// The column of the temporary table that holds a personalized content insert's generated
    /// content for each audience member (EmailTemplate.ProcessPersonalizeContentInsert). An export
    /// attribute of the same column name is replaced by it, so the export reads the generated
    /// values through the temporary join.
    /// </summary>
    [Serializable]
    public class AttributeContentInsert : AttributeColumn
    {
        public AttributeContentInsert()
        {
        }

        public AttributeContentInsert(Guid contentInsertID, DatabaseColumn column)
            : base(column)
        {
            ContentInsertID = contentInsertID;
        }

        /// <summary>The ID of the content insert whose content the column holds.</summary>
        [SerializorProperty("ciID")]
        public Guid ContentInsertID { get; set; }
    }
}
