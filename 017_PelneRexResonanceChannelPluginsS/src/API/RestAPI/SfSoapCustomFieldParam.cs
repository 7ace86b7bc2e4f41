/*
 * Carries the inputs for one custom field in a single object, built by a static factory.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    /// <summary>
    /// What a custom field to create is: its name (without the __c suffix), object, texts, flags and type.
    /// </summary>
    public class SfSoapCustomFieldParam
    {
        public string FieldName { get; set; }

        public string ObjectName { get; set; }

        public string Description { get; set; }

        public string Label { get; set; }

        public bool IsExternalField { get; set; }

        public bool IsUniqueField { get; set; }

        public bool IsRequiredField { get; set; }

        public SfSoapFieldType DataType { get; set; }

        /// <summary>
        /// Copies each argument into the property of the same name, in that order. Nothing here
        /// checks the values, so null names or texts stay null.
        /// </summary>
        public static SfSoapCustomFieldParam Create(string fieldName, string objectName, string description, string label,
            bool isExternalField, bool isUniqueField, bool isRequiredField, SfSoapFieldType dataType)
        {
            return new SfSoapCustomFieldParam
            {
                FieldName = fieldName,
                ObjectName = objectName,
                Description = description,
                Label = label,
                IsExternalField = isExternalField,
                IsUniqueField = isUniqueField,
                IsRequiredField = isRequiredField,
                DataType = dataType
            };
        }
    }
}
