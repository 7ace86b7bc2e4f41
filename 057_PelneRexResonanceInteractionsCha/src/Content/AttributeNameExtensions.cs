/*
 * Normalizes an attribute's column name or a raw name for queries: spaces become underscores, then
 * the query generator's offer-history table name standardization is applied.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content
{
    internal static class AttributeNameExtensions
    {
        public static String ReformatAttributeName(this IAttribute attribute, IQueryGenerator queryGenerator)
        {
            return ReformatAttributeName(attribute.DatabaseColumnName, queryGenerator);
        }

        public static String ReformatAttributeName(this String attributeName, IQueryGenerator queryGenerator)
        {
            // A null name skips the replacement and reaches the query generator unchanged, while
            // "first name" becomes "first_name".
            if (attributeName?.Contains(' ') == true)
            {
                attributeName = attributeName.Replace(' ', '_');
            }

            return queryGenerator.StandardizeOfferHistoryTableName(attributeName);
        }
    }
}
