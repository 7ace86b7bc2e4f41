/*
 * Builds the user-facing exceptions for the Apache Cassandra plugin, each tagged with a resource
 * file name, a resource group, a resource key and an exception code. The three constructors fill
 * in generic dynamic-message defaults. Every named factory after the WithMessage pair overrides
 * the code and key in an object initializer and reads its text from the plugin's localized
 * resource class. When that class is not on the invariant UI culture, the factory also stores an
 * invariant-culture copy of the text. Each factory ends with AddMetadata and returns the exception
 * instead of throwing it, so the caller decides when to throw.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// User exceptions for the ApacheCassandra plugin.
    /// </summary>
    public class ApacheCassandraUserException : UserException
    {
        /// <summary>
        /// Construct a new user exception.
        /// </summary>
        public ApacheCassandraUserException()
        {
            // A parameterless instance has no message, so these four values are all that identify
            // it. The named factories below replace ExceptionCode and ResourceKey after this body
            // runs, because an object initializer is applied only once the constructor has
            // finished.
            this.ResourceFileName = "ApacheCassandra";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        /// <summary>
        /// Construct a new user exception.
        /// </summary>
        public ApacheCassandraUserException(string? message) : base(message)
        {
            // Sets the same defaults as the parameterless constructor. The message, null included,
            // goes to the base UserException unchanged, and every named factory below creates its
            // instance through this overload.
            this.ResourceFileName = "ApacheCassandra";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        /// <summary>
        /// Construct a new user exception.
        /// </summary>
        public ApacheCassandraUserException(string? message, Exception? inner) : base(message, inner)
        {
            // The inner exception is passed to the base unchanged, so the original failure stays
            // reachable from the new one. WithMessage(string?, Exception) is the only factory here
            // that uses this overload.
            this.ResourceFileName = "ApacheCassandra";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        /// <summary>
        /// Raised when a unexpected dynamic exception is encountered.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-0000000", "0000000", "Plugins", "ApacheCassandra", "WithMessage", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException WithMessage(string message)
        {
            // Performs no resource lookup: the caller's text is used as given and the exception
            // keeps the constructor's DynamicMessage key and default code, so InvariantMessage is
            // never computed on this path.
            return new ApacheCassandraUserException(message).AddMetadata<ApacheCassandraUserException>();
        }

        /// <summary>
        /// Raised when a unexpected dynamic exception is encountered.
        /// </summary>
        public static ApacheCassandraUserException WithMessage(string? message, Exception exception)
        {
            // Unlike the one-argument form, this overload accepts a null message and requires an
            // inner exception. As there, no localized lookup is made, so the text is not
            // translated.
            return new ApacheCassandraUserException(message, exception).AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// 'Attribute' cannot be used as its aggregate 'Attribute' type doesn't support getting its values:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-E06DDE16", "E06DDE16", "Plugins", "ApacheCassandra", "AttributeAggregateTypeDoesNotSupportGettingValues", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException AttributeAggregateTypeDoesNotSupportGettingValues(object arg0)
        {
            // The template is read through the resource class at its current culture, and arg0
            // fills any {0} placeholder. A null arg0 is formatted as an empty string. A template
            // without a placeholder makes string.Format ignore the argument without error.
            string msg = string.Format(Globalization.UserExceptions.ApacheCassandra.AttributeAggregateTypeDoesNotSupportGettingValues, arg0);
            // The initializer runs after the constructor, so it overwrites the default code ending
            // in 0000000 and the DynamicMessage key. Keep this code equal to the first
            // ExceptionDisplay argument, and the key equal to the resource name used in both
            // lookups, when editing either.
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-E06DDE16",
                ResourceKey = "AttributeAggregateTypeDoesNotSupportGettingValues",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            // An invariant copy is useful only when the localized text may differ from it. If the
            // resource class is already on the invariant UI culture, msg is that text, and
            // InvariantMessage is left as the base class initialises it.
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // Looks up the same key explicitly with CultureInfo.InvariantCulture and formats
                // it with the same arg0, giving a culture-neutral twin of msg. If the invariant
                // resources lacked this key, GetString would return null and string.Format would
                // throw ArgumentNullException.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("AttributeAggregateTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs last, on the fully populated exception, and its result is what the
            // caller receives.
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// 'Attribute' cannot be used as it is based on a result from a temporary table and does not support getting its values:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-1B0484AB", "1B0484AB", "Plugins", "ApacheCassandra", "AttributeBasedFromTemporaryTableDoesNotSupportGettingValues", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException AttributeBasedFromTemporaryTableDoesNotSupportGettingValues(object arg0)
        {
            // Whether arg0 appears in the text depends on the resource template containing {0}.
            // The summary above shows no placeholder, and with such a template string.Format
            // accepts the argument and drops it.
            string msg = string.Format(Globalization.UserExceptions.ApacheCassandra.AttributeBasedFromTemporaryTableDoesNotSupportGettingValues, arg0);
            // The code suffix 1B0484AB and this key repeat the ExceptionDisplay values above.
            // ResourceFileName and ResourceGroupName restate what the constructor already set, so
            // the initializer lists the full identity in one place.
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-1B0484AB",
                ResourceKey = "AttributeBasedFromTemporaryTableDoesNotSupportGettingValues",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            // Skipped on the invariant UI culture, where msg already serves as the culture-neutral
            // text.
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // Uses the same key and argument as msg, so the two messages differ only in
                // language.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("AttributeBasedFromTemporaryTableDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// Attribute '{0}' type doesn't support getting its values:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-478E9261", "478E9261", "Plugins", "ApacheCassandra", "AttributeTypeDoesNotSupportGettingValues", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            // Worked case: with a template worded like the summary, Attribute '{0}' type doesn't
            // support getting its values:, passing arg0 = "Region" gives Attribute 'Region' type
            // doesn't support getting its values:. A non-string arg0 is rendered through its
            // ToString.
            string msg = string.Format(Globalization.UserExceptions.ApacheCassandra.AttributeTypeDoesNotSupportGettingValues, arg0);
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-478E9261",
                ResourceKey = "AttributeTypeDoesNotSupportGettingValues",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            // Same culture test as the other factories. Both branches return an exception whose
            // Message is the localized text.
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the identical arg0, so a log reader sees
                // the same attribute name in both messages.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// 'Attribute' cannot be used as it is based on an attribute with multiple table references, which cannot be used for getting values:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-910D3B05", "910D3B05", "Plugins", "ApacheCassandra", "AttributeWithMultipleTableReferencesDoesNotSupportGettingValues", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException AttributeWithMultipleTableReferencesDoesNotSupportGettingValues(object arg0)
        {
            // Same formatting path as the other single-argument factories: the current-culture
            // template is combined with arg0, and any {0} in the resource receives its string
            // form.
            string msg = string.Format(Globalization.UserExceptions.ApacheCassandra.AttributeWithMultipleTableReferencesDoesNotSupportGettingValues, arg0);
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-910D3B05",
                ResourceKey = "AttributeWithMultipleTableReferencesDoesNotSupportGettingValues",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            // Only the resource class's Culture setting is checked here, not the thread's UI
            // culture directly.
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // This key must exist in the invariant resources, or the format call above throws
                // instead of returning the exception.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("AttributeWithMultipleTableReferencesDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The exception is returned rather than thrown, so the caller must throw it for it to
            // take effect.
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// The CQL/XML payload returned by ApacheCassandra was not valid:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-678419FA", "678419FA", "Plugins", "ApacheCassandra", "CQLXMLPayloadIsNotValid", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException CQLXMLPayloadIsNotValid()
        {
            // No arguments are taken, so the localized string is used as is, with no string.Format
            // call, and any braces in the resource text appear literally.
            string msg = Globalization.UserExceptions.ApacheCassandra.CQLXMLPayloadIsNotValid;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-678419FA",
                ResourceKey = "CQLXMLPayloadIsNotValid",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // Without string.Format on this path, a key missing from the invariant resources
                // leaves InvariantMessage null instead of causing an exception.
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("CQLXMLPayloadIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// Exclude cannot be used as the corresponding generated query is not supported yet in Apache Cassandra:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-2277B2C4", "2277B2C4", "Plugins", "ApacheCassandra", "ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra()
        {
            // Like the other parameterless factories, the message is read from the resource
            // property, so changing it means editing the resource entry rather than this code.
            string msg = Globalization.UserExceptions.ApacheCassandra.ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-2277B2C4",
                ResourceKey = "ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            // The same culture check as every factory. Only the resource class's configured
            // culture decides whether a second lookup happens.
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// Full Text Search is not supported yet in Apache Cassandra:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-21F5EEB2", "21F5EEB2", "Plugins", "ApacheCassandra", "FullTextSearchIsNotSupportedYetInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException FullTextSearchIsNotSupportedYetInApacheCassandra()
        {
            // Another fixed-text factory: the message is read straight from its resource property,
            // with nothing formatted.
            string msg = Globalization.UserExceptions.ApacheCassandra.FullTextSearchIsNotSupportedYetInApacheCassandra;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-21F5EEB2",
                ResourceKey = "FullTextSearchIsNotSupportedYetInApacheCassandra",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            // Skipped on the invariant UI culture, to avoid a second lookup whose result would
            // equal msg.
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("FullTextSearchIsNotSupportedYetInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// Neither date computation nor comparison are supported yet in Apache Cassandra:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-5051EB91", "5051EB91", "Plugins", "ApacheCassandra", "NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra()
        {
            // The resource property name, the ResourceKey and the GetString key below are all the
            // same identifier. Renaming one without the others breaks either compilation or the
            // invariant lookup.
            string msg = Globalization.UserExceptions.ApacheCassandra.NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-5051EB91",
                ResourceKey = "NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // A plain lookup with no formatting; its result, possibly null, is stored
                // directly.
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// Operator cannot be used as it is not currently supported in Apache Cassandra:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-AA386FE6", "AA386FE6", "Plugins", "ApacheCassandra", "OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra()
        {
            // A parameterless factory: the text names no particular operator, because no argument
            // is passed in.
            string msg = Globalization.UserExceptions.ApacheCassandra.OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-AA386FE6",
                ResourceKey = "OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // Retrieves the culture-neutral form of the same message, keyed identically to
                // ResourceKey.
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// OR cannot be used as this operator isnT supported yet in Apache Cassandra:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-598C6BB5", "598C6BB5", "Plugins", "ApacheCassandra", "ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra()
        {
            // Uses the same fixed-text pattern as the other parameterless factories. The method
            // name, key and attribute all spell the identifier the same way, and they need to keep
            // matching.
            string msg = Globalization.UserExceptions.ApacheCassandra.ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-598C6BB5",
                ResourceKey = "ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned, not thrown, like every factory in the class.
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// Query aggregation such as 'MAX', 'MIN', 'COUNT', 'SUM', 'AVG' are not currently supported by Apache Cassandra:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-61EDE1B7", "61EDE1B7", "Plugins", "ApacheCassandra", "QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra()
        {
            // The aggregate names in the summary come only from the resource text. The code itself
            // does not check which aggregate was requested.
            string msg = Globalization.UserExceptions.ApacheCassandra.QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-61EDE1B7",
                ResourceKey = "QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // Leaves InvariantMessage unset when the current resource culture is already
                // invariant, because the branch is skipped.
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// SubQueries and Joins are not supported in Apache Cassandra:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-A7760BFE", "A7760BFE", "Plugins", "ApacheCassandra", "SubQueriesAndJoinsAreNotSupportedInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException SubQueriesAndJoinsAreNotSupportedInApacheCassandra()
        {
            // Uses the same fixed-text pattern: the localized string goes straight into the
            // exception message.
            string msg = Globalization.UserExceptions.ApacheCassandra.SubQueriesAndJoinsAreNotSupportedInApacheCassandra;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-A7760BFE",
                ResourceKey = "SubQueriesAndJoinsAreNotSupportedInApacheCassandra",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("SubQueriesAndJoinsAreNotSupportedInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the exception only after InvariantMessage has been set or
            // skipped.
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// The query is not  supported in Apache Cassandra:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-9376E5F5", "9376E5F5", "Plugins", "ApacheCassandra", "TheQueryIsNotSupportedInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException TheQueryIsNotSupportedInApacheCassandra()
        {
            // The most general message in the class. It carries no argument, so nothing about the
            // specific query reaches the text.
            string msg = Globalization.UserExceptions.ApacheCassandra.TheQueryIsNotSupportedInApacheCassandra;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-9376E5F5",
                ResourceKey = "TheQueryIsNotSupportedInApacheCassandra",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("TheQueryIsNotSupportedInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the populated exception to the caller, which decides whether to throw it.
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
        
        /// <summary>
        /// This type of attribute comparison is not currently supported:
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-CEB628AB", "CEB628AB", "Plugins", "ApacheCassandra", "ThisTypeOfAttributeComparisonIsNotCurrentlySupported", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException ThisTypeOfAttributeComparisonIsNotCurrentlySupported()
        {
            // The last fixed-text factory. Its code suffix CEB628AB appears both in this
            // initializer and in the ExceptionDisplay attribute above.
            string msg = Globalization.UserExceptions.ApacheCassandra.ThisTypeOfAttributeComparisonIsNotCurrentlySupported;
            var exception = new ApacheCassandraUserException(msg)
            {
                ExceptionCode = "Plugins-ApacheCassandra-CEB628AB",
                ResourceKey = "ThisTypeOfAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "ApacheCassandra",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture())
            {
                // The same invariant-culture lookup as the other parameterless factories, so a
                // missing entry again yields null rather than an exception.
                exception.InvariantMessage = Globalization.UserExceptions.ApacheCassandra.ResourceManager.GetString("ThisTypeOfAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every named factory, this one ends with AddMetadata, so each exception reaches
            // the caller the same way.
            return exception.AddMetadata<ApacheCassandraUserException>();
        }
    }
}
