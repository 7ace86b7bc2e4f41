/*
 * Builds DataIntakeException instances that carry a message plus four identifying strings: a
 * resource file name, a resource group, a resource key and an error code. The three constructors
 * stamp the generic DynamicMessage key and the Shared-DataIntake-0000000 code. The named static
 * factories then overwrite those defaults through object initializers, which run after the
 * constructor body, so the factory values win. Each named factory reads its text from the
 * DataIntake resource class, formats it with any argument, and stores an invariant-culture copy in
 * InvariantMessage when the resource culture is not invariant. Every factory returns the result of
 * AddMetadata.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage are not
    /// declared in this class, so they come from the PelneRexException chain. Every constructor and
    /// factory here assigns the first four.
    /// </summary>
    public class DataIntakeException : PelneRexException
    {
        /// <summary>
        /// Passes no message to the base. It marks the instance with the dynamic-message key and
        /// the generic code, and reads no resource.
        /// </summary>
        public DataIntakeException()
        {
            ResourceFileName = "DataIntake";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DataIntake-0000000";
        }

        /// <summary>
        /// Every named factory without a cause uses this overload. The four assignments below are
        /// only defaults, which the factory's object initializer replaces once this body has run.
        /// </summary>
        public DataIntakeException(string message)
            : base(message)
        {
            ResourceFileName = "DataIntake";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DataIntake-0000000";
        }

        /// <summary>
        /// In this file, only FailedToSetTheFileOptionsToNewOptionsProvided and the two-argument
        /// WithMessage use this overload. They are the only ones that hand a cause to the base.
        /// </summary>
        public DataIntakeException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "DataIntake";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DataIntake-0000000";
        }

        /// <summary>
        /// The attribute arguments follow the same order as on the named factories: full code, bare
        /// code, group, resource file, method name and class name. Here they match the constructor
        /// defaults rather than a resource entry.
        /// </summary>
        [ExceptionDisplay("Shared-DataIntake-0000000", "0000000", "Shared", "DataIntake", "WithMessage", "DataIntakeException")]
        public static DataIntakeException WithMessage(string message)
        {
            // The caller's text is used as given, without a resource lookup. InvariantMessage is
            // not set, and ResourceKey stays DynamicMessage as the constructor left it.
            return new DataIntakeException(message).AddMetadata<DataIntakeException>();
        }

        public static DataIntakeException WithMessage(string message, Exception exception)
        {
            // Works like the one-argument form, but routes through the two-argument constructor so
            // the supplied exception goes along as the cause.
            return new DataIntakeException(message, exception).AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-449E5F72
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-449E5F72", "449E5F72", "Shared", "DataIntake", "DecompressionHasTimedOut", "DataIntakeException")]
        public static DataIntakeException DecompressionHasTimedOut()
        {
            // The text comes from the resource class's property for this key. It is the localized
            // text, not necessarily the invariant one, which is fetched separately below.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.DecompressionHasTimedOut;
            // The initializer runs after the constructor body, replacing DynamicMessage and the
            // generic code with this entry's key and code. ResourceFileName and ResourceGroupName
            // are written again with the same values the constructor set.
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-449E5F72",
                ResourceKey = "DecompressionHasTimedOut",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            // The second, invariant-culture lookup happens only when this check is false.
            // Otherwise this method leaves InvariantMessage untouched.
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture. The key string must match the
                // property name read above, or the two texts will describe different entries.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("DecompressionHasTimedOut", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after the code, key and both messages are in place. Its type
            // argument names this class, matching the declared return type.
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-D67802BA
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-D67802BA", "D67802BA", "Shared", "DataIntake", "EmptyExcelFileDetected", "DataIntakeException")]
        public static DataIntakeException EmptyExcelFileDetected()
        {
            // This factory takes no argument, so the resource text is used as is, without
            // string.Format. Any braces in the text stay literal.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.EmptyExcelFileDetected;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-D67802BA",
                ResourceKey = "EmptyExcelFileDetected",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // If the invariant resources have no entry under this key, GetString returns null
                // and InvariantMessage becomes null. A parameterless factory throws nothing in
                // that case.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("EmptyExcelFileDetected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-D1D9137C
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-D1D9137C", "D1D9137C", "Shared", "DataIntake", "EmptyXmlFileDetected", "DataIntakeException")]
        public static DataIntakeException EmptyXmlFileDetected()
        {
            // Follows the same steps as EmptyExcelFileDetected. Only the resource key and the
            // D1D9137C code differ.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.EmptyXmlFileDetected;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-D1D9137C",
                ResourceKey = "EmptyXmlFileDetected",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // The key string passed to GetString must stay identical to the property name read
                // above, or the two messages can drift apart.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("EmptyXmlFileDetected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-31325CB6
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-31325CB6", "31325CB6", "Shared", "DataIntake", "FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID", "DataIntakeException")]
        public static DataIntakeException FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID(object arg0)
        {
            // string.Format fills the {0} placeholder with arg0 using the current culture, and a
            // null arg0 becomes an empty string. For example, a text such as "id {0}" with arg0 =
            // 42 gives "id 42". A {1} placeholder would throw FormatException, since only one
            // argument is supplied.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID, arg0);
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-31325CB6",
                ResourceKey = "FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0 and, because no format
                // provider is given, still under the current culture. If GetString returns null,
                // string.Format throws ArgumentNullException instead of this method returning an
                // exception.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-77C8664B
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-77C8664B", "77C8664B", "Shared", "DataIntake", "FailedToRetrieveLatestDataProjectLoadResultsForProjectID", "DataIntakeException")]
        public static DataIntakeException FailedToRetrieveLatestDataProjectLoadResultsForProjectID(object arg0)
        {
            // arg0 is typed object, so an int ID is boxed and its ToString supplies the inserted
            // text. With arg0 = 7 and a text "id {0}", the message is "id 7".
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.FailedToRetrieveLatestDataProjectLoadResultsForProjectID, arg0);
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-77C8664B",
                ResourceKey = "FailedToRetrieveLatestDataProjectLoadResultsForProjectID",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // Both resource texts must keep a single {0} placeholder. A higher index in either
                // one makes string.Format throw FormatException here.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("FailedToRetrieveLatestDataProjectLoadResultsForProjectID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-7088F089
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-7088F089", "7088F089", "Shared", "DataIntake", "FailedToSetTheFileOptionsToNewOptionsProvided", "DataIntakeException")]
        public static DataIntakeException FailedToSetTheFileOptionsToNewOptionsProvided(Exception exception)
        {
            // This is the only named factory in this class that takes a cause. The message is
            // still the fixed resource text, and the cause's own message is not merged into it.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.FailedToSetTheFileOptionsToNewOptionsProvided;
            // Uses the (message, inner) constructor so the cause travels with the new exception. A
            // null exception is passed on unchanged.
            var ex = new DataIntakeException(message, exception)
            {
                ExceptionCode = "Shared-DataIntake-7088F089",
                ResourceKey = "FailedToSetTheFileOptionsToNewOptionsProvided",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // InvariantMessage holds plain resource text only. Nothing from the inner
                // exception enters it.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("FailedToSetTheFileOptionsToNewOptionsProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-84EC85AC
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-84EC85AC", "84EC85AC", "Shared", "DataIntake", "FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect", "DataIntakeException")]
        public static DataIntakeException FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect()
        {
            // No argument is taken, so the message is the same fixed text for every failure that
            // reaches this factory.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect;
            // This entry's code appears three times: in the summary, in the ExceptionDisplay
            // attribute and here. A change has to touch all three to keep them consistent.
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-84EC85AC",
                ResourceKey = "FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, AddMetadata is the last step. The method returns its result,
            // not the local ex.
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-A6C4A329
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-A6C4A329", "A6C4A329", "Shared", "DataIntake", "FileNotFound", "DataIntakeException")]
        public static DataIntakeException FileNotFound(object arg0)
        {
            // arg0 is formatted into the text. A null arg0 produces an empty insertion rather than
            // an error.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.FileNotFound, arg0);
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-A6C4A329",
                ResourceKey = "FileNotFound",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // Uses the same arg0 as the localized message, so both texts name the same value,
                // even if the invariant entry places it differently.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("FileNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-B93107FA
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-B93107FA", "B93107FA", "Shared", "DataIntake", "InputSchemaIsNotAssigned", "DataIntakeException")]
        public static DataIntakeException InputSchemaIsNotAssigned()
        {
            // Parameterless, so the message is the fixed resource text for this key with no detail
            // added.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.InputSchemaIsNotAssigned;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-B93107FA",
                ResourceKey = "InputSchemaIsNotAssigned",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // When this lookup runs, the invariant entry for this key provides
                // InvariantMessage next to the localized Message.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("InputSchemaIsNotAssigned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-ADF09AC7
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-ADF09AC7", "ADF09AC7", "Shared", "DataIntake", "LatestProjectFileInstanceIsNullForProjectID", "DataIntakeException")]
        public static DataIntakeException LatestProjectFileInstanceIsNullForProjectID(object arg0)
        {
            // arg0 fills {0} in the localized text. A value type is boxed and formatted through
            // its ToString under the current culture.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.LatestProjectFileInstanceIsNullForProjectID, arg0);
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-ADF09AC7",
                ResourceKey = "LatestProjectFileInstanceIsNullForProjectID",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant text. If that entry is missing,
                // string.Format receives null and throws ArgumentNullException.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("LatestProjectFileInstanceIsNullForProjectID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-CE80C704
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-CE80C704", "CE80C704", "Shared", "DataIntake", "MissingDataSourceParameterInConnectionString", "DataIntakeException")]
        public static DataIntakeException MissingDataSourceParameterInConnectionString()
        {
            // This is one of four sibling factories for missing connection-string parameters. They
            // differ only in resource key and code, and none of them reports which connection
            // string was checked.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.MissingDataSourceParameterInConnectionString;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-CE80C704",
                ResourceKey = "MissingDataSourceParameterInConnectionString",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("MissingDataSourceParameterInConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-350BB7D6
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-350BB7D6", "350BB7D6", "Shared", "DataIntake", "MissingInitialCatalogParameterInConnectionString", "DataIntakeException")]
        public static DataIntakeException MissingInitialCatalogParameterInConnectionString()
        {
            // Follows the same steps as the other missing-parameter factories, with its own key
            // and the 350BB7D6 code.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.MissingInitialCatalogParameterInConnectionString;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-350BB7D6",
                ResourceKey = "MissingInitialCatalogParameterInConnectionString",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("MissingInitialCatalogParameterInConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-8400CC04
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-8400CC04", "8400CC04", "Shared", "DataIntake", "MissingPasswordParameterInConnectionString", "DataIntakeException")]
        public static DataIntakeException MissingPasswordParameterInConnectionString()
        {
            // The message is fixed resource text and carries no part of the connection string.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.MissingPasswordParameterInConnectionString;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-8400CC04",
                ResourceKey = "MissingPasswordParameterInConnectionString",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("MissingPasswordParameterInConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-4B308ED5
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-4B308ED5", "4B308ED5", "Shared", "DataIntake", "MissingUserIDParameterInConnectionString", "DataIntakeException")]
        public static DataIntakeException MissingUserIDParameterInConnectionString()
        {
            // Same construction as the other three missing-parameter factories. Only the key and
            // the 4B308ED5 code change.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.MissingUserIDParameterInConnectionString;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-4B308ED5",
                ResourceKey = "MissingUserIDParameterInConnectionString",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("MissingUserIDParameterInConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-97661008
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-97661008", "97661008", "Shared", "DataIntake", "NotSupportedExtension", "DataIntakeException")]
        public static DataIntakeException NotSupportedExtension()
        {
            // No argument is taken, so the rejected extension does not appear in the message.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.NotSupportedExtension;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-97661008",
                ResourceKey = "NotSupportedExtension",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("NotSupportedExtension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-284CF5E9
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-284CF5E9", "284CF5E9", "Shared", "DataIntake", "TableNameValidationFailed", "DataIntakeException")]
        public static DataIntakeException TableNameValidationFailed()
        {
            // Parameterless, so the table name that failed is not part of the message or of any
            // field set here.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.TableNameValidationFailed;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-284CF5E9",
                ResourceKey = "TableNameValidationFailed",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("TableNameValidationFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after the initializer and the optional invariant lookup, so it
            // receives the finished exception.
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-457EF724
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-457EF724", "457EF724", "Shared", "DataIntake", "ThisLoadStrategyIsNotCurrentlySupported", "DataIntakeException")]
        public static DataIntakeException ThisLoadStrategyIsNotCurrentlySupported(object arg0)
        {
            // arg0 fills {0} in the localized text under the current culture. A null arg0 formats
            // as an empty string.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ThisLoadStrategyIsNotCurrentlySupported, arg0);
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-457EF724",
                ResourceKey = "ThisLoadStrategyIsNotCurrentlySupported",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // Formats the invariant entry with the same arg0. A missing entry makes
                // string.Format throw ArgumentNullException here.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("ThisLoadStrategyIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<DataIntakeException>();
        }

        ///<summary>
        ///Error code: Shared-DataIntake-8D8322B6
        ///</summary>
        [ExceptionDisplay("Shared-DataIntake-8D8322B6", "8D8322B6", "Shared", "DataIntake", "UnexpectedErrorHitDuringDecompression", "DataIntakeException")]
        public static DataIntakeException UnexpectedErrorHitDuringDecompression()
        {
            // Parameterless: the message is the fixed resource text, and no cause is attached
            // because this factory uses the message-only constructor.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.UnexpectedErrorHitDuringDecompression;
            var ex = new DataIntakeException(message)
            {
                ExceptionCode = "Shared-DataIntake-8D8322B6",
                ResourceKey = "UnexpectedErrorHitDuringDecompression",
                ResourceFileName = "DataIntake",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture())
            {
                // When this lookup runs, InvariantMessage is the invariant entry's text. It is
                // null when GetString finds no entry.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake.ResourceManager.GetString("UnexpectedErrorHitDuringDecompression", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns AddMetadata's result as the final exception, as every factory in this class
            // does.
            return ex.AddMetadata<DataIntakeException>();
        }
    }
}
