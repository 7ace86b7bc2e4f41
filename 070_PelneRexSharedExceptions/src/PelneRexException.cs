/*
 * Defines a base exception that carries, besides its message, an exception code plus the resource
 * file, group and key naming the localized text it was built from. Each static factory formats
 * text from PelneRexExceptions.PelneRex with the caller's arguments and passes it to a
 * constructor. It then stamps its own code and key in an object initializer, adds an
 * invariant-culture copy of the text when the resource culture is not invariant, and returns
 * whatever AddMetadata gives back. The constructors only set default coordinates, which the
 * factories' initializers replace. ToString renders the whole object as indented JSON.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// The four resource coordinates and InvariantMessage are plain settable properties, so any
    /// caller can change them after construction; the factories rely on that through object
    /// initializers.
    /// </summary>
    [Serializable]
    public class PelneRexException : Exception, IPelneRexException, PelneRex.Shared.Globalization.IResource, PelneRex.Shared.Globalization.IInvariantMessage
    {
        /// <summary>
        /// The empty-string defaults keep these properties non-null after construction unless a
        /// caller assigns null. InvariantMessage keeps its empty default unless a factory fills it.
        /// </summary>
        public String ExceptionCode { get; set; } = string.Empty;
        public String ResourceKey { get; set; } = string.Empty;
        public String ResourceFileName { get; set; } = string.Empty;
        public String ResourceGroupName { get; set; } = string.Empty;
        public String InvariantMessage { get; set; } = string.Empty;
        /// <summary>
        /// All three constructors set the same defaults: file PelneRex, group Shared, key
        /// DynamicMessage and the code ending in 0000000. WithMessage keeps exactly these, since it
        /// carries a raw caller message rather than a resource text.
        /// </summary>
        public PelneRexException() : base()
        {
            ResourceFileName = "PelneRex";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-PelneRex-0000000";
        }
        public PelneRexException(String message) : base(message)
        {
            ResourceFileName = "PelneRex";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-PelneRex-0000000";
        }
        /// <summary>
        /// The base Exception constructor stores inner as InnerException, so the wrapped cause
        /// stays reachable from the new exception.
        /// </summary>
        public PelneRexException(String message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "PelneRex";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-PelneRex-0000000";
        }

        /// <summary>
        /// No resource lookup happens here, so the code and key stay at the constructor defaults
        /// and InvariantMessage stays empty.
        /// </summary>
        [ExceptionDisplay("Shared-PelneRex-0000000", "0000000", "Shared", "PelneRex", "WithMessage", "PelneRexException")]
        public static PelneRexException WithMessage(String message)
        {
            var exception = new PelneRexException(message);
            return exception.AddMetadata<PelneRexException>();
        }
        /// <summary>
        /// Behaves like the one-argument overload but keeps the given exception as InnerException.
        /// </summary>
        public static PelneRexException WithMessage(String message, Exception exception)
        {
            var e = new PelneRexException(message, exception);
            return e.AddMetadata<PelneRexException>();
        }

        [ExceptionDisplay("Shared-PelneRex-DA64C51A", "DA64C51A", "Shared", "PelneRex", "ArgumentException", "PelneRexException")]
        public static PelneRexException ArgumentException(Object arg0)
        {
            // string.Format puts arg0 in place of {0} in the localized text. For example, a text
            // "Bad {0}" with arg0 "size" gives "Bad size". A null arg0 formats as an empty string,
            // while a null resource text makes string.Format throw ArgumentNullException.
            var resource = string.Format(PelneRexExceptions.PelneRex.ArgumentException, arg0);
            // An object initializer runs after the constructor body, so these values replace the
            // DynamicMessage defaults the constructor has just set.
            var exception = new PelneRexException(resource)
            {
                ExceptionCode = "Shared-PelneRex-DA64C51A",
                ResourceKey = "ArgumentException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            // When the check reports the resource culture as invariant, this block is skipped and
            // InvariantMessage stays empty; callers must allow for that.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                // ResourceManager.GetString with the invariant culture resolves through that
                // culture, so the invariant result does not depend on how the culture is set when this
                // runs.
                exception.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("ArgumentException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The caller receives AddMetadata's return value, not necessarily the local variable,
            // so the factories pass its result straight through.
            return exception.AddMetadata<PelneRexException>();
        }

        /// <summary>
        /// Follows the same steps as ArgumentException, with its own code and key, so the localized
        /// and invariant texts come from the same resource key.
        /// </summary>
        [ExceptionDisplay("Shared-PelneRex-9448BC8F", "9448BC8F", "Shared", "PelneRex", "ArgumentNullException", "PelneRexException")]
        public static PelneRexException ArgumentNullException(Object arg0)
        {
            var resource = string.Format(PelneRexExceptions.PelneRex.ArgumentNullException, arg0);
            var exception = new PelneRexException(resource)
            {
                ExceptionCode = "Shared-PelneRex-9448BC8F",
                ResourceKey = "ArgumentNullException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("ArgumentNullException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PelneRexException>();
        }

        [ExceptionDisplay("Shared-PelneRex-B36A7A18", "B36A7A18", "Shared", "PelneRex", "ArgumentOutOfRangeException", "PelneRexException")]
        public static PelneRexException ArgumentOutOfRangeException(Object arg0, Object arg1)
        {
            // Two arguments fill {0} and {1} in the same order in both the localized and the
            // invariant format call; swapping them in one call only would make the two messages
            // disagree.
            var resource = string.Format(PelneRexExceptions.PelneRex.ArgumentOutOfRangeException, arg0, arg1);
            var exception = new PelneRexException(resource)
            {
                ExceptionCode = "Shared-PelneRex-B36A7A18",
                ResourceKey = "ArgumentOutOfRangeException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("ArgumentOutOfRangeException", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<PelneRexException>();
        }

        /// <summary>
        /// Unlike the other factories, the cause comes first and becomes InnerException, and only
        /// arg0 is formatted into the text.
        /// </summary>
        [ExceptionDisplay("Shared-PelneRex-E364CB49", "E364CB49", "Shared", "PelneRex", "IndexOutOfRangeException", "PelneRexException")]
        public static PelneRexException IndexOutOfRangeException(Exception exception, Object arg0)
        {
            var resource = string.Format(PelneRexExceptions.PelneRex.IndexOutOfRangeException, arg0);
            // Named exception0 because the parameter already uses the name exception.
            var exception0 = new PelneRexException(resource, exception)
            {
                ExceptionCode = "Shared-PelneRex-E364CB49",
                ResourceKey = "IndexOutOfRangeException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                exception0.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("IndexOutOfRangeException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception0.AddMetadata<PelneRexException>();
        }

        /// <summary>
        /// Same construction steps as the other single-argument factories; only the resource key
        /// and the code differ.
        /// </summary>
        [ExceptionDisplay("Shared-PelneRex-2B9CEAC7", "2B9CEAC7", "Shared", "PelneRex", "InvalidOperationException", "PelneRexException")]
        public static PelneRexException InvalidOperationException(Object arg0)
        {
            var resource = string.Format(PelneRexExceptions.PelneRex.InvalidOperationException, arg0);
            var exception = new PelneRexException(resource)
            {
                ExceptionCode = "Shared-PelneRex-2B9CEAC7",
                ResourceKey = "InvalidOperationException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("InvalidOperationException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PelneRexException>();
        }

        [ExceptionDisplay("Shared-PelneRex-D35EE82", "D35EE82", "Shared", "PelneRex", "NotImplementedException", "PelneRexException")]
        public static PelneRexException NotImplementedException(Object arg0)
        {
            var resource = string.Format(PelneRexExceptions.PelneRex.NotImplementedException, arg0);
            var exception = new PelneRexException(resource)
            {
                ExceptionCode = "Shared-PelneRex-D35EE82",
                ResourceKey = "NotImplementedException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("NotImplementedException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PelneRexException>();
        }

        [ExceptionDisplay("Shared-PelneRex-D8AEA4C", "D8AEA4C", "Shared", "PelneRex", "NotSupportedException", "PelneRexException")]
        public static PelneRexException NotSupportedException(Object arg0)
        {
            var resource = string.Format(PelneRexExceptions.PelneRex.NotSupportedException, arg0);
            var exception = new PelneRexException(resource)
            {
                ExceptionCode = "Shared-PelneRex-D8AEA4C",
                ResourceKey = "NotSupportedException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("NotSupportedException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PelneRexException>();
        }

        /// <summary>
        /// Each factory's code matches the first value of its ExceptionDisplay attribute, so both
        /// must change together.
        /// </summary>
        [ExceptionDisplay("Shared-PelneRex-1040E643", "1040E643", "Shared", "PelneRex", "NullReferenceException", "PelneRexException")]
        public static PelneRexException NullReferenceException(Object arg0)
        {
            var resource = string.Format(PelneRexExceptions.PelneRex.NullReferenceException, arg0);
            var exception = new PelneRexException(resource)
            {
                ExceptionCode = "Shared-PelneRex-1040E643",
                ResourceKey = "NullReferenceException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("NullReferenceException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PelneRexException>();
        }

        /// <summary>
        /// The last factory repeats the pattern: a localized message, then an optional invariant
        /// copy, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-PelneRex-FD037C88", "FD037C88", "Shared", "PelneRex", "UriFormatException", "PelneRexException")]
        public static PelneRexException UriFormatException(Object arg0)
        {
            var resource = string.Format(PelneRexExceptions.PelneRex.UriFormatException, arg0);
            var exception = new PelneRexException(resource)
            {
                ExceptionCode = "Shared-PelneRex-FD037C88",
                ResourceKey = "UriFormatException",
                ResourceFileName = "PelneRex",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PelneRex.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("UriFormatException", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PelneRexException>();
        }
        /// <summary>
        /// Returns the runtime type name, so subclasses such as QueuesException report their own
        /// name, not PelneRexException.
        /// </summary>
        public string ExceptionTypeName
        {
            get => GetType().Name;
        }
        /// <summary>
        /// Returns JSON of the public properties rather than the usual type, message and stack
        /// text, so log readers see the code and resource coordinates.
        /// </summary>
        public override string ToString()
        {
            try
            {
                // Serializing the exception reaches its base Exception members too, so the output
                // can be long when InnerException chains are deep.
                return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
            }
            catch (Exception)
            {
                // Any failure during serialization is caught here and falls back to the standard
                // Exception text, so ToString does not throw because of serialization.
                return base.ToString();
            }
        }
    }
}
