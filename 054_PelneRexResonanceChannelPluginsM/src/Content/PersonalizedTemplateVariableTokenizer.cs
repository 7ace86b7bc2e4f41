/*
 * Holds one personalization placeholder captured from content, along with where it was found and
 * how long it is. It converts the placeholder's text into a templating attribute name through
 * MarigoldHelper. The transformer fills Position, Length and Variable while scanning, and only
 * Variable is read during conversion.
 */
using System;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Content
{/*
  Tokenizer Notes:
 
  Supported templating functions:
 
  {(DataTag:"Contact.Parameters.culture":Customer EN)}
  {(DataTag:"Contact.Parameters.cust_first_name":Customer FN)} 
  {(DataTag:"Contact.Parameters.cust_last_name":Customer LN)}  
  {(DataTag:"Contact.Parameters.postcode")} 
  {(DataTag:"Contact.Parameters.home_store_no")} 
  {(DataTag:"Contact.Parameters.cust_gender")} 
    
  {(Timestamp||d:yy-MM-dd-HH)}
*/
    internal class PersonalizedTemplateVariableTokenizer
    {
        public int Position { get; set; }
        public int Length { get; set; }
        public string? Variable { get; init; }

        /// <summary>
        /// Strips any leading { and ( and any trailing ) and } characters, then splits on "||" into
        /// a component and an optional format. A format of the form type:pattern becomes a
        /// format_date or format_number clause for types d and f. Example:
        /// "{(Timestamp||d:yy-MM-dd-HH)}" gives the component "Timestamp" and the format
        /// "format_date:'yy-MM-dd-HH'", and both are passed to
        /// MarigoldHelper.GetPersonalizeTemplatingAttributeName.
        /// </summary>
        public string? GetPersonalizeTemplateName()
        {
            if (string.IsNullOrWhiteSpace(Variable))
            {
                return string.Empty;
            }

            // Because of RemoveEmptyEntries, "Timestamp||" has no format, and any text after a
            // second "||" is ignored.
            var parts = Variable.TrimStart('{', '(').TrimEnd(')', '}').Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
            var component = string.Empty;
            var format = string.Empty;
            if (parts.Length > 0)
            {
                component = parts[0];
            }

            if (parts.Length > 1)
            {
                format = parts[1];
            }

            var templateFormat = string.Empty;
            if (!string.IsNullOrWhiteSpace(format))
            {
                // Only the first colon splits type from format, so "d:HH:mm" yields format
                // "HH:mm".
                var formatParts = format.Split(new string[] { ":" }, 2, StringSplitOptions.RemoveEmptyEntries);

                var type = string.Empty;
                if (formatParts.Length > 0)
                {
                    type = formatParts[0];
                }

                if (formatParts.Length > 1)
                {
                    templateFormat = formatParts[1];
                }

                if (!string.IsNullOrWhiteSpace(type) && !string.IsNullOrWhiteSpace(templateFormat))
                {
                    var dataFormat = templateFormat;
                    switch (type)
                    {
                        case "d":
                            templateFormat = "format_date:'" + dataFormat + "'";
                            break;
                        case "f":
                            templateFormat = "format_number:'" + dataFormat + "'";
                            break;
                        // A non-blank type other than d or f drops the format, so only the
                        // component reaches the helper, paired with an empty format.
                        default:
                            templateFormat = string.Empty;
                            break;
                    }
                }
            }

            component = MarigoldHelper.GetPersonalizeTemplatingAttributeName(component, templateFormat);

            return component;
        }
    }
}
