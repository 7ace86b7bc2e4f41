/*
 * Builds the user-facing errors of the SparkSQL plugin, each tied to an entry in the SparkSQL
 * resource file of the Plugins group. The constructors set default identity fields (the
 * DynamicMessage key and the 0000000 code), and WithMessage keeps them for caller-supplied text.
 * Every other factory follows one order. It reads the localized text from the generated resource
 * class and formats it if the method takes an argument. It then builds the exception with its own
 * code and key and adds an invariant-culture copy of the text unless the resource culture is
 * invariant. Finally it returns the result of AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor overload writes the same four defaults, so an instance built directly,
    /// without a factory, still reports the generic SparkSQL code.
    /// </summary>
    public class SparkSQLUserException : UserException
    {
        public SparkSQLUserException()
            : base()
        {
            ResourceFileName = "SparkSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkSQL-0000000";
        }

        public SparkSQLUserException(string message)
            : base(message)
        {
            ResourceFileName = "SparkSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkSQL-0000000";
        }

        /// <summary>
        /// The caller's exception is kept as InnerException through the base constructor; only the
        /// message and inner exception differ from the other overloads.
        /// </summary>
        public SparkSQLUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "SparkSQL";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SparkSQL-0000000";
        }

        /// <summary>
        /// Wraps text the caller has already written. No resource lookup happens, so no
        /// InvariantMessage is set and the instance keeps DynamicMessage and code 0000000.
        /// </summary>
        [ExceptionDisplay("Plugins-SparkSQL-0000000", "0000000", "Plugins", "SparkSQL", "WithMessage", "SparkSQLUserException")]
        public static SparkSQLUserException WithMessage(string message)
        {
            return (new SparkSQLUserException(message)).AddMetadata<SparkSQLUserException>();
        }

        /// <summary>
        /// Works like the one-argument form but keeps the given exception as InnerException, and it
        /// carries the same default code 0000000.
        /// </summary>
        public static SparkSQLUserException WithMessage(string message, System.Exception exception)
        {
            return (new SparkSQLUserException(message, exception)).AddMetadata<SparkSQLUserException>();
        }

        /// <summary>
        /// The six attribute strings repeat the code, its suffix, the group, the resource file, the
        /// key and the class name as separate literals. A change to the code or key must therefore
        /// be made both here and in the initializer below.
        /// </summary>
        [ExceptionDisplay("Plugins-SparkSQL-7F8482E", "7F8482E", "Plugins", "SparkSQL", "AttributeAggregateJoinNotFound", "SparkSQLUserException")]
        public static SparkSQLUserException AttributeAggregateJoinNotFound()
        {
            // This is the localized text that becomes Message, read through the generated resource
            // class.
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.AttributeAggregateJoinNotFound;
            // Initializer values are applied after the constructor runs, replacing DynamicMessage
            // and 0000000 with this entry's key and code.
            var exception = new SparkSQLUserException(message)
            {
                ExceptionCode = "Plugins-SparkSQL-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "SparkSQL",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString in the invariant culture reads the neutral resources,
                // which give the English copy of the same key.
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied last, after every field is final, and its typed result is
            // what the method returns.
            return exception.AddMetadata<SparkSQLUserException>();
        }

        /// <summary>
        /// The resource text is a format template, and arg0 fills its {0} slot. With arg0 = "Map"
        /// and a template holding {0}, the message shows Map in that place.
        /// </summary>
        [ExceptionDisplay("Plugins-SparkSQL-478E9261", "478E9261", "Plugins", "SparkSQL", "AttributeTypeDoesNotSupportGettingValues", "SparkSQLUserException")]
        public static SparkSQLUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            // string.Format is given no format provider here, so a number or date passed as arg0
            // is rendered with the current culture's formatting.
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.AttributeTypeDoesNotSupportGettingValues, arg0);
            var exception = new SparkSQLUserException(message)
            {
                ExceptionCode = "Plugins-SparkSQL-478E9261",
                ResourceKey = "AttributeTypeDoesNotSupportGettingValues",
                ResourceFileName = "SparkSQL",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with the same arg0, so both texts name the same
                // value. Only the template is invariant; arg0 is still rendered with the current
                // culture.
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<SparkSQLUserException>();
        }

        /// <summary>
        /// Hours, minutes and seconds each have their own factory, code and key. The three share
        /// one shape and differ only in those strings.
        /// </summary>
        [ExceptionDisplay("Plugins-SparkSQL-D11F1EFE", "D11F1EFE", "Plugins", "SparkSQL", "HoursInDateComparisonIsNotSupported", "SparkSQLUserException")]
        public static SparkSQLUserException HoursInDateComparisonIsNotSupported()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.HoursInDateComparisonIsNotSupported;
            var exception = new SparkSQLUserException(message)
            {
                ExceptionCode = "Plugins-SparkSQL-D11F1EFE",
                ResourceKey = "HoursInDateComparisonIsNotSupported",
                ResourceFileName = "SparkSQL",
                ResourceGroupName = "Plugins"
            };
            // Each factory runs this culture check on its own and nothing is cached between calls,
            // so a change to the resource Culture shows in the next exception built.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ResourceManager.GetString("HoursInDateComparisonIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SparkSQLUserException>();
        }

        [ExceptionDisplay("Plugins-SparkSQL-DCE4431C", "DCE4431C", "Plugins", "SparkSQL", "MinutesInDateComparisonIsNotSupported", "SparkSQLUserException")]
        public static SparkSQLUserException MinutesInDateComparisonIsNotSupported()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.MinutesInDateComparisonIsNotSupported;
            var exception = new SparkSQLUserException(message)
            {
                ExceptionCode = "Plugins-SparkSQL-DCE4431C",
                ResourceKey = "MinutesInDateComparisonIsNotSupported",
                ResourceFileName = "SparkSQL",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ResourceManager.GetString("MinutesInDateComparisonIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SparkSQLUserException>();
        }

        [ExceptionDisplay("Plugins-SparkSQL-353073B4", "353073B4", "Plugins", "SparkSQL", "SecondsInDateComparisonIsNotSupported", "SparkSQLUserException")]
        public static SparkSQLUserException SecondsInDateComparisonIsNotSupported()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.SecondsInDateComparisonIsNotSupported;
            var exception = new SparkSQLUserException(message)
            {
                ExceptionCode = "Plugins-SparkSQL-353073B4",
                ResourceKey = "SecondsInDateComparisonIsNotSupported",
                ResourceFileName = "SparkSQL",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ResourceManager.GetString("SecondsInDateComparisonIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SparkSQLUserException>();
        }

        /// <summary>
        /// Takes one argument for the {0} slot of its template, and that argument is formatted the
        /// same way in Message and in InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-SparkSQL-2F4D81CF", "2F4D81CF", "Plugins", "SparkSQL", "TableRequiresPrimaryKeyToBeConfigured", "SparkSQLUserException")]
        public static SparkSQLUserException TableRequiresPrimaryKeyToBeConfigured(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.TableRequiresPrimaryKeyToBeConfigured, arg0);
            var exception = new SparkSQLUserException(message)
            {
                ExceptionCode = "Plugins-SparkSQL-2F4D81CF",
                ResourceKey = "TableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "SparkSQL",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<SparkSQLUserException>();
        }

        /// <summary>
        /// Aggregation comparisons and plain attribute comparisons get separate codes, so the
        /// caller picks the factory that matches the case it rejects.
        /// </summary>
        [ExceptionDisplay("Plugins-SparkSQL-84B6B47A", "84B6B47A", "Plugins", "SparkSQL", "ThisAggregationAttributeComparisonIsNotCurrentlySupported", "SparkSQLUserException")]
        public static SparkSQLUserException ThisAggregationAttributeComparisonIsNotCurrentlySupported()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ThisAggregationAttributeComparisonIsNotCurrentlySupported;
            var exception = new SparkSQLUserException(message)
            {
                ExceptionCode = "Plugins-SparkSQL-84B6B47A",
                ResourceKey = "ThisAggregationAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "SparkSQL",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ResourceManager.GetString("ThisAggregationAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SparkSQLUserException>();
        }

        /// <summary>
        /// Carries no argument, so the message is the resource text unchanged.
        /// </summary>
        [ExceptionDisplay("Plugins-SparkSQL-B7BE06B4", "B7BE06B4", "Plugins", "SparkSQL", "ThisAttributeComparisonIsNotCurrentlySupported", "SparkSQLUserException")]
        public static SparkSQLUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ThisAttributeComparisonIsNotCurrentlySupported;
            var exception = new SparkSQLUserException(message)
            {
                ExceptionCode = "Plugins-SparkSQL-B7BE06B4",
                ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "SparkSQL",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.Culture.IsInvariantUICulture())
            {
                // This is the same key string as ResourceKey above, so Message and
                // InvariantMessage come from one resource entry.
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SparkSQL.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SparkSQLUserException>();
        }
    }
}
