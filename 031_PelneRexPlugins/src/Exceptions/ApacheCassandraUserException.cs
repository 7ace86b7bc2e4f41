using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;

namespace PelneRex.Plugins.Exceptions
{
    #pragma warning disable 1591 // disable warnings for undocumented code in this file

    /// <summary>
    ///     <para>This is the exception for reporting problems for ApacheCassandra issues.  It is the fastest way to get a localized, user presentable and friendly error message.</para>
    /// </summary>
    public class ApacheCassandraUserException : UserException
    {
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public ApacheCassandraUserException()
        {
            // Every constructor stamps the same four values, so an exception built directly rather
            // than through a named factory always reports the generic code ending in 0000000 and
            // the DynamicMessage key. The message text itself is then whatever the caller passed,
            // not a resource lookup.
            this.ResourceFileName = "ApacheCassandra";
            // ResourceGroupName and ResourceFileName together identify the resource set that
            // ResourceKey is resolved against; all three must stay consistent with the names used
            // in the ExceptionDisplay attributes below, which repeat them as literal strings.
            this.ResourceGroupName = "Plugins";
            // DynamicMessage marks a free-text message. The named factories overwrite this key
            // with their own resource name in an object initializer, which runs after this
            // constructor body, so the factory value wins.
            this.ResourceKey = "DynamicMessage";
            // The code follows the pattern group, file name, then an eight-character suffix; the
            // factories below reuse exactly the same string in both their attribute and their
            // initializer. Changing one without the other would make the displayed code and the
            // thrown code disagree.
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public ApacheCassandraUserException(string message) : base(message)
        {
            // Same defaults as the parameterless constructor; the message passed to the base class
            // becomes the exception Message as given, with no formatting applied here.
            this.ResourceFileName = "ApacheCassandra";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // When a factory such as AttributeTypeDoesNotSupportGettingValues calls this
            // constructor, the message is already formatted in the current UI culture, and
            // InvariantMessage is filled separately only when that culture is not invariant. Under
            // the invariant culture InvariantMessage is left as the base class sets it.
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public ApacheCassandraUserException(string message, Exception inner) : base(message, inner)
        {   
            // The inner exception is handed to the base constructor, so the two-argument
            // WithMessage overloads keep the original failure as InnerException while still
            // carrying the generic code.
            this.ResourceFileName = "ApacheCassandra";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // The two-argument WithMessage has no ExceptionDisplay attribute, unlike the
            // one-argument form, so only the latter is listed by whatever reads those attributes;
            // both produce the same code.
            this.ExceptionCode = "Plugins-ApacheCassandra-0000000";
        }

        /// <summary>
        /// Build a user exception, allowing you to support a custom message.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-0000000", "0000000", "Plugins", "ApacheCassandra", "WithMessage", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException WithMessage(string message) { return new ApacheCassandraUserException(message).AddMetadata(); }
        /// <summary>
        /// Build a user exception, allowing you to support a custom message, with a reference to the outer exception.
        /// </summary>
        public static ApacheCassandraUserException WithMessage(string message, Exception exception) { return new ApacheCassandraUserException(message, exception).AddMetadata(); }
        /// <summary>
        /// The attribute {0} is an aggregate type, and doesn't support getting values.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-E06DDE16", "E06DDE16", "Plugins", "ApacheCassandra", "AttributeAggregateTypeDoesNotSupportGettingValues", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException AttributeAggregateTypeDoesNotSupportGettingValues(object arg0) { var result = new ApacheCassandraUserException(string.Format(UserExceptions.ApacheCassandra.AttributeAggregateTypeDoesNotSupportGettingValues, arg0)) { ExceptionCode = "Plugins-ApacheCassandra-E06DDE16", ResourceKey = "AttributeAggregateTypeDoesNotSupportGettingValues", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = string.Format(UserExceptions.ApacheCassandra.ResourceManager.GetString("AttributeAggregateTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0); }; return result.AddMetadata(); }

        /// <summary>
        /// An attribute which has been defined as being from a temporary table doesn't support getting values. We don't recommend using table-specific attributes with temporary tables, because various SQL operations can change the specific table (for example, a JOIN is actually combining data from two temporary tables, therefore the "owned table" becomes ambiguous). But if it is specified, then the but then the attribute is from a temporary table, {0}.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-1B0484AB", "1B0484AB", "Plugins", "ApacheCassandra", "AttributeBasedFromTemporaryTableDoesNotSupportGettingValues", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException AttributeBasedFromTemporaryTableDoesNotSupportGettingValues(object arg0) { var result = new ApacheCassandraUserException(string.Format(UserExceptions.ApacheCassandra.AttributeBasedFromTemporaryTableDoesNotSupportGettingValues, arg0)) { ExceptionCode = "Plugins-ApacheCassandra-1B0484AB", ResourceKey = "AttributeBasedFromTemporaryTableDoesNotSupportGettingValues", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = string.Format(UserExceptions.ApacheCassandra.ResourceManager.GetString("AttributeBasedFromTemporaryTableDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0); }; return result.AddMetadata(); }

        /// <summary>
        /// The attribute {0} has an attribute type which is not recognised, and therefore the attribute value cannot be retrieved.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-478E9261", "478E9261", "Plugins", "ApacheCassandra", "AttributeTypeDoesNotSupportGettingValues", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException AttributeTypeDoesNotSupportGettingValues(object arg0) { var result = new ApacheCassandraUserException(string.Format(UserExceptions.ApacheCassandra.AttributeTypeDoesNotSupportGettingValues, arg0)) { ExceptionCode = "Plugins-ApacheCassandra-478E9261", ResourceKey = "AttributeTypeDoesNotSupportGettingValues", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = string.Format(UserExceptions.ApacheCassandra.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0); }; return result.AddMetadata(); }

        /// <summary>
        /// The attribute {0} has multiple references to database tables, and the query engine does not know how to choose one.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-910D3B05", "910D3B05", "Plugins", "ApacheCassandra", "AttributeWithMultipleTableReferencesDoesNotSupportGettingValues", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException AttributeWithMultipleTableReferencesDoesNotSupportGettingValues(object arg0) { var result = new ApacheCassandraUserException(string.Format(UserExceptions.ApacheCassandra.AttributeWithMultipleTableReferencesDoesNotSupportGettingValues, arg0)) { ExceptionCode = "Plugins-ApacheCassandra-910D3B05", ResourceKey = "AttributeWithMultipleTableReferencesDoesNotSupportGettingValues", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = string.Format(UserExceptions.ApacheCassandra.ResourceManager.GetString("AttributeWithMultipleTableReferencesDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0); }; return result.AddMetadata(); }

        /// <summary>
        /// The CQL XML payload is not valid. Please refer to the CQL XML specification page for the accepted XML syntax.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-678419FA", "678419FA", "Plugins", "ApacheCassandra", "CQLXMLPayloadIsNotValid", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException CQLXMLPayloadIsNotValid() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.CQLXMLPayloadIsNotValid) { ExceptionCode = "Plugins-ApacheCassandra-678419FA", ResourceKey = "CQLXMLPayloadIsNotValid", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("CQLXMLPayloadIsNotValid", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// The Exclude operator cannot currently be used with the generated query from this operator type, as it's not supported yet in Apache Cassandra. NOT LIKE and NOT EQUAL are not currently implemented on ApacheCassandra.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-2277B2C4", "2277B2C4", "Plugins", "ApacheCassandra", "ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra) { ExceptionCode = "Plugins-ApacheCassandra-2277B2C4", ResourceKey = "ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("ExcludeCannotBeUsedAsTheCorrespondingGeneratedQueryIsNotSupportedYetInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// The query required fulltext search operations, which is not supported yet in Apache Cassandra.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-21F5EEB2", "21F5EEB2", "Plugins", "ApacheCassandra", "FullTextSearchIsNotSupportedYetInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException FullTextSearchIsNotSupportedYetInApacheCassandra() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.FullTextSearchIsNotSupportedYetInApacheCassandra) { ExceptionCode = "Plugins-ApacheCassandra-21F5EEB2", ResourceKey = "FullTextSearchIsNotSupportedYetInApacheCassandra", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("FullTextSearchIsNotSupportedYetInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// Neither date computation nor comparison are supported yet in Apache Cassandra.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-5051EB91", "5051EB91", "Plugins", "ApacheCassandra", "NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra) { ExceptionCode = "Plugins-ApacheCassandra-5051EB91", ResourceKey = "NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("NeitherDateComputationNorComparisonAreSupportedYetInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// The operator cannot be used as it is not currently supported in Apache Cassandra.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-AA386FE6", "AA386FE6", "Plugins", "ApacheCassandra", "OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra) { ExceptionCode = "Plugins-ApacheCassandra-AA386FE6", ResourceKey = "OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("OperatorCannotBeUsedAsItIsNotCurrentlySupportedInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// The OR operator cannot be used as this operator isn’t supported yet in Apache Cassandra.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-598C6BB5", "598C6BB5", "Plugins", "ApacheCassandra", "ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra) { ExceptionCode = "Plugins-ApacheCassandra-598C6BB5", ResourceKey = "ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("ORCannotBeUsedAsThisOperatorIsnTSupportedYetInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// Query Aggregation such Max or Min or Count or Sum or AVG are not currently supported by Apache Cassandra.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-61EDE1B7", "61EDE1B7", "Plugins", "ApacheCassandra", "QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra) { ExceptionCode = "Plugins-ApacheCassandra-61EDE1B7", ResourceKey = "QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("QueryAggregationSuchMaxOrMinOrCountOrSumOrAVGAreNotCurrentlySupportedByApacheCassandra", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// Sub queries and joins are not supported in ApacheCassandra. For such operations, consider using a database that supports joins.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-A7760BFE", "A7760BFE", "Plugins", "ApacheCassandra", "SubQueriesAndJoinsAreNotSupportedInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException SubQueriesAndJoinsAreNotSupportedInApacheCassandra() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.SubQueriesAndJoinsAreNotSupportedInApacheCassandra) { ExceptionCode = "Plugins-ApacheCassandra-A7760BFE", ResourceKey = "SubQueriesAndJoinsAreNotSupportedInApacheCassandra", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("SubQueriesAndJoinsAreNotSupportedInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// The query is not supported in Apache Cassandra.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-9376E5F5", "9376E5F5", "Plugins", "ApacheCassandra", "TheQueryIsNotSupportedInApacheCassandra", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException TheQueryIsNotSupportedInApacheCassandra() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.TheQueryIsNotSupportedInApacheCassandra) { ExceptionCode = "Plugins-ApacheCassandra-9376E5F5", ResourceKey = "TheQueryIsNotSupportedInApacheCassandra", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("TheQueryIsNotSupportedInApacheCassandra", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// This type of attribute comparison is not currently supported. If you see this error message, please don’t hesitate to contact us and/or kindly file a report via the PDF report in the user interface, which will help us prioritise specific limitations such as this. This limitation has been added, as it does not fit within the scope of our current work. In particular, to support this type of comparison, we would need to implement range comparisons, and this could be excessively complex for integration tests.
        /// </summary>
        [ExceptionDisplay("Plugins-ApacheCassandra-CEB628AB", "CEB628AB", "Plugins", "ApacheCassandra", "ThisTypeOfAttributeComparisonIsNotCurrentlySupported", "ApacheCassandraUserException")]
        public static ApacheCassandraUserException ThisTypeOfAttributeComparisonIsNotCurrentlySupported() { var result = new ApacheCassandraUserException(UserExceptions.ApacheCassandra.ThisTypeOfAttributeComparisonIsNotCurrentlySupported) { ExceptionCode = "Plugins-ApacheCassandra-CEB628AB", ResourceKey = "ThisTypeOfAttributeComparisonIsNotCurrentlySupported", ResourceFileName = "ApacheCassandra", ResourceGroupName = "Plugins" }; if (!UserExceptions.ApacheCassandra.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.ApacheCassandra.ResourceManager.GetString("ThisTypeOfAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }
    }
}
