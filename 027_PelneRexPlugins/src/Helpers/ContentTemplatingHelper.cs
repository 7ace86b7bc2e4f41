/*
 * Renders Fluid templates against a dictionary model and adds four template-callable functions for
 * reading XML attributes and for formatting or padding values. Parse takes one shared parser and
 * builds a fresh context for each render. It registers the functions on that context and then
 * renders. Three of the functions route values through FormatValue, while format_value repeats its
 * rules inline. Errors are logged through LoggerHelper and rethrown.
 */
using System.Globalization;
using System.Xml.Linq;
using Fluid;
using Fluid.Values;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Helpers;

public static class ContentTemplatingHelper
{
    private static FluidParser? _parser;
    /// <summary>
    /// The parser is created on first use under the lock and shared by every later call. The
    /// unlocked check skips the lock once the parser exists. AllowFunctions is what lets templates
    /// call the registered FunctionValue entries.
    /// </summary>
    private static FluidParser Parser {
        get {
            if (_parser is not null) { 
                return _parser;
            }
            
            lock (Locker) {
                _parser ??= new FluidParser(new FluidParserOptions { AllowFunctions = true});
            }
            
            return _parser;
        }
    }
    private static readonly object Locker = new object();

    /// <summary>
    /// A null, empty or whitespace-only source yields an empty string without parsing. A parse
    /// failure becomes a PelneRexException carrying the parser's error text.
    /// </summary>
    public static string Parse(string source, Dictionary<string, object> model, TemplateOptions? options = null)
    {
        try {
            if (string.IsNullOrWhiteSpace(source)) {
                return string.Empty;
            }

            if (!Parser.TryParse(source, out IFluidTemplate? template, out var error)) {
                throw PelneRexException.WithMessage(error);
            }

            // Without caller options, output uses the current thread culture.
            options ??= new TemplateOptions {
                CultureInfo = CultureInfo.CurrentCulture
            };

            var context = new TemplateContext(model, options, true);

            // The functions are registered on this context only, so they exist only for this
            // render.
            InitializeCustomFunctions(context);

            return template.Render(context);
        } catch (Exception exc) {
            LoggerHelper.HandleException(exc, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Arguments are positional and read as strings, except the element, which must be an XElement
    /// object taken from the model.
    /// </summary>
    private static void InitializeCustomFunctions(TemplateContext templateContext) {
        try {
            // xml_attribute(element, attributeName, valueType, format, decimalPlaces, culture,
            // fixedLength) reads one attribute and formats it through FormatValue. A non-XElement
            // or a blank name yields an empty string.
            var getXmlAttribute = new FunctionValue((args, _) => {
                if (args.At(0).ToObjectValue() is not XElement xElement) {
                    return new ValueTask<FluidValue>(new StringValue(string.Empty));
                }

                var fileAttributeName = args.At(1).ToStringValue();

                if (string.IsNullOrWhiteSpace(fileAttributeName)) {
                    return new ValueTask<FluidValue>(new StringValue(string.Empty));
                }

                var valueType = string.Empty;

                if (args.Count > 1) {
                    valueType = args.At(2).ToStringValue();
                }

                var attrValueFormat = string.Empty;

                if (args.Count > 2) {
                    attrValueFormat = args.At(3).ToStringValue();
                }

                int? numberOfDecimalPlaces = null;

                // A non-integer decimal-places argument stays null, which FormatValue treats like
                // zero.
                if (args.Count > 3 && int.TryParse(args.At(4).ToStringValue(), out var decimalPlaces)) {
                    numberOfDecimalPlaces = decimalPlaces;
                }

                var cultureName = string.Empty;

                if (args.Count > 4) {
                    cultureName = args.At(5).ToStringValue();
                }

                var fixedLengthOfCharacter = 0;

                if (args.Count > 5 && int.TryParse(args.At(6).ToStringValue(), out var length)) {
                    fixedLengthOfCharacter = length;
                }

                // This gives n spaces for any width of 1 or more and is returned for blank values.
                var space = " ".PadRight(fixedLengthOfCharacter);

                var attVal = FormatValue(
                    xElement.Attribute(fileAttributeName)?.Value, 
                    valueType, 
                    attrValueFormat, 
                    cultureName,
                    numberOfDecimalPlaces);

                // With no fixed length, the formatted value is returned at whatever width it has.
                if (fixedLengthOfCharacter == 0 ){
                    return new ValueTask<FluidValue>(new StringValue(attVal));
                }

                // Otherwise the value is padded or cut to exactly that width: width 5 turns
                // "ABCDEFG" into "ABCDE" and "AB" into "AB   ", and a missing or blank value
                // becomes five spaces.
                return !string.IsNullOrWhiteSpace(attVal) ? 
                    new ValueTask<FluidValue>(new StringValue(attVal.PadRight(fixedLengthOfCharacter)[..fixedLengthOfCharacter])) 
                    : new ValueTask<FluidValue>(new StringValue(space));
            });

            // xml_to_line_text(length, element, attributeName, valueType, format) takes the width
            // first, defaulting to 10 when it isn't an integer. It returns that many spaces for a
            // non-XElement, a blank name or a blank value.
            var getXmlLineText = new FunctionValue((args, _) => {
                if (!int.TryParse(args.At(0).ToStringValue(), out var length)) {
                    length = 10;
                }

                var space = " ".PadRight(length);
               
                if (args.At(1).ToObjectValue() is not XElement xElement) {
                    return new ValueTask<FluidValue>(new StringValue(space));
                }

                var lineAttrName = args.At(2).ToStringValue();

                if (string.IsNullOrWhiteSpace(lineAttrName)) {
                    return new ValueTask<FluidValue>(new StringValue(space));
                }

                var line = string.Empty;
                var lineProperty = string.Empty;

                if (args.Count > 2) {
                    line = args.At(3).ToStringValue();
                }

                if (args.Count > 3) {
                    lineProperty = args.At(4).ToStringValue();
                }

                // No culture or decimal places are passed here, so currency changes only when an
                // explicit format string is given.
                var val = FormatValue(
                    xElement.Attribute(lineAttrName)?.Value,
                    line,
                    lineProperty);

                // Values are padded but never cut: with length 4, "AB" becomes "AB  " and "ABCDEF"
                // stays as it is.
                return !string.IsNullOrWhiteSpace(val)
                    ? new ValueTask<FluidValue>(new StringValue(val.PadRight(length)))
                    : new ValueTask<FluidValue>(new StringValue(space));
            });

            // format_value(value, valueType, format, decimalPlaces, culture) applies FormatValue's
            // rules to a value given directly, except that dates always use the current culture.
            var getFormattedValue = new FunctionValue((args, _) => {
                var val = args.At(0).ToStringValue();

                if (string.IsNullOrWhiteSpace(val)) {
                    return new ValueTask<FluidValue>(new StringValue(string.Empty));
                }

                var valueType = string.Empty;

                if (args.Count > 1) {
                    valueType = args.At(1).ToStringValue();
                }

                var attrValueFormat = string.Empty;

                if (args.Count > 2) {
                    attrValueFormat = args.At(2).ToStringValue();
                }

                int? numberOfDecimalPlaces = null;

                if (args.Count > 3 && int.TryParse(args.At(3).ToStringValue(), out var decimalPlaces)) {
                    numberOfDecimalPlaces = decimalPlaces;
                }

                var cultureName = string.Empty;

                if (args.Count > 4) {
                    cultureName = args.At(4).ToStringValue();
                }

                if (string.Equals(valueType, "date", StringComparison.InvariantCultureIgnoreCase) ||
                    string.Equals(valueType, "time", StringComparison.InvariantCultureIgnoreCase)) {
                    
                    if (!string.IsNullOrWhiteSpace(attrValueFormat) && DateTime.TryParse(val, out var dateVal)) {
                        val = dateVal.ToString(attrValueFormat);
                    }
                }
                else if (string.Equals(valueType, "currency", StringComparison.InvariantCultureIgnoreCase) &&
                         decimal.TryParse(val, out var currency)) {
                    if (!string.IsNullOrWhiteSpace(attrValueFormat)) {
                        val = currency.ToString(attrValueFormat);
                    }
                    else {
                        // Without a format string, currency needs decimal places above zero: the
                        // decimal 1234.5 with 2 places and "en-US" gives "$1,234.50". Null or zero
                        // places return the input text unchanged.
                        val = numberOfDecimalPlaces is > 0 
                            ? !string.IsNullOrWhiteSpace(cultureName)
                                ? currency.ToString($"C{numberOfDecimalPlaces}", CultureInfo.CreateSpecificCulture(cultureName))
                                : currency.ToString($"C{numberOfDecimalPlaces}")
                            : val;
                    }
                }

                return new ValueTask<FluidValue>(new StringValue(val));
            });

            // fix_length_value(value, length) pads or cuts to exactly length characters: "ABC"
            // with 5 gives "ABC  ", and "ABCDEF" with 3 gives "ABC". A missing or non-integer
            // length counts as 0, so a non-blank value comes back empty.
            var getFixedLengthValue = new FunctionValue((args, _) => {
                var val = args.At(0).ToStringValue();

                if (string.IsNullOrWhiteSpace(val)) {
                    return new ValueTask<FluidValue>(new StringValue(string.Empty));
                }

                var length = 0;

                if (args.Count > 1 && int.TryParse(args.At(1).ToStringValue(), out var len)) {
                    length = len;
                }

                return new ValueTask<FluidValue>(new StringValue(val.PadRight(length)[..length]));
            });

            templateContext.SetValue("xml_attribute", getXmlAttribute);
            templateContext.SetValue("xml_to_line_text", getXmlLineText);
            templateContext.SetValue("format_value", getFormattedValue);
            templateContext.SetValue("fix_length_value", getFixedLengthValue);
        } catch (Exception exc) {
            LoggerHelper.HandleException(exc, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// For "date" or "time" in any case, a parseable value is reformatted with attrValueFormat, in
    /// attrCultureName when one is given. For "currency", a parseable decimal gets the format, or
    /// else "C" with the decimal places. Other types, unparseable values and a blank date format
    /// return attVal unchanged, null included.
    /// </summary>
    private static string FormatValue(string? attVal, string valueType, string attrValueFormat, string? attrCultureName = null,
        int? numberOfDecimalPlaces = null) {
        if (string.Equals(valueType, "date", StringComparison.InvariantCultureIgnoreCase) ||
            string.Equals(valueType, "time", StringComparison.InvariantCultureIgnoreCase)) {
            if (!string.IsNullOrWhiteSpace(attrValueFormat) && DateTime.TryParse(attVal, out var dateVal)) {
                attVal = !string.IsNullOrEmpty(attrCultureName)
                    ? dateVal.ToString(attrValueFormat, CultureInfo.CreateSpecificCulture(attrCultureName))
                    : dateVal.ToString(attrValueFormat);
            }
        }
        else if (string.Equals(valueType, "currency", StringComparison.InvariantCultureIgnoreCase) &&
                 decimal.TryParse(attVal, out var currency)) {
            // An explicit currency format wins and uses the current culture, ignoring the culture
            // name and the decimal places.
            if (!string.IsNullOrWhiteSpace(attrValueFormat)) {
                attVal = currency.ToString(attrValueFormat);
            }
            else {
                attVal = numberOfDecimalPlaces is > 0
                    ? !string.IsNullOrWhiteSpace(attrCultureName)
                        ? currency.ToString($"C{numberOfDecimalPlaces}", CultureInfo.CreateSpecificCulture(attrCultureName))
                        : currency.ToString($"C{numberOfDecimalPlaces}")
                    : attVal;
            }
        }

        return attVal;
    }
}
