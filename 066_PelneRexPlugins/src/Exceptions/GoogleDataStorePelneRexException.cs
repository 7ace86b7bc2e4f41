/*
 * Builds the exceptions raised for the Google data store plugin, each tagged with a resource file,
 * a resource group, a resource key and an exception code. Callers get instances from the static
 * factories, not the constructors. Each named factory works the same way: it reads localized text
 * from PelneRexExceptions.GoogleDataStore, sometimes formats one argument into it, and replaces
 * the code and key in an object initializer. It then adds an invariant-culture copy of the text
 * when the resource culture is not invariant, and returns the result of AddMetadata. The
 * constructors only supply the generic DynamicMessage key and the 0000000 code. For every named
 * factory, the ExceptionDisplay attribute repeats the code, group, file and key set in its body,
 * so the two have to be kept in step.
 */
using System;
using System.Text;
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException and assigns its ResourceFileName, ResourceGroupName,
    /// ResourceKey, ExceptionCode and InvariantMessage members. Only the static factories set a
    /// code other than 0000000.
    /// </summary>
    public class GoogleDataStorePelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors set the same four defaults: file GoogleDataStore, group Plugins,
        /// key DynamicMessage and code 0000000. A factory's object initializer runs after the
        /// constructor body, so the code and key it sets replace these defaults.
        /// </summary>
        public GoogleDataStorePelneRexException()
        {
            ResourceFileName = "GoogleDataStore";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }

        /// <summary>
        /// Passes message to the base constructor and then applies the same defaults as the
        /// parameterless form. Calling new directly with a message therefore yields the generic
        /// DynamicMessage key and the 0000000 code.
        /// </summary>
        public GoogleDataStorePelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "GoogleDataStore";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }

        /// <summary>
        /// Passes inner to the base constructor as the wrapped cause and applies the same defaults
        /// as the other constructors.
        /// </summary>
        public GoogleDataStorePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleDataStore";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }

        /// <summary>
        /// Factory for free text. It does no resource lookup and sets no InvariantMessage, so the
        /// constructor defaults stay in place. The new modifier hides the inherited WithMessage, so
        /// a call made through this class returns GoogleDataStorePelneRexException.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-0000000", "0000000", "Plugins", "GoogleDataStore", "WithMessage", "GoogleDataStorePelneRexException")]
        public static new GoogleDataStorePelneRexException WithMessage(string message)
        {
            return new GoogleDataStorePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, except that exception becomes the inner exception
        /// of the result.
        /// </summary>
        public static GoogleDataStorePelneRexException WithMessage(string message, Exception exception)
        {
            return new GoogleDataStorePelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Pattern shared by the argument-free factories below. The resource property supplies
        /// message, the initializer swaps in this entry's code and key, and InvariantMessage is
        /// filled only for a non-invariant resource culture.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-60186479", "60186479", "Plugins", "GoogleDataStore", "AtLeastOneGroupByAttributeIsRequired", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException AtLeastOneGroupByAttributeIsRequired()
        {
            // Read through the resource class property. InvariantMessage below reads the same
            // entry again through ResourceManager, this time with an explicit culture.
            String message = PelneRexExceptions.GoogleDataStore.AtLeastOneGroupByAttributeIsRequired;
            // Because this initializer runs after the constructor body, ExceptionCode and
            // ResourceKey replace 0000000 and DynamicMessage. ResourceFileName and
            // ResourceGroupName are assigned again with the values the constructor already set.
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-60186479",
                ResourceKey = "AtLeastOneGroupByAttributeIsRequired",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            // When IsInvariantUICulture reports true for the resource culture, the second lookup
            // is skipped and InvariantMessage is not assigned here.
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // GetString is given the invariant culture, so the current UI culture does not
                // change the text. Both reads use the same key, which must match ResourceKey.
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("AtLeastOneGroupByAttributeIsRequired", CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after code, key and InvariantMessage are all set. Its
            // return value is what the caller receives.
            return e.AddMetadata();
        }

        /// <summary>
        /// One-argument form: arg0 is formatted into both the localized text and the invariant
        /// text.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-5D1B3F14", "5D1B3F14", "Plugins", "GoogleDataStore", "CollectionName0DoesNotExistsWithFormat", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException CollectionName0DoesNotExistsWithFormat(object arg0)
        {
            // String.Format puts arg0 in place of {0} in the resource text. With arg0 = "orders",
            // that word appears where {0} stood; a null arg0 is formatted as an empty string.
            // Because the parameter is typed object, the ToString of whatever is passed decides
            // the text.
            String message = String.Format(PelneRexExceptions.GoogleDataStore.CollectionName0DoesNotExistsWithFormat, arg0);
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-5D1B3F14",
                ResourceKey = "CollectionName0DoesNotExistsWithFormat",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // GetString returns null when the invariant resources have no entry for this key,
                // and String.Format then throws ArgumentNullException inside the factory. Every
                // key used here therefore needs a neutral resource entry.
                e.InvariantMessage = String.Format(PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("CollectionName0DoesNotExistsWithFormat", CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Argument-free form whose text is used as is. DataStoreNamespaceWithNameDoesNotExists
        /// below is a separate entry that formats arg0 into its text.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-73181364", "73181364", "Plugins", "GoogleDataStore", "DataStoreNamespaceDoesNotExists", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException DataStoreNamespaceDoesNotExists()
        {
            String message = PelneRexExceptions.GoogleDataStore.DataStoreNamespaceDoesNotExists;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-73181364",
                ResourceKey = "DataStoreNamespaceDoesNotExists",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("DataStoreNamespaceDoesNotExists", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats arg0 into both messages, the same way as CollectionName0DoesNotExistsWithFormat,
        /// but with its own code and key.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-8E45FBD5", "8E45FBD5", "Plugins", "GoogleDataStore", "DataStoreNamespaceWithNameDoesNotExists", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException DataStoreNamespaceWithNameDoesNotExists(object arg0)
        {
            String message = String.Format(PelneRexExceptions.GoogleDataStore.DataStoreNamespaceWithNameDoesNotExists, arg0);
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-8E45FBD5",
                ResourceKey = "DataStoreNamespaceWithNameDoesNotExists",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // The format call takes no culture argument, so arg0 is rendered with the current
                // culture in both messages. Under de-DE, for example, a double 1234.5 shows as
                // 1234,5 even in InvariantMessage.
                e.InvariantMessage = String.Format(PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("DataStoreNamespaceWithNameDoesNotExists", CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// No argument and no inner exception; only its code, key and resource text set it apart
        /// from its neighbours.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-4038667B", "4038667B", "Plugins", "GoogleDataStore", "GoogleProjectIdIsMissing", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException GoogleProjectIdIsMissing()
        {
            String message = PelneRexExceptions.GoogleDataStore.GoogleProjectIdIsMissing;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-4038667B",
                ResourceKey = "GoogleProjectIdIsMissing",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("GoogleProjectIdIsMissing", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Separate entry from TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations
        /// further down. Each has its own code and key, so callers choose between them by which
        /// factory they call.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-48DCBCE", "48DCBCE", "Plugins", "GoogleDataStore", "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations()
        {
            String message = PelneRexExceptions.GoogleDataStore.MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-48DCBCE",
                ResourceKey = "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Argument-free factory following the same pattern as the others, with its own code and
        /// key.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-15A6A7D", "15A6A7D", "Plugins", "GoogleDataStore", "OnlyNumericTypeValuesAreAllowed", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException OnlyNumericTypeValuesAreAllowed()
        {
            String message = PelneRexExceptions.GoogleDataStore.OnlyNumericTypeValuesAreAllowed;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-15A6A7D",
                ResourceKey = "OnlyNumericTypeValuesAreAllowed",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("OnlyNumericTypeValuesAreAllowed", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// OnlyScalarTypeValuesAreAllowed and the OnlyScalarValuesAreAllowed factory below are
        /// distinct resource entries with distinct codes, built in the same way.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-38876204", "38876204", "Plugins", "GoogleDataStore", "OnlyScalarTypeValuesAreAllowed", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException OnlyScalarTypeValuesAreAllowed()
        {
            String message = PelneRexExceptions.GoogleDataStore.OnlyScalarTypeValuesAreAllowed;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-38876204",
                ResourceKey = "OnlyScalarTypeValuesAreAllowed",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("OnlyScalarTypeValuesAreAllowed", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Counterpart of OnlyScalarTypeValuesAreAllowed with a different key and code.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-506D329C", "506D329C", "Plugins", "GoogleDataStore", "OnlyScalarValuesAreAllowed", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException OnlyScalarValuesAreAllowed()
        {
            String message = PelneRexExceptions.GoogleDataStore.OnlyScalarValuesAreAllowed;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-506D329C",
                ResourceKey = "OnlyScalarValuesAreAllowed",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("OnlyScalarValuesAreAllowed", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Reports arg0 through {0} in both texts, unlike PropertyWithNamePropertyNameNotFound
        /// below, which uses its resource text without formatting.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-84EF555D", "84EF555D", "Plugins", "GoogleDataStore", "PropertyWithName0NotFound", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException PropertyWithName0NotFound(object arg0)
        {
            String message = String.Format(PelneRexExceptions.GoogleDataStore.PropertyWithName0NotFound, arg0);
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-84EF555D",
                ResourceKey = "PropertyWithName0NotFound",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = String.Format(PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("PropertyWithName0NotFound", CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// No String.Format call here, so any braces in the resource text reach the message
        /// unchanged.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-CE6E7329", "CE6E7329", "Plugins", "GoogleDataStore", "PropertyWithNamePropertyNameNotFound", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException PropertyWithNamePropertyNameNotFound()
        {
            String message = PelneRexExceptions.GoogleDataStore.PropertyWithNamePropertyNameNotFound;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-CE6E7329",
                ResourceKey = "PropertyWithNamePropertyNameNotFound",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("PropertyWithNamePropertyNameNotFound", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Same pattern and same culture guard; it differs from
        /// MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations only in key, code and
        /// text.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-E6109BFF", "E6109BFF", "Plugins", "GoogleDataStore", "TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations()
        {
            String message = PelneRexExceptions.GoogleDataStore.TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-E6109BFF",
                ResourceKey = "TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Like every factory in this class, it returns the exception instead of throwing it, so
        /// the caller has to throw the result.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-2AEA1B47", "2AEA1B47", "Plugins", "GoogleDataStore", "UnexpectedDecisionRuleType", "GoogleDataStorePelneRexException")]
        public static GoogleDataStorePelneRexException UnexpectedDecisionRuleType()
        {
            String message = PelneRexExceptions.GoogleDataStore.UnexpectedDecisionRuleType;
            var e = new GoogleDataStorePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-2AEA1B47",
                ResourceKey = "UnexpectedDecisionRuleType",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("UnexpectedDecisionRuleType", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

    }
}
