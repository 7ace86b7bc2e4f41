using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// CouchbasePelneRexException class, derived from PelneRexException
    /// </summary>
    public class CouchbasePelneRexException : PelneRexException
    {
        /// <summary>
        ///     Default constructor with 0 parameters
        /// </summary>
        public CouchbasePelneRexException() : base()
        {
            // Generic defaults; the object initializers in the factories below replace them.
            ResourceFileName = "Couchbase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Couchbase-0000000";
        }

        /// <summary>
        ///     Default constructor with message as a parameter
        /// </summary>
        /// <param name="message"></param>
        public CouchbasePelneRexException(string message) : base(message)
        {
            // Caller-supplied text, so the generic code and DynamicMessage key mark it as having
            // no resource entry.
            ResourceFileName = "Couchbase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Couchbase-0000000";
        }

        /// <summary>
        ///     Default constructor with message and inner exception as parameters
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public CouchbasePelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Same generic values, with the cause kept as InnerException.
            ResourceFileName = "Couchbase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Couchbase-0000000";
        }

        #region Methods

        /// <summary>
        /// WithMessage - default static method WithMessage
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-0000000", "0000000", "Plugins", "Couchbase", "WithMessage", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException WithMessage(string message)
        {
            // Only this overload is registered for the 0000000 code through its attribute.
            return new CouchbasePelneRexException(message)
                        .AddMetadata();
        }

        /// <summary>
        /// WithMessage - default static method WithMessage
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static CouchbasePelneRexException WithMessage(string message, Exception exception)
        {
            // Keeps the caller's exception as the cause.
            return new CouchbasePelneRexException(message, exception)
                        .AddMetadata();
        }

        /// <summary>
        ///     This method will be called BuildJSONDocumentDefinitionMethod
        ///     Message = Failed to build the JSON Document definition for type {0}. {1}
        ///     Message Id = B37C4D03
        /// </summary>
        /// <param name="arg0">Name of type or message parameter</param>
        /// <param name="arg1">Message parameter</param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-B37C4D03", "B37C4D03", "Plugins", "Couchbase", "BuildJSONDocumentDefinitionMethod", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException BuildJSONDocumentDefinitionMethod(object arg0, object arg1)
        {
            // Arguments fill {0} and {1} in the localized template; a translation missing a
            // placeholder, or one with an extra index, makes string.Format throw FormatException
            // before any exception object exists.
            string localMessage = string.Format(PelneRexExceptions.Couchbase.BuildJSONDocumentDefinitionMethod, arg0, arg1);
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-B37C4D03",
                ResourceKey   = "BuildJSONDocumentDefinitionMethod",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            // The invariant branch formats the same arguments into the untranslated template, so
            // both messages show the same values.
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // The untranslated template must hold the same placeholder indices as the
                // localized one, or only this branch will throw.
                newException.InvariantMessage = string.Format(PelneRexExceptions.Couchbase.ResourceManager.GetString("BuildJSONDocumentDefinitionMethod", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called CouchbaseErrorOpeningBucketEnsure
        ///     Message = Error opening Bucket '{0}': ensure that you are connected to a server, you have selected either a memcached or couchbase bucket, and have opened it prior to executing queries.
        ///     Message Id = 77CB9A93
        /// </summary>
        /// <param name="arg0">Name of type or message parameter</param>
        /// <param name="exception">Source exception information</param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-77CB9A93", "77CB9A93", "Plugins", "Couchbase", "CouchbaseErrorOpeningBucketEnsure", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException CouchbaseErrorOpeningBucketEnsure(Exception exception, object arg0)
        {
            // Exception comes first in this signature, unlike the argument-only factories; arg0
            // fills the bucket name in the message.
            string localMessage = string.Format(PelneRexExceptions.Couchbase.CouchbaseErrorOpeningBucketEnsure, arg0);
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage, exception)
            {
                ExceptionCode = "Plugins-Couchbase-77CB9A93",
                ResourceKey   = "CouchbaseErrorOpeningBucketEnsure",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            // Only a non-invariant UI culture gets the untranslated copy.
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Formats arg0 again with the untranslated template so both messages carry the
                // bucket name.
                newException.InvariantMessage = string.Format(PelneRexExceptions.Couchbase.ResourceManager.GetString("CouchbaseErrorOpeningBucketEnsure", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called CouchbaseGetValuesOnKey
        ///     Message = Unexpected error getting values on key '{0}'
        ///     Message Id = CEC7319B
        /// </summary>
        /// <param name="arg0">Name of type or message parameter</param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-CEC7319B", "CEC7319B", "Plugins", "Couchbase", "CouchbaseGetValuesOnKey", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException CouchbaseGetValuesOnKey(object arg0)
        {
            // arg0 is the key inserted into the message; a null argument formats as empty text.
            string localMessage = string.Format(PelneRexExceptions.Couchbase.CouchbaseGetValuesOnKey, arg0);
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-CEC7319B",
                ResourceKey   = "CouchbaseGetValuesOnKey",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the untranslated template.
                newException.InvariantMessage = string.Format(PelneRexExceptions.Couchbase.ResourceManager.GetString("CouchbaseGetValuesOnKey", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called CouchbaseInsertErrorStatus
        ///     Message = Couchbase insert error status '{0}' while saving item {1}
        ///     Message Id = 54F6EF38
        /// </summary>
        /// <param name="arg0">Name of type or message parameter</param>
        /// <param name="arg1">Name of item or message parameter</param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-54F6EF38", "54F6EF38", "Plugins", "Couchbase", "CouchbaseInsertErrorStatus", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException CouchbaseInsertErrorStatus(object arg0, object arg1)
        {
            // arg0 is the status and arg1 the item, in that order, matching {0} and {1}.
            string localMessage = string.Format(PelneRexExceptions.Couchbase.CouchbaseInsertErrorStatus, arg0, arg1);
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-54F6EF38",
                ResourceKey   = "CouchbaseInsertErrorStatus",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Argument order must match the localized call so both texts agree.
                newException.InvariantMessage = string.Format(PelneRexExceptions.Couchbase.ResourceManager.GetString("CouchbaseInsertErrorStatus", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called DecisionAttribute0IsNotSupported
        ///     Message = Decision attribute '{0}' is not supported here.
        ///     Message Id = 74B67EB9
        /// </summary>
        /// <param name="arg0">Name of type or message parameter</param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-74B67EB9", "74B67EB9", "Plugins", "Couchbase", "DecisionAttribute0IsNotSupported", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException DecisionAttribute0IsNotSupported(object arg0)
        {
            // arg0 fills the attribute name in the template.
            string localMessage = string.Format(PelneRexExceptions.Couchbase.DecisionAttribute0IsNotSupported, arg0);
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-74B67EB9",
                ResourceKey   = "DecisionAttribute0IsNotSupported",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Untranslated copy built with the same argument.
                newException.InvariantMessage = string.Format(PelneRexExceptions.Couchbase.ResourceManager.GetString("DecisionAttribute0IsNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called DefinitionObjectIsNotSet
        ///     Message = Definition object is not set, call OnDefineJSONDocumentUsingSubclassContext(); prior to calling this method with a Subclass...
        ///     Message Id = 3E00E76D
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-3E00E76D", "3E00E76D", "Plugins", "Couchbase", "DefinitionObjectIsNotSet", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException DefinitionObjectIsNotSet()
        {
            // Fixed text with no placeholders, so it is not passed through string.Format.
            string localMessage = PelneRexExceptions.Couchbase.DefinitionObjectIsNotSet;
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-3E00E76D",
                ResourceKey   = "DefinitionObjectIsNotSet",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // The raw resource string is used as-is, matching the unformatted localized path.
                newException.InvariantMessage = PelneRexExceptions.Couchbase.ResourceManager.GetString("DefinitionObjectIsNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called ErrorRunningCouchbaseQuery
        ///     Message = Error running Couchbase query '{0}'
        ///     Message Id = 9A97322A
        /// </summary>
        /// <param name="arg0">Name of type or message parameter</param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-9A97322A", "9A97322A", "Plugins", "Couchbase", "ErrorRunningCouchbaseQuery", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException ErrorRunningCouchbaseQuery(object arg0)
        {
            // arg0 is the query text placed into the message.
            string localMessage = string.Format(PelneRexExceptions.Couchbase.ErrorRunningCouchbaseQuery, arg0);
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-9A97322A",
                ResourceKey   = "ErrorRunningCouchbaseQuery",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // The untranslated copy receives the same query argument.
                newException.InvariantMessage = string.Format(PelneRexExceptions.Couchbase.ResourceManager.GetString("ErrorRunningCouchbaseQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called InsertErrorUnexpectedErrorStatus
        ///     Message = Insert error unexpected error status '{0}'
        ///     Message Id = A470DC84
        /// </summary>
        /// <param name="arg0">Name of type or message parameter</param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-A470DC84", "A470DC84", "Plugins", "Couchbase", "InsertErrorUnexpectedErrorStatus", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException InsertErrorUnexpectedErrorStatus(object arg0)
        {
            // arg0 is the status value shown in the message.
            string localMessage = string.Format(PelneRexExceptions.Couchbase.InsertErrorUnexpectedErrorStatus, arg0);
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-A470DC84",
                ResourceKey   = "InsertErrorUnexpectedErrorStatus",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Formatted with the same status so both texts agree.
                newException.InvariantMessage = string.Format(PelneRexExceptions.Couchbase.ResourceManager.GetString("InsertErrorUnexpectedErrorStatus", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called InvalidContextType
        ///     Message = Invalid context type
        ///     Message Id = 58C5B164
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-58C5B164", "58C5B164", "Plugins", "Couchbase", "InvalidContextType", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException InvalidContextType()
        {
            // Fixed text with no placeholders.
            string localMessage = PelneRexExceptions.Couchbase.InvalidContextType;
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-58C5B164",
                ResourceKey   = "InvalidContextType",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Untranslated copy for non-invariant cultures only.
                newException.InvariantMessage = PelneRexExceptions.Couchbase.ResourceManager.GetString("InvalidContextType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called NoDocDefinitionFound
        ///     Message = No doc definition found.
        ///     Message Id = A21A0728
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-A21A0728", "A21A0728", "Plugins", "Couchbase", "NoDocDefinitionFound", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException NoDocDefinitionFound()
        {
            // Fixed text with no formatting.
            string localMessage = PelneRexExceptions.Couchbase.NoDocDefinitionFound;
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-A21A0728",
                ResourceKey   = "NoDocDefinitionFound",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Same key as ResourceKey, unformatted.
                newException.InvariantMessage = PelneRexExceptions.Couchbase.ResourceManager.GetString("NoDocDefinitionFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called OpenCreateBucketMethod
        ///     Message = Failed to Open/Create the Bucket '{0}'. {1}
        ///     Message Id = C74E6835
        /// </summary>
        /// <param name="arg0">Name of type or message parameter</param>
        /// <param name="arg1">Message parameter</param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-C74E6835", "C74E6835", "Plugins", "Couchbase", "OpenCreateBucketMethod", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException OpenCreateBucketMethod(object arg0, object arg1)
        {
            // arg0 is the bucket and arg1 the extra detail, matching {0} and {1}.
            string localMessage = string.Format(PelneRexExceptions.Couchbase.OpenCreateBucketMethod, arg0, arg1);
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-C74E6835",
                ResourceKey   = "OpenCreateBucketMethod",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Same two arguments in the same order for the untranslated template.
                newException.InvariantMessage = string.Format(PelneRexExceptions.Couchbase.ResourceManager.GetString("OpenCreateBucketMethod", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called UnexpectedDecisionRuleType
        ///     Message = Unexpected decision rule type
        ///     Message Id = 2AEA1B47
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-2AEA1B47", "2AEA1B47", "Plugins", "Couchbase", "UnexpectedDecisionRuleType", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException UnexpectedDecisionRuleType()
        {
            // Fixed text with no placeholders.
            string localMessage = PelneRexExceptions.Couchbase.UnexpectedDecisionRuleType;
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-2AEA1B47",
                ResourceKey   = "UnexpectedDecisionRuleType",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Untranslated copy only when the culture is not invariant.
                newException.InvariantMessage = PelneRexExceptions.Couchbase.ResourceManager.GetString("UnexpectedDecisionRuleType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called UnexpectedErrorRunningCouchbaseQuery
        ///     Message = Unexpected error running Couchbase query
        ///     Message Id = 8F7C214B
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Couchbase-8F7C214B", "8F7C214B", "Plugins", "Couchbase", "UnexpectedErrorRunningCouchbaseQuery", "CouchbasePelneRexException")]
        public static CouchbasePelneRexException UnexpectedErrorRunningCouchbaseQuery()
        {
            // Fixed text with no placeholders.
            string localMessage = PelneRexExceptions.Couchbase.UnexpectedErrorRunningCouchbaseQuery;
            CouchbasePelneRexException newException = new CouchbasePelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Couchbase-8F7C214B",
                ResourceKey   = "UnexpectedErrorRunningCouchbaseQuery",
                ResourceFileName = "Couchbase",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Couchbase.Culture.IsInvariantUICulture())
            {
                // Untranslated copy, unformatted, keyed the same as ResourceKey.
                newException.InvariantMessage = PelneRexExceptions.Couchbase.ResourceManager.GetString("UnexpectedErrorRunningCouchbaseQuery", System.Globalization.CultureInfo.InvariantCulture);
            }
            return newException.AddMetadata();
        }

        #endregion
    }
}
