/*
 * Defines the exceptions raised by the Hive plugin area, each carrying a resource group, resource
 * file, resource key and exception code. The constructors assign the generic DynamicMessage key
 * and 0000000 code, which the two WithMessage factories keep for free text. Every named factory
 * follows one sequence: build the instance from the localized accessor text, replace key and code
 * in an object initializer, record InvariantMessage when the accessor culture is not invariant,
 * then return the AddMetadata result. The factories return the exception instead of throwing it,
 * so a caller writes throw HivePelneRexException.BulkInsertIsNotSupported().
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class HivePelneRexException : PelneRexException
    {
        /// <summary>
        /// Even without a message, the instance carries the Hive resource file, the Plugins group
        /// and the default code. The message-taking constructors assign the same four values after
        /// their base calls.
        /// </summary>
        public HivePelneRexException()
        {
            ResourceFileName = "Hive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Hive-0000000";
        }

        public HivePelneRexException(string message) : base(message)
        {
            ResourceFileName = "Hive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Hive-0000000";
        }

        public HivePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Hive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Hive-0000000";
        }
        
        [ExceptionDisplay("Plugins-Hive-0000000", "0000000", "Plugins", "Hive", "WithMessage", "HivePelneRexException")]
        public static HivePelneRexException WithMessage(string message)
        {
            // Free-text messages keep the DynamicMessage key and the 0000000 code from the
            // constructor, since no specific resource entry describes them.
            return new HivePelneRexException(message).AddMetadata<HivePelneRexException>();
        }

        public static HivePelneRexException WithMessage(string message, Exception exception)
        {
            return new HivePelneRexException(message, exception).AddMetadata<HivePelneRexException>();
        
        }

        [ExceptionDisplay("Plugins-Hive-1FD202BB", "1FD202BB", "Plugins", "Hive", "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", "HivePelneRexException")]
        public static HivePelneRexException AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured()
        {
            // The message is read from the accessor property, and the initializer then overwrites
            // the constructor's key and code. ResourceFileName and ResourceGroupName are
            // reassigned to the values the constructor already set.
            var result = new HivePelneRexException(PelneRexExceptions.Hive.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured)
                        {
                        ExceptionCode = "Plugins-Hive-1FD202BB",
                        ResourceKey = "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured",
                        ResourceFileName = "Hive",
                        ResourceGroupName = "Plugins",
                        };
            // Example: when the accessor culture is not invariant, Message holds the localized
            // text and InvariantMessage gets the invariant-resource text for the same key.
            // Otherwise InvariantMessage is not assigned here.
            if (!PelneRexExceptions.Hive.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Hive.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<HivePelneRexException>();    
        }

        [ExceptionDisplay("Plugins-Hive-8F72FF6", "8F72FF6", "Plugins", "Hive", "BulkInsertIsNotSupported", "HivePelneRexException")]
        public static HivePelneRexException BulkInsertIsNotSupported()
        {
            var result = new HivePelneRexException(PelneRexExceptions.Hive.BulkInsertIsNotSupported)
                        {
                        ExceptionCode = "Plugins-Hive-8F72FF6",
                        ResourceKey = "BulkInsertIsNotSupported",
                        ResourceFileName = "Hive",
                        ResourceGroupName = "Plugins",
                        };
            // Reads the same key through ResourceManager.GetString in the invariant culture.
            if (!PelneRexExceptions.Hive.Culture.IsInvariantUICulture())
            {
                // GetString returns null if the invariant resources have no entry for this key,
                // and InvariantMessage would then be null.
                result.InvariantMessage = PelneRexExceptions.Hive.ResourceManager.GetString("BulkInsertIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, so it receives the instance with every property, including
            // InvariantMessage, already set, and its result is what the caller gets as a
            // HivePelneRexException.
            return result.AddMetadata<HivePelneRexException>();    
        }

        [ExceptionDisplay("Plugins-Hive-6FDBB224", "6FDBB224", "Plugins", "Hive", "DatabaseTransactionIsNotSupported", "HivePelneRexException")]
        public static HivePelneRexException DatabaseTransactionIsNotSupported()
        {
            // This follows the same sequence as the other argument-free factories, differing only
            // in the accessor property, key and code.
            var result = new HivePelneRexException(PelneRexExceptions.Hive.DatabaseTransactionIsNotSupported)
                        {
                        ExceptionCode = "Plugins-Hive-6FDBB224",
                        ResourceKey = "DatabaseTransactionIsNotSupported",
                        ResourceFileName = "Hive",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.Hive.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Hive.ResourceManager.GetString("DatabaseTransactionIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<HivePelneRexException>();    
        }

        [ExceptionDisplay("Plugins-Hive-65510E10", "65510E10", "Plugins", "Hive", "EitherIDENTITYOrSEQUENCEIsNotSupported", "HivePelneRexException")]
        public static HivePelneRexException EitherIDENTITYOrSEQUENCEIsNotSupported()
        {
            // The key string must match the accessor property name exactly, casing included,
            // because it is also the name passed to GetString for the invariant lookup.
            var result = new HivePelneRexException(PelneRexExceptions.Hive.EitherIDENTITYOrSEQUENCEIsNotSupported)
                        {
                        ExceptionCode = "Plugins-Hive-65510E10",
                        ResourceKey = "EitherIDENTITYOrSEQUENCEIsNotSupported",
                        ResourceFileName = "Hive",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.Hive.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Hive.ResourceManager.GetString("EitherIDENTITYOrSEQUENCEIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<HivePelneRexException>();    
        }

        [ExceptionDisplay("Plugins-Hive-20BC120D", "20BC120D", "Plugins", "Hive", "NoEndCommandMarkerFoundInTheQuery", "HivePelneRexException")]
        public static HivePelneRexException NoEndCommandMarkerFoundInTheQuery()
        {
            // No argument and no inner exception are taken, so the message is the fixed accessor
            // text for NoEndCommandMarkerFoundInTheQuery.
            var result = new HivePelneRexException(PelneRexExceptions.Hive.NoEndCommandMarkerFoundInTheQuery)
                        {
                        ExceptionCode = "Plugins-Hive-20BC120D",
                        ResourceKey = "NoEndCommandMarkerFoundInTheQuery",
                        ResourceFileName = "Hive",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.Hive.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Hive.ResourceManager.GetString("NoEndCommandMarkerFoundInTheQuery", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<HivePelneRexException>();    
        }

        [ExceptionDisplay("Plugins-Hive-370A3221", "370A3221", "Plugins", "Hive", "NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "HivePelneRexException")]
        public static HivePelneRexException NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubQueries(object arg0)
        {
            // Of the named Hive factories, this is the only one that takes a value. arg0 is
            // substituted into the localized template, so a table named Sales appears in Message
            // wherever the template's placeholder sits.
            var result = new HivePelneRexException(string.Format(PelneRexExceptions.Hive.NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubQueries, arg0))
                        {
                        ExceptionCode = "Plugins-Hive-370A3221",
                        ResourceKey = "NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubQueries",
                        ResourceFileName = "Hive",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.Hive.Culture.IsInvariantUICulture())
            {
                // string.Format is applied again to the invariant template with the same arg0, so
                // both messages name the same table; a null arg0 becomes an empty string in each.
                result.InvariantMessage = string.Format(PelneRexExceptions.Hive.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<HivePelneRexException>();    
        }

        [ExceptionDisplay("Plugins-Hive-5A81159E", "5A81159E", "Plugins", "Hive", "ODBCCommandIsRequired", "HivePelneRexException")]
        public static HivePelneRexException ODBCCommandIsRequired()
        {
            // ExceptionCode Plugins-Hive-5A81159E replaces the constructor's 0000000 code, and the
            // same string appears first in the attribute above.
            var result = new HivePelneRexException(PelneRexExceptions.Hive.ODBCCommandIsRequired)
                        {
                        ExceptionCode = "Plugins-Hive-5A81159E",
                        ResourceKey = "ODBCCommandIsRequired",
                        ResourceFileName = "Hive",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.Hive.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Hive.ResourceManager.GetString("ODBCCommandIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<HivePelneRexException>();    
        }
    }
}
