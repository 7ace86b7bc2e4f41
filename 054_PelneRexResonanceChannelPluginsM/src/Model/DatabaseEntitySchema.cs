using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Shared;
using System;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    /// <summary>
    /// Wraps schema property infos so a field's data type can be looked up by its display name.
    /// </summary>
    public class DatabaseEntitySchema
    {
        #region Constructors

        private DatabaseEntitySchema(DatabaseEntitySchemaPropertyInfo[] properties)
        {
            PropertyInfoCollection = properties;
        }

        #endregion

        /// <summary>
        /// Method to create a schema item.
        /// </summary>
        /// <param name="properties"></param>
        /// <returns></returns>
        public static DatabaseEntitySchema Create(DatabaseEntitySchemaPropertyInfo[] properties)
        {
            return new DatabaseEntitySchema(properties);
        }

        /// <summary>
        /// The collection of schema property Infos.
        /// </summary>
        public DatabaseEntitySchemaPropertyInfo[] PropertyInfoCollection { get; }

        /// <summary>
        /// Method to get the data field type of the specific database entity schema
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public string GetDataFieldType(string fieldName)
        {
            // Returns an empty string when there is no schema, no property matches, or the match
            // has no data type entry.
            try
            {
                if (PropertyInfoCollection is null || (PropertyInfoCollection.Any() != true))
                    return string.Empty;

                var dataType = string.Empty;

                foreach (var schemaPropertyInfo in PropertyInfoCollection)
                {
                    if (schemaPropertyInfo.Properties != null && schemaPropertyInfo.Properties.Any() == true)
                    {
                        // Found property list for this property
                        if (schemaPropertyInfo.Properties.Where(ep => string.Equals(ep.Name, "field_display_name", StringComparison.InvariantCultureIgnoreCase) &&
                        string.Equals(ep.Value, fieldName, StringComparison.InvariantCultureIgnoreCase))
                        .FirstOrDefault() != null)
                        {
                            // Found the matching internal field name, get the datafield type property
                            var dataTypeProperty = schemaPropertyInfo.Properties.Where(ep => string.Equals(ep.Name, "field_data_type", StringComparison.InvariantCultureIgnoreCase))
                                .FirstOrDefault();

                            // A matching property without a data type does not stop the search;
                            // later properties may still match.
                            if(dataTypeProperty != null)
                            {
                                dataType = dataTypeProperty.Value;
                                // The first match with a data type wins and ends the search.
                                break;
                            }
                        }
                    }
                }

                return dataType;
            }
            catch (Exception ex)
            {
                // The exception is handled here and then rethrown with its original stack.
                ex.HandleException("Business Error");
                throw;
            }
        }
    }
}
