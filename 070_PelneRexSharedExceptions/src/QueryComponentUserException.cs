/*
 * Builds the QueryComponentUserException objects that query code raises. Each one carries message
 * text, a code of the form group-file-suffix, and the resource coordinates that locate its text.
 * The constructors give every instance the fallback key DynamicMessage and the code
 * Shared-QueryComponent-0000000, and the WithMessage overloads keep those values. Each named
 * factory instead reads its own entry from UserExceptions.QueryComponent, formats any arguments
 * into it, and overwrites the key and code in an object initializer. When the resource culture
 * fails the invariant check, the factory also reads the same entry under the invariant culture
 * into InvariantMessage. Every path ends in AddMetadata, whose result is returned for the caller
 * to throw.
 */
using PelneRex.Shared.Exceptions.Globalization;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Inherits ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and
    /// InvariantMessage from UserException. This class only assigns them, so anything that reads
    /// them does so outside this class.
    /// </summary>
    public class QueryComponentUserException : UserException
    {
        /// <summary>
        /// Passes nothing to the base, so Message is whatever UserException's parameterless
        /// constructor yields. The four assignments below then point the instance at the fallback
        /// key and code instead of at a specific entry.
        /// </summary>
        public QueryComponentUserException() : base()
        {
            // File name and group name together select the resource set. Shared plus
            // QueryComponent are also the first two parts of every code in this class.
            this.ResourceFileName = "QueryComponent";
            this.ResourceGroupName = "Shared";
            // DynamicMessage is the key kept by the WithMessage overloads, whose text comes from
            // the caller. The named factories replace it, because their initializers run after
            // this constructor body.
            this.ResourceKey = "DynamicMessage";
            // The code joins group, file and suffix with hyphens: Shared, QueryComponent and
            // 0000000 give Shared-QueryComponent-0000000, the same value the WithMessage attribute
            // lists.
            this.ExceptionCode = "Shared-QueryComponent-0000000";
        }

        /// <summary>
        /// Uses the same defaults as the parameterless form, but Message becomes the string as
        /// passed. The body repeats all four assignments because these constructors don't chain to
        /// one another with this(...).
        /// </summary>
        public QueryComponentUserException(string message) : base(message)
        {
            this.ResourceFileName = "QueryComponent";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-QueryComponent-0000000";
        }

        /// <summary>
        /// Hands inner to the base as InnerException, so the cause and its stack trace travel with
        /// this exception. The defaults are the same four values as in the other constructors.
        /// </summary>
        public QueryComponentUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "QueryComponent";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-QueryComponent-0000000";
        }

        /// <summary>
        /// The attribute arguments mirror the instance: full code, suffix, group, file, member name
        /// and class name. Changing ExceptionCode in the constructors without editing this
        /// attribute would leave the two disagreeing.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-0000000", "0000000", "Shared", "QueryComponent", "WithMessage", "QueryComponentUserException")]
        public static QueryComponentUserException WithMessage(string message)
        {
            // Caller text goes straight into Message, with no resource lookup and no
            // InvariantMessage. A German string passed here therefore stays German, and the
            // default DynamicMessage key and code remain in place.
            return new QueryComponentUserException(message).AddMetadata();
        }

        public static QueryComponentUserException WithMessage(string message, System.Exception exception)
        {
            // Same as the single-argument overload, plus exception as InnerException. Exception's
            // constructor accepts null for the inner argument, which just leaves InnerException
            // null.
            return new QueryComponentUserException(message, exception).AddMetadata();
        }
        
        /// <summary>
        /// Pattern used by every named factory below: read the localized text, build the instance,
        /// overwrite key and code in the initializer, add invariant text when needed, then call
        /// AddMetadata. The attribute's second argument, 3A483C7D, is exactly the suffix of the
        /// ExceptionCode set below.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-3A483C7D", "3A483C7D", "Shared", "QueryComponent", "AddingThisCriterionWillResultCircularReference", "QueryComponentUserException")]
        public static QueryComponentUserException AddingThisCriterionWillResultCircularReference()
        {
            var message = UserExceptions.QueryComponent.AddingThisCriterionWillResultCircularReference;
            // Initializer assignments run after the constructor body. ResourceKey and
            // ExceptionCode therefore replace DynamicMessage and the fallback code, while file and
            // group are set again to the values the constructor already gave.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-3A483C7D",
                ResourceKey = "AddingThisCriterionWillResultCircularReference",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            // Culture is read on every call. Changing UserExceptions.QueryComponent.Culture
            // between calls therefore changes whether the next instance gets an InvariantMessage.
            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // A lookup under InvariantCulture falls back to the neutral resources, so the text
                // doesn't depend on any selected language. The key literal must match the resource
                // name exactly; otherwise GetString returns null and InvariantMessage becomes
                // null.
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AddingThisCriterionWillResultCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs only after every property is assigned, so anything it reads sees
            // the final code and key. Its return value, not the local variable, is what the caller
            // receives.
            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-71111EE5", "71111EE5", "Shared", "QueryComponent", "AddingThisRuleWillCreateCircularReference", "QueryComponentUserException")]
        public static QueryComponentUserException AddingThisRuleWillCreateCircularReference()
        {
            // The typed property supplies the text for the resource class's current Culture
            // setting. There is no string.Format here, so any braces in the text come out
            // literally.
            var message = UserExceptions.QueryComponent.AddingThisRuleWillCreateCircularReference;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-71111EE5",
                ResourceKey = "AddingThisRuleWillCreateCircularReference",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            // When IsInvariantUICulture returns true, the second lookup is skipped and
            // InvariantMessage keeps whatever value UserException gives it.
            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AddingThisRuleWillCreateCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Code ECBC20F7 appears twice, in the attribute and in the initializer, and the key
        /// literal also appears twice. A factory copied from this one needs all four strings
        /// changed together.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-ECBC20F7", "ECBC20F7", "Shared", "QueryComponent", "AddingThisScorecardWillCreateCircularReference", "QueryComponentUserException")]
        public static QueryComponentUserException AddingThisScorecardWillCreateCircularReference()
        {
            var message = UserExceptions.QueryComponent.AddingThisScorecardWillCreateCircularReference;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-ECBC20F7",
                ResourceKey = "AddingThisScorecardWillCreateCircularReference",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AddingThisScorecardWillCreateCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Each call builds a new instance and nothing is cached. Two throws from this factory
        /// therefore never share one exception object or its stack trace.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-EAACA0D6", "EAACA0D6", "Shared", "QueryComponent", "AddingThisSelectionRuleWillResultCircularReference", "QueryComponentUserException")]
        public static QueryComponentUserException AddingThisSelectionRuleWillResultCircularReference()
        {
            var message = UserExceptions.QueryComponent.AddingThisSelectionRuleWillResultCircularReference;
            // ResourceKey repeats the property name read on the line above. This ties the instance
            // to the exact resource entry its Message came from.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-EAACA0D6",
                ResourceKey = "AddingThisSelectionRuleWillResultCircularReference",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AddingThisSelectionRuleWillResultCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// The factory returns the exception without throwing it. To raise it, a caller writes
        /// throw QueryComponentUserException.AggregateAttributesCannotBeUsedAsComparison().
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-19EFC63E", "19EFC63E", "Shared", "QueryComponent", "AggregateAttributesCannotBeUsedAsComparison", "QueryComponentUserException")]
        public static QueryComponentUserException AggregateAttributesCannotBeUsedAsComparison()
        {
            var message = UserExceptions.QueryComponent.AggregateAttributesCannotBeUsedAsComparison;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-19EFC63E",
                ResourceKey = "AggregateAttributesCannotBeUsedAsComparison",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // This line runs only for a non-invariant resource culture. With French selected,
                // for example, Message holds the French entry and InvariantMessage holds the
                // neutral entry for the same key.
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AggregateAttributesCannotBeUsedAsComparison", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-15AD30BB", "15AD30BB", "Shared", "QueryComponent", "AreNoCrossDatabaseJoinsToSupportUseOfAttribute", "QueryComponentUserException")]
        public static QueryComponentUserException AreNoCrossDatabaseJoinsToSupportUseOfAttribute(System.Object arg0)
        {
            // string.Format puts arg0 wherever the template has {0}, so arg0 = "Amount" turns {0}
            // into Amount. A null arg0 formats as empty text. A {1} in the template would throw
            // FormatException here, before any exception object exists.
            var message = string.Format(UserExceptions.QueryComponent.AreNoCrossDatabaseJoinsToSupportUseOfAttribute, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-15AD30BB",
                ResourceKey = "AreNoCrossDatabaseJoinsToSupportUseOfAttribute",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The neutral template is formatted with the same arg0, so both messages show the
                // same value. If this key were missing from the neutral resources, GetString would
                // return null and string.Format would throw ArgumentNullException.
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("AreNoCrossDatabaseJoinsToSupportUseOfAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-1D4ECB5F", "1D4ECB5F", "Shared", "QueryComponent", "ArgumentFoundIndex", "QueryComponentUserException")]
        public static QueryComponentUserException ArgumentFoundIndex(System.Object arg0)
        {
            // arg0 is typed object, so a number keeps its type until formatting. string.Format
            // then uses the current culture: arg0 = 1234.5 reads 1234,5 under a German culture.
            var message = string.Format(UserExceptions.QueryComponent.ArgumentFoundIndex, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-1D4ECB5F",
                ResourceKey = "ArgumentFoundIndex",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // This invariant text still formats arg0 with the current culture, not with
                // InvariantCulture. Under the German culture above, both Message and
                // InvariantMessage show 1234,5.
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("ArgumentFoundIndex", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Parameterless factory whose resource text is used as is. The attribute's fifth argument,
        /// AttributeAggregateJoinFound, matches both the method name and the ResourceKey below.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-CDA51415", "CDA51415", "Shared", "QueryComponent", "AttributeAggregateJoinFound", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeAggregateJoinFound()
        {
            var message = UserExceptions.QueryComponent.AttributeAggregateJoinFound;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-CDA51415",
                ResourceKey = "AttributeAggregateJoinFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AttributeAggregateJoinFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-9524B6D4", "9524B6D4", "Shared", "QueryComponent", "AttributeContainsCircularReferenceItself", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeContainsCircularReferenceItself(System.Object arg0)
        {
            // arg0 is rendered through IFormattable when it implements that interface, and through
            // ToString otherwise. An object whose ToString returns Price puts Price at {0}.
            var message = string.Format(UserExceptions.QueryComponent.AttributeContainsCircularReferenceItself, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-9524B6D4",
                ResourceKey = "AttributeContainsCircularReferenceItself",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Uses the same arg0 in the same placeholder position as Message. Only the
                // template differs, because it comes from the neutral resources.
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("AttributeContainsCircularReferenceItself", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-E24340DC", "E24340DC", "Shared", "QueryComponent", "AttributeDoesReturnValueAndCannotUsedWithThisCriterionAttributeInRange", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeDoesReturnValueAndCannotUsedWithThisCriterionAttributeInRange()
        {
            var message = UserExceptions.QueryComponent.AttributeDoesReturnValueAndCannotUsedWithThisCriterionAttributeInRange;
            // Long key names are stored verbatim. ResourceKey equals the literal passed to
            // GetString below; if the two ever differed, the invariant text would come from
            // another entry than the recorded key.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-E24340DC",
                ResourceKey = "AttributeDoesReturnValueAndCannotUsedWithThisCriterionAttributeInRange",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AttributeDoesReturnValueAndCannotUsedWithThisCriterionAttributeInRange", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Suffix 4435C8B6 is a fixed string written in two places. The code never derives it from
        /// the key at run time.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-4435C8B6", "4435C8B6", "Shared", "QueryComponent", "AttributeDoesReturnValueAndSoCannotUsedThisContext", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeDoesReturnValueAndSoCannotUsedThisContext()
        {
            var message = UserExceptions.QueryComponent.AttributeDoesReturnValueAndSoCannotUsedThisContext;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-4435C8B6",
                ResourceKey = "AttributeDoesReturnValueAndSoCannotUsedThisContext",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AttributeDoesReturnValueAndSoCannotUsedThisContext", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-1993CD27", "1993CD27", "Shared", "QueryComponent", "AttributeDoesReturnValueAndSoCannotUsedWithThisCriterionAttributeInList", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeDoesReturnValueAndSoCannotUsedWithThisCriterionAttributeInList()
        {
            var message = UserExceptions.QueryComponent.AttributeDoesReturnValueAndSoCannotUsedWithThisCriterionAttributeInList;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-1993CD27",
                ResourceKey = "AttributeDoesReturnValueAndSoCannotUsedWithThisCriterionAttributeInList",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            // The negated check means that, for a non-invariant culture, each call reads resources
            // twice: once through the typed property above and once through GetString below.
            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AttributeDoesReturnValueAndSoCannotUsedWithThisCriterionAttributeInList", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-3505B090", "3505B090", "Shared", "QueryComponent", "AttributeDoesReturnValueCannotUsedWithThisCriterionNullSelection", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeDoesReturnValueCannotUsedWithThisCriterionNullSelection()
        {
            var message = UserExceptions.QueryComponent.AttributeDoesReturnValueCannotUsedWithThisCriterionNullSelection;
            // Only message reaches the constructor, so InnerException stays null. The named
            // factories cannot attach a cause; the two-argument WithMessage can.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-3505B090",
                ResourceKey = "AttributeDoesReturnValueCannotUsedWithThisCriterionNullSelection",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AttributeDoesReturnValueCannotUsedWithThisCriterionNullSelection", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-1B1BAA77", "1B1BAA77", "Shared", "QueryComponent", "AttributeFolderBeenDeleted", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeFolderBeenDeleted()
        {
            var message = UserExceptions.QueryComponent.AttributeFolderBeenDeleted;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-1B1BAA77",
                ResourceKey = "AttributeFolderBeenDeleted",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AttributeFolderBeenDeleted", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The declared return type is QueryComponentUserException, so AddMetadata's result
            // must be of that type. Callers can catch it either as this class or as UserException.
            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-3C77AC05", "3C77AC05", "Shared", "QueryComponent", "AttributeHasNoLoadedValueList", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeHasNoLoadedValueList(System.Object arg0)
        {
            // With arg0 = 42 and one {0} in the template, the message carries 42. A template with
            // {0} twice repeats the value, and a template without {0} simply ignores arg0.
            var message = string.Format(UserExceptions.QueryComponent.AttributeHasNoLoadedValueList, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-3C77AC05",
                ResourceKey = "AttributeHasNoLoadedValueList",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Formatting follows the neutral lookup. A missing neutral entry therefore fails
                // here with ArgumentNullException, whereas a parameterless factory would leave
                // InvariantMessage null instead.
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("AttributeHasNoLoadedValueList", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-6ED22AA2", "6ED22AA2", "Shared", "QueryComponent", "AttributeIsNotValidTypeToAddToTemplate", "QueryComponentUserException")]
        public static QueryComponentUserException AttributeIsNotValidTypeToAddToTemplate()
        {
            var message = UserExceptions.QueryComponent.AttributeIsNotValidTypeToAddToTemplate;
            // ResourceFileName and ResourceGroupName repeat the constructor's values. The instance
            // stays in Shared/QueryComponent even if the constructor defaults are edited later.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-6ED22AA2",
                ResourceKey = "AttributeIsNotValidTypeToAddToTemplate",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AttributeIsNotValidTypeToAddToTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-DA2D033D", "DA2D033D", "Shared", "QueryComponent", "AttributesHaveDataTypeMismatch", "QueryComponentUserException")]
        public static QueryComponentUserException AttributesHaveDataTypeMismatch()
        {
            var message = UserExceptions.QueryComponent.AttributesHaveDataTypeMismatch;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-DA2D033D",
                ResourceKey = "AttributesHaveDataTypeMismatch",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture asks the ResourceManager for the neutral
                // entry, regardless of the thread's UI culture or the resource class's Culture.
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("AttributesHaveDataTypeMismatch", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-48709C4A", "48709C4A", "Shared", "QueryComponent", "AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd", "QueryComponentUserException")]
        public static QueryComponentUserException AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd(System.Object arg0, System.Object arg1)
        {
            // Two placeholders: arg0 fills {0} and arg1 fills {1}, so order matters. Called with
            // ("Sales", "Stock"), the text shows Sales at {0} and Stock at {1}; swapping the
            // arguments swaps the names.
            var message = string.Format(UserExceptions.QueryComponent.AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd, arg0, arg1);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-48709C4A",
                ResourceKey = "AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Both arguments are passed again in the same order. Message and InvariantMessage
                // therefore agree on which value went into which slot.
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-D1F602F2", "D1F602F2", "Shared", "QueryComponent", "AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween", "QueryComponentUserException")]
        public static QueryComponentUserException AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween(System.Object arg0, System.Object arg1)
        {
            // A {2} in the template would throw FormatException, since only two values are
            // supplied. A null for either argument becomes empty text.
            var message = string.Format(UserExceptions.QueryComponent.AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween, arg0, arg1);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-D1F602F2",
                ResourceKey = "AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-89B563A2", "89B563A2", "Shared", "QueryComponent", "CannotFindValueForAttribute", "QueryComponentUserException")]
        public static QueryComponentUserException CannotFindValueForAttribute(System.Object arg0, System.Object arg1)
        {
            // With arg0 = 7 and arg1 = "Region", {0} becomes 7 and {1} becomes Region. The 7 is
            // formatted by the current culture, which makes no visible difference for a small
            // integer.
            var message = string.Format(UserExceptions.QueryComponent.CannotFindValueForAttribute, arg0, arg1);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-89B563A2",
                ResourceKey = "CannotFindValueForAttribute",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("CannotFindValueForAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Message comes only from resources, so the same call yields different text under
        /// different cultures. The ExceptionCode C01A0FC6, however, is the same every time.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-C01A0FC6", "C01A0FC6", "Shared", "QueryComponent", "CannotOutputDataSampleSameTableResolutionTable", "QueryComponentUserException")]
        public static QueryComponentUserException CannotOutputDataSampleSameTableResolutionTable()
        {
            var message = UserExceptions.QueryComponent.CannotOutputDataSampleSameTableResolutionTable;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-C01A0FC6",
                ResourceKey = "CannotOutputDataSampleSameTableResolutionTable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("CannotOutputDataSampleSameTableResolutionTable", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-D8C1A83B", "D8C1A83B", "Shared", "QueryComponent", "ComparisonAttributeDoesHaveValidDataTypeToCompareTo", "QueryComponentUserException")]
        public static QueryComponentUserException ComparisonAttributeDoesHaveValidDataTypeToCompareTo()
        {
            var message = UserExceptions.QueryComponent.ComparisonAttributeDoesHaveValidDataTypeToCompareTo;
            // Only these four properties are set here. Anything else UserException carries keeps
            // its default until AddMetadata runs.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-D8C1A83B",
                ResourceKey = "ComparisonAttributeDoesHaveValidDataTypeToCompareTo",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ComparisonAttributeDoesHaveValidDataTypeToCompareTo", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// The six attribute arguments describe suffix 52A88C56. The last one, the class name, is a
        /// string literal and would not follow a rename of the class.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-52A88C56", "52A88C56", "Shared", "QueryComponent", "ComparisonAttributeMustHaveDateTimeOrDataType", "QueryComponentUserException")]
        public static QueryComponentUserException ComparisonAttributeMustHaveDateTimeOrDataType()
        {
            var message = UserExceptions.QueryComponent.ComparisonAttributeMustHaveDateTimeOrDataType;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-52A88C56",
                ResourceKey = "ComparisonAttributeMustHaveDateTimeOrDataType",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ComparisonAttributeMustHaveDateTimeOrDataType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-4C940FB1", "4C940FB1", "Shared", "QueryComponent", "ConfigurationSettingAIStudioAPIAddressHasNotBeenSet", "QueryComponentUserException")]
        public static QueryComponentUserException ConfigurationSettingAIStudioAPIAddressHasNotBeenSet()
        {
            // Message text is fetched on each call and never stored in a static field. Switching
            // the resource culture therefore affects the very next call.
            var message = UserExceptions.QueryComponent.ConfigurationSettingAIStudioAPIAddressHasNotBeenSet;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-4C940FB1",
                ResourceKey = "ConfigurationSettingAIStudioAPIAddressHasNotBeenSet",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ConfigurationSettingAIStudioAPIAddressHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Same shape as the factory above, with no arguments. Only the key literal and the suffix
        /// 87CAF833 tell the two results apart.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-87CAF833", "87CAF833", "Shared", "QueryComponent", "ConfigurationSettingAIStudioAPICredentialsHasNotBeenSet", "QueryComponentUserException")]
        public static QueryComponentUserException ConfigurationSettingAIStudioAPICredentialsHasNotBeenSet()
        {
            var message = UserExceptions.QueryComponent.ConfigurationSettingAIStudioAPICredentialsHasNotBeenSet;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-87CAF833",
                ResourceKey = "ConfigurationSettingAIStudioAPICredentialsHasNotBeenSet",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ConfigurationSettingAIStudioAPICredentialsHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-D8072FAB", "D8072FAB", "Shared", "QueryComponent", "CriterionWillOnlyWorkWithAttributesThatReturnString", "QueryComponentUserException")]
        public static QueryComponentUserException CriterionWillOnlyWorkWithAttributesThatReturnString()
        {
            var message = UserExceptions.QueryComponent.CriterionWillOnlyWorkWithAttributesThatReturnString;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-D8072FAB",
                ResourceKey = "CriterionWillOnlyWorkWithAttributesThatReturnString",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Without arguments, the neutral text is stored exactly as GetString returns it. A
                // missing neutral entry leaves InvariantMessage null rather than throwing.
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("CriterionWillOnlyWorkWithAttributesThatReturnString", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Takes no input. For a fixed culture, every call therefore produces the same message, key
        /// and code, apart from whatever AddMetadata adds.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-FB9E32C6", "FB9E32C6", "Shared", "QueryComponent", "DataSamplerNoSamplingDefinitionProvided", "QueryComponentUserException")]
        public static QueryComponentUserException DataSamplerNoSamplingDefinitionProvided()
        {
            var message = UserExceptions.QueryComponent.DataSamplerNoSamplingDefinitionProvided;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-FB9E32C6",
                ResourceKey = "DataSamplerNoSamplingDefinitionProvided",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("DataSamplerNoSamplingDefinitionProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-345E1F7B", "345E1F7B", "Shared", "QueryComponent", "ExportTemplateHasnoAttributesAssociatedWithIt", "QueryComponentUserException")]
        public static QueryComponentUserException ExportTemplateHasnoAttributesAssociatedWithIt()
        {
            // The key literal keeps the lowercase "no" of the property name. ResourceManager
            // matches names case-sensitively unless IgnoreCase is set, so the spelling must match
            // exactly.
            var message = UserExceptions.QueryComponent.ExportTemplateHasnoAttributesAssociatedWithIt;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-345E1F7B",
                ResourceKey = "ExportTemplateHasnoAttributesAssociatedWithIt",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ExportTemplateHasnoAttributesAssociatedWithIt", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Attribute and initializer both carry AAC710B5. The fifth attribute argument equals
        /// ResourceKey, so the attribute alone names both the code and the resource entry.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-AAC710B5", "AAC710B5", "Shared", "QueryComponent", "ForSQLServerMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "QueryComponentUserException")]
        public static QueryComponentUserException ForSQLServerMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            var message = UserExceptions.QueryComponent.ForSQLServerMapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-AAC710B5",
                ResourceKey = "ForSQLServerMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ForSQLServerMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-F354EE5E", "F354EE5E", "Shared", "QueryComponent", "ImportOfKeysFromAuxiliaryDatabaseTimedOut", "QueryComponentUserException")]
        public static QueryComponentUserException ImportOfKeysFromAuxiliaryDatabaseTimedOut()
        {
            // The message text depends on the Culture of UserExceptions.QueryComponent, which the
            // check below reads again. Both reads agree within one call unless another thread
            // changes that static setting in between.
            var message = UserExceptions.QueryComponent.ImportOfKeysFromAuxiliaryDatabaseTimedOut;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-F354EE5E",
                ResourceKey = "ImportOfKeysFromAuxiliaryDatabaseTimedOut",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Reads the same key through the ResourceManager of UserExceptions.QueryComponent,
                // with InvariantCulture in place of the configured culture.
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ImportOfKeysFromAuxiliaryDatabaseTimedOut", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-EA19AE1C", "EA19AE1C", "Shared", "QueryComponent", "InvalidNumberArgumentsFunction", "QueryComponentUserException")]
        public static QueryComponentUserException InvalidNumberArgumentsFunction(System.Object arg0)
        {
            // arg0 = 3 puts 3 at {0}. A string argument such as "3 of 2" is inserted verbatim,
            // because strings are not reformatted.
            var message = string.Format(UserExceptions.QueryComponent.InvalidNumberArgumentsFunction, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-EA19AE1C",
                ResourceKey = "InvalidNumberArgumentsFunction",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("InvalidNumberArgumentsFunction", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-58379834", "58379834", "Shared", "QueryComponent", "InvalidOverrideJoinCriterionMustJoinCriterionParent", "QueryComponentUserException")]
        public static QueryComponentUserException InvalidOverrideJoinCriterionMustJoinCriterionParent()
        {
            var message = UserExceptions.QueryComponent.InvalidOverrideJoinCriterionMustJoinCriterionParent;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-58379834",
                ResourceKey = "InvalidOverrideJoinCriterionMustJoinCriterionParent",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            // Under an invariant resource culture this branch is skipped. Code that reads
            // InvariantMessage must therefore allow for it being unset.
            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("InvalidOverrideJoinCriterionMustJoinCriterionParent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-C6EA5137", "C6EA5137", "Shared", "QueryComponent", "JoinNotFoundBetween", "QueryComponentUserException")]
        public static QueryComponentUserException JoinNotFoundBetween(System.Object arg0, System.Object arg1)
        {
            // With ("Orders", "Customers"), the two names land in {0} and {1}. Passing the same
            // object twice puts it in both slots.
            var message = string.Format(UserExceptions.QueryComponent.JoinNotFoundBetween, arg0, arg1);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-C6EA5137",
                ResourceKey = "JoinNotFoundBetween",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Built from the neutral template with identical arguments, so InvariantMessage
                // names the same two values as Message.
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("JoinNotFoundBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-B1C41879", "B1C41879", "Shared", "QueryComponent", "LookupKeyWasNotFoundInDefinition", "QueryComponentUserException")]
        public static QueryComponentUserException LookupKeyWasNotFoundInDefinition(System.Object arg0, System.Object arg1)
        {
            // The two object parameters accept anything, including boxed numbers. A DateTime
            // passed as arg1 is rendered with the current culture's general date pattern.
            var message = string.Format(UserExceptions.QueryComponent.LookupKeyWasNotFoundInDefinition, arg0, arg1);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-B1C41879",
                ResourceKey = "LookupKeyWasNotFoundInDefinition",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("LookupKeyWasNotFoundInDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-4995D06C", "4995D06C", "Shared", "QueryComponent", "LookupKeyWasNotFoundInDocumentDefinition", "QueryComponentUserException")]
        public static QueryComponentUserException LookupKeyWasNotFoundInDocumentDefinition(System.Object arg0)
        {
            var message = string.Format(UserExceptions.QueryComponent.LookupKeyWasNotFoundInDocumentDefinition, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-4995D06C",
                ResourceKey = "LookupKeyWasNotFoundInDocumentDefinition",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Formats the neutral template with one argument. If that template contains a {1},
                // FormatException is thrown here, even when the localized template used earlier
                // had only {0}.
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("LookupKeyWasNotFoundInDocumentDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Single-argument factory with suffix BDCCB88D. It differs from the parameterless
        /// factories only in the two string.Format calls wrapping the localized and neutral
        /// templates.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-BDCCB88D", "BDCCB88D", "Shared", "QueryComponent", "NoResolutionLevelBeenAssignedAttribute", "QueryComponentUserException")]
        public static QueryComponentUserException NoResolutionLevelBeenAssignedAttribute(System.Object arg0)
        {
            var message = string.Format(UserExceptions.QueryComponent.NoResolutionLevelBeenAssignedAttribute, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-BDCCB88D",
                ResourceKey = "NoResolutionLevelBeenAssignedAttribute",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("NoResolutionLevelBeenAssignedAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-1AFAA43E", "1AFAA43E", "Shared", "QueryComponent", "QueryContainsReservedString", "QueryComponentUserException")]
        public static QueryComponentUserException QueryContainsReservedString(System.Object arg0)
        {
            // A null arg0 still lets the message build, with empty text in its slot. An arg0 that
            // itself contains braces is inserted as is, since only the template is parsed for
            // placeholders.
            var message = string.Format(UserExceptions.QueryComponent.QueryContainsReservedString, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-1AFAA43E",
                ResourceKey = "QueryContainsReservedString",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("QueryContainsReservedString", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Has its own code, 61311C53, separate from the factory above, although both take one
        /// argument. The two key names differ by one letter, and each key literal must match its
        /// own resource.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-61311C53", "61311C53", "Shared", "QueryComponent", "QueryContainsReservedStrings", "QueryComponentUserException")]
        public static QueryComponentUserException QueryContainsReservedStrings(System.Object arg0)
        {
            var message = string.Format(UserExceptions.QueryComponent.QueryContainsReservedStrings, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-61311C53",
                ResourceKey = "QueryContainsReservedStrings",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("QueryContainsReservedStrings", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-D173D076", "D173D076", "Shared", "QueryComponent", "QueueReadingHasBeenCancelled", "QueryComponentUserException")]
        public static QueryComponentUserException QueueReadingHasBeenCancelled()
        {
            // Reads unformatted text. The method only builds an exception object; it cancels and
            // stops nothing itself.
            var message = UserExceptions.QueryComponent.QueueReadingHasBeenCancelled;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-D173D076",
                ResourceKey = "QueueReadingHasBeenCancelled",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("QueueReadingHasBeenCancelled", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-8F339540", "8F339540", "Shared", "QueryComponent", "RequestAlreadyBeenMadeRetrieveValuesThisAttribute", "QueryComponentUserException")]
        public static QueryComponentUserException RequestAlreadyBeenMadeRetrieveValuesThisAttribute()
        {
            var message = UserExceptions.QueryComponent.RequestAlreadyBeenMadeRetrieveValuesThisAttribute;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-8F339540",
                ResourceKey = "RequestAlreadyBeenMadeRetrieveValuesThisAttribute",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Reads the neutral text for key
                // RequestAlreadyBeenMadeRetrieveValuesThisAttribute. The same literal appears in
                // ResourceKey above, and both must change together if the resource is renamed.
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("RequestAlreadyBeenMadeRetrieveValuesThisAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-2ACB3AEB", "2ACB3AEB", "Shared", "QueryComponent", "RuleCannotBeAddedAsWillCauseCircularReference", "QueryComponentUserException")]
        public static QueryComponentUserException RuleCannotBeAddedAsWillCauseCircularReference()
        {
            var message = UserExceptions.QueryComponent.RuleCannotBeAddedAsWillCauseCircularReference;
            // The four initializer assignments are independent of one another, so their order has
            // no effect. All of them finish before the culture check runs.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-2ACB3AEB",
                ResourceKey = "RuleCannotBeAddedAsWillCauseCircularReference",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("RuleCannotBeAddedAsWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Suffix 2AC7980E and key ScheduleNoLongerBelongsThisService are the only values here that
        /// differ from the template every parameterless factory follows.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-2AC7980E", "2AC7980E", "Shared", "QueryComponent", "ScheduleNoLongerBelongsThisService", "QueryComponentUserException")]
        public static QueryComponentUserException ScheduleNoLongerBelongsThisService()
        {
            var message = UserExceptions.QueryComponent.ScheduleNoLongerBelongsThisService;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-2AC7980E",
                ResourceKey = "ScheduleNoLongerBelongsThisService",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ScheduleNoLongerBelongsThisService", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-356C66BA", "356C66BA", "Shared", "QueryComponent", "SelectedCriterionIsNotCriteriaList", "QueryComponentUserException")]
        public static QueryComponentUserException SelectedCriterionIsNotCriteriaList()
        {
            var message = UserExceptions.QueryComponent.SelectedCriterionIsNotCriteriaList;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-356C66BA",
                ResourceKey = "SelectedCriterionIsNotCriteriaList",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            // Makes the same culture test as every factory, costing one property read and one
            // check for each exception built.
            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("SelectedCriterionIsNotCriteriaList", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-5FE7CF1D", "5FE7CF1D", "Shared", "QueryComponent", "SelectionRuleCannotAddedToItself", "QueryComponentUserException")]
        public static QueryComponentUserException SelectionRuleCannotAddedToItself()
        {
            var message = UserExceptions.QueryComponent.SelectionRuleCannotAddedToItself;
            // Message is passed to the constructor rather than set afterwards, because
            // System.Exception exposes Message only as a read-only property.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-5FE7CF1D",
                ResourceKey = "SelectionRuleCannotAddedToItself",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("SelectionRuleCannotAddedToItself", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// The attribute's suffix and the ExceptionCode both read 791AC72 and have to be edited
        /// together.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-791AC72", "791AC72", "Shared", "QueryComponent", "StringSearchesAggregationAttributesCurrentlySupported", "QueryComponentUserException")]
        public static QueryComponentUserException StringSearchesAggregationAttributesCurrentlySupported()
        {
            var message = UserExceptions.QueryComponent.StringSearchesAggregationAttributesCurrentlySupported;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-791AC72",
                ResourceKey = "StringSearchesAggregationAttributesCurrentlySupported",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("StringSearchesAggregationAttributesCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-458D49B3", "458D49B3", "Shared", "QueryComponent", "Table0RequiresPrimaryKeyToBeConfigured", "QueryComponentUserException")]
        public static QueryComponentUserException Table0RequiresPrimaryKeyToBeConfigured(System.Object arg0)
        {
            // arg0 lands wherever the template has {0}. For example, arg0 = "Orders" fills that
            // slot with Orders, and an empty string leaves the slot empty.
            var message = string.Format(UserExceptions.QueryComponent.Table0RequiresPrimaryKeyToBeConfigured, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-458D49B3",
                ResourceKey = "Table0RequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("Table0RequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Parameterless, so the resource text is used unchanged. TaskHasTimedOut below, by
        /// contrast, formats two values into its template.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-13F3A858", "13F3A858", "Shared", "QueryComponent", "TaskHasBeenSuspended", "QueryComponentUserException")]
        public static QueryComponentUserException TaskHasBeenSuspended()
        {
            var message = UserExceptions.QueryComponent.TaskHasBeenSuspended;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-13F3A858",
                ResourceKey = "TaskHasBeenSuspended",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("TaskHasBeenSuspended", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-428D068C", "428D068C", "Shared", "QueryComponent", "TaskHasTimedOut", "QueryComponentUserException")]
        public static QueryComponentUserException TaskHasTimedOut(System.Object arg0, System.Object arg1)
        {
            // Two values fill {0} and {1}. A TimeSpan of five minutes passed as either one renders
            // through its own default format as 00:05:00.
            var message = string.Format(UserExceptions.QueryComponent.TaskHasTimedOut, arg0, arg1);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-428D068C",
                ResourceKey = "TaskHasTimedOut",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("TaskHasTimedOut", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-34582719", "34582719", "Shared", "QueryComponent", "ThisAttributeComparisonCurrentlySupported", "QueryComponentUserException")]
        public static QueryComponentUserException ThisAttributeComparisonCurrentlySupported()
        {
            // Whatever the text, the code stays 34582719 in every culture. Comparing ExceptionCode
            // rather than Message is the stable way to recognize this case.
            var message = UserExceptions.QueryComponent.ThisAttributeComparisonCurrentlySupported;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-34582719",
                ResourceKey = "ThisAttributeComparisonCurrentlySupported",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ThisAttributeComparisonCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// One of three factories whose names end in BelongsDifferentSourceDatabase, here with
        /// suffix 387E255A. They share the same template, so a change to the pattern has to be
        /// repeated in each.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-387E255A", "387E255A", "Shared", "QueryComponent", "ThisCriteriaListBelongsDifferentSourceDatabase", "QueryComponentUserException")]
        public static QueryComponentUserException ThisCriteriaListBelongsDifferentSourceDatabase()
        {
            var message = UserExceptions.QueryComponent.ThisCriteriaListBelongsDifferentSourceDatabase;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-387E255A",
                ResourceKey = "ThisCriteriaListBelongsDifferentSourceDatabase",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ThisCriteriaListBelongsDifferentSourceDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-FECFD0BC", "FECFD0BC", "Shared", "QueryComponent", "ThisCriterionBelongsDifferentSourceDatabase", "QueryComponentUserException")]
        public static QueryComponentUserException ThisCriterionBelongsDifferentSourceDatabase()
        {
            var message = UserExceptions.QueryComponent.ThisCriterionBelongsDifferentSourceDatabase;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-FECFD0BC",
                ResourceKey = "ThisCriterionBelongsDifferentSourceDatabase",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            // Under a non-invariant culture, the neutral text for
            // ThisCriterionBelongsDifferentSourceDatabase is stored beside the localized Message.
            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ThisCriterionBelongsDifferentSourceDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-3FEEF1B8", "3FEEF1B8", "Shared", "QueryComponent", "ThisDatabaseDoesCurrentlySupportWordCountAnalysis", "QueryComponentUserException")]
        public static QueryComponentUserException ThisDatabaseDoesCurrentlySupportWordCountAnalysis()
        {
            // Reads the text straight from the typed property. Any braces in it stay literal,
            // since nothing is formatted.
            var message = UserExceptions.QueryComponent.ThisDatabaseDoesCurrentlySupportWordCountAnalysis;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-3FEEF1B8",
                ResourceKey = "ThisDatabaseDoesCurrentlySupportWordCountAnalysis",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ThisDatabaseDoesCurrentlySupportWordCountAnalysis", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-71FB70EF", "71FB70EF", "Shared", "QueryComponent", "ThisSelectionRuleBelongsDifferentSourceDatabase", "QueryComponentUserException")]
        public static QueryComponentUserException ThisSelectionRuleBelongsDifferentSourceDatabase()
        {
            var message = UserExceptions.QueryComponent.ThisSelectionRuleBelongsDifferentSourceDatabase;
            // The third of those three factories, with suffix 71FB70EF. Apart from that suffix and
            // the key, its initializer matches the two above.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-71FB70EF",
                ResourceKey = "ThisSelectionRuleBelongsDifferentSourceDatabase",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ThisSelectionRuleBelongsDifferentSourceDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        /// <summary>
        /// First of three parameterless factories with parallel keys. None of them takes an
        /// argument, so nothing supplied by the caller reaches the message.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-5108A01D", "5108A01D", "Shared", "QueryComponent", "UnableConvertConstantDateTime", "QueryComponentUserException")]
        public static QueryComponentUserException UnableConvertConstantDateTime()
        {
            var message = UserExceptions.QueryComponent.UnableConvertConstantDateTime;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-5108A01D",
                ResourceKey = "UnableConvertConstantDateTime",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("UnableConvertConstantDateTime", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-6BA1319E", "6BA1319E", "Shared", "QueryComponent", "UnableConvertConstantInteger", "QueryComponentUserException")]
        public static QueryComponentUserException UnableConvertConstantInteger()
        {
            // Reads unformatted text for key UnableConvertConstantInteger. It has its own code,
            // 6BA1319E, distinct from the DateTime and Number factories around it.
            var message = UserExceptions.QueryComponent.UnableConvertConstantInteger;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-6BA1319E",
                ResourceKey = "UnableConvertConstantInteger",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("UnableConvertConstantInteger", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-F8BD12BB", "F8BD12BB", "Shared", "QueryComponent", "UnableConvertConstantNumber", "QueryComponentUserException")]
        public static QueryComponentUserException UnableConvertConstantNumber()
        {
            // Last of the three parallel factories, with suffix F8BD12BB. Only the key and the
            // code differ from its two neighbours.
            var message = UserExceptions.QueryComponent.UnableConvertConstantNumber;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-F8BD12BB",
                ResourceKey = "UnableConvertConstantNumber",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("UnableConvertConstantNumber", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-32F4DDE2", "32F4DDE2", "Shared", "QueryComponent", "UnableObtainLockRefreshColumnAnotherUserHaveRequestedRefreshSameTime", "QueryComponentUserException")]
        public static QueryComponentUserException UnableObtainLockRefreshColumnAnotherUserHaveRequestedRefreshSameTime()
        {
            var message = UserExceptions.QueryComponent.UnableObtainLockRefreshColumnAnotherUserHaveRequestedRefreshSameTime;
            // Builds the object only. Nothing in this method acquires, waits on or releases any
            // lock.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-32F4DDE2",
                ResourceKey = "UnableObtainLockRefreshColumnAnotherUserHaveRequestedRefreshSameTime",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("UnableObtainLockRefreshColumnAnotherUserHaveRequestedRefreshSameTime", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-7BBD4B31", "7BBD4B31", "Shared", "QueryComponent", "UnableParseJSONPleaseCheckSyntax", "QueryComponentUserException")]
        public static QueryComponentUserException UnableParseJSONPleaseCheckSyntax()
        {
            var message = UserExceptions.QueryComponent.UnableParseJSONPleaseCheckSyntax;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-7BBD4B31",
                ResourceKey = "UnableParseJSONPleaseCheckSyntax",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Reads the neutral text for key UnableParseJSONPleaseCheckSyntax. If that entry
                // is absent, InvariantMessage is null and no exception is thrown, because no
                // formatting follows.
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("UnableParseJSONPleaseCheckSyntax", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-3B2A1DDF", "3B2A1DDF", "Shared", "QueryComponent", "UnableToFinAJoinFromTableToSupportCrossDatabaseJoinsForUseOfAttribute", "QueryComponentUserException")]
        public static QueryComponentUserException UnableToFinAJoinFromTableToSupportCrossDatabaseJoinsForUseOfAttribute(System.Object arg0, System.Object arg1)
        {
            // The key literal keeps the spelling UnableToFinAJoin, the same as the property name,
            // so the typed read and the string-based read find the same entry. arg0 fills {0} and
            // arg1 fills {1}.
            var message = string.Format(UserExceptions.QueryComponent.UnableToFinAJoinFromTableToSupportCrossDatabaseJoinsForUseOfAttribute, arg0, arg1);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-3B2A1DDF",
                ResourceKey = "UnableToFinAJoinFromTableToSupportCrossDatabaseJoinsForUseOfAttribute",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Formats the neutral template with arg0 and arg1 in that order. A null template
                // from GetString would raise ArgumentNullException here.
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("UnableToFinAJoinFromTableToSupportCrossDatabaseJoinsForUseOfAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-59C887F7", "59C887F7", "Shared", "QueryComponent", "UnableToFindJoinFromTableToSupportCrossDatabaseJoinToAttribute", "QueryComponentUserException")]
        public static QueryComponentUserException UnableToFindJoinFromTableToSupportCrossDatabaseJoinToAttribute(System.Object arg0, System.Object arg1)
        {
            // With ("Invoices", "Total"), Invoices goes to {0} and Total to {1}. The template
            // decides where each one appears in the sentence.
            var message = string.Format(UserExceptions.QueryComponent.UnableToFindJoinFromTableToSupportCrossDatabaseJoinToAttribute, arg0, arg1);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-59C887F7",
                ResourceKey = "UnableToFindJoinFromTableToSupportCrossDatabaseJoinToAttribute",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("UnableToFindJoinFromTableToSupportCrossDatabaseJoinToAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-86DA0161", "86DA0161", "Shared", "QueryComponent", "UnableToFindJoinOnEitherDocumentLookupKeyOrAudienceResolutionKey", "QueryComponentUserException")]
        public static QueryComponentUserException UnableToFindJoinOnEitherDocumentLookupKeyOrAudienceResolutionKey()
        {
            // Parameterless, with suffix 86DA0161. Its key is close to the next factory's but not
            // equal, and each factory reads only its own.
            var message = UserExceptions.QueryComponent.UnableToFindJoinOnEitherDocumentLookupKeyOrAudienceResolutionKey;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-86DA0161",
                ResourceKey = "UnableToFindJoinOnEitherDocumentLookupKeyOrAudienceResolutionKey",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("UnableToFindJoinOnEitherDocumentLookupKeyOrAudienceResolutionKey", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-2BA8BFE7", "2BA8BFE7", "Shared", "QueryComponent", "UnableToFindJoinOnEitherDocumentLookupKeyOrResolutionKeyForDefinition", "QueryComponentUserException")]
        public static QueryComponentUserException UnableToFindJoinOnEitherDocumentLookupKeyOrResolutionKeyForDefinition(System.Object arg0)
        {
            // One argument fills {0}, so arg0 = "Campaign" puts Campaign in that slot. This
            // factory has its own suffix, 2BA8BFE7, separate from the parameterless factory above.
            var message = string.Format(UserExceptions.QueryComponent.UnableToFindJoinOnEitherDocumentLookupKeyOrResolutionKeyForDefinition, arg0);
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-2BA8BFE7",
                ResourceKey = "UnableToFindJoinOnEitherDocumentLookupKeyOrResolutionKeyForDefinition",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(UserExceptions.QueryComponent.ResourceManager.GetString("UnableToFindJoinOnEitherDocumentLookupKeyOrResolutionKeyForDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-E240CD8E", "E240CD8E", "Shared", "QueryComponent", "ValueListsOnlyUsedWithStringDataType", "QueryComponentUserException")]
        public static QueryComponentUserException ValueListsOnlyUsedWithStringDataType()
        {
            // Reads unformatted text for key ValueListsOnlyUsedWithStringDataType. The object is
            // then built with code E240CD8E.
            var message = UserExceptions.QueryComponent.ValueListsOnlyUsedWithStringDataType;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-E240CD8E",
                ResourceKey = "ValueListsOnlyUsedWithStringDataType",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("ValueListsOnlyUsedWithStringDataType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-237EA432", "237EA432", "Shared", "QueryComponent", "VennAnalysisPanelOnlyCurrentlySupportsSets", "QueryComponentUserException")]
        public static QueryComponentUserException VennAnalysisPanelOnlyCurrentlySupportsSets()
        {
            var message = UserExceptions.QueryComponent.VennAnalysisPanelOnlyCurrentlySupportsSets;
            // Follows the same steps as the others: text, then an initializer with key and code
            // 237EA432, then an optional invariant text, then AddMetadata.
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-237EA432",
                ResourceKey = "VennAnalysisPanelOnlyCurrentlySupportsSets",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("VennAnalysisPanelOnlyCurrentlySupportsSets", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
        
        [ExceptionDisplay("Shared-QueryComponent-46A061BB", "46A061BB", "Shared", "QueryComponent", "YouCannotCompareAttributeToItself", "QueryComponentUserException")]
        public static QueryComponentUserException YouCannotCompareAttributeToItself()
        {
            var message = UserExceptions.QueryComponent.YouCannotCompareAttributeToItself;
            var exception = new QueryComponentUserException(message)
            {
                ExceptionCode = "Shared-QueryComponent-46A061BB",
                ResourceKey = "YouCannotCompareAttributeToItself",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared",
            };

            if (!UserExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Reads the neutral text for the last key in this class,
                // YouCannotCompareAttributeToItself, only when the culture check above is false.
                exception.InvariantMessage = UserExceptions.QueryComponent.ResourceManager.GetString("YouCannotCompareAttributeToItself", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }
    }
}
