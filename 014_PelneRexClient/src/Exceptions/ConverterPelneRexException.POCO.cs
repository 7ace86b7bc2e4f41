/*
 * Builds exceptions for converter failures in the client. Each one carries a code, a resource key,
 * a resource file name and a resource group name. The constructors fill these with a generic
 * "DynamicMessage" key and an all-zero code. Each named factory then replaces them with values for
 * its own case, takes its message from the Converter resource class, and may also record the
 * invariant-culture text. Every factory returns the exception after passing it through
 * AddMetadata, so callers should use the factories rather than the bare constructors.
 */
using global::System;
using global::PelneRex.Shared.Exceptions;
using global::PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException, which owns ExceptionCode, ResourceKey, ResourceFileName,
    /// ResourceGroupName and InvariantMessage. This class only assigns those members.
    /// </summary>
    public class ConverterPelneRexException : PelneRexException
    {
        /// <summary>
        /// With no message, the exception still gets the file "Converter", the group "Client" and
        /// the fallback key "DynamicMessage", so its metadata is never left empty.
        /// </summary>
        public ConverterPelneRexException() : base()
        {
            ResourceFileName = "Converter";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Converter-0000000";
        }

        /// <summary>
        /// The message goes to the base constructor unchanged. The same defaults as the
        /// parameterless constructor are then assigned, so a free-text message is tagged with the
        /// all-zero code.
        /// </summary>
        public ConverterPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Converter";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Converter-0000000";
        }

        /// <summary>
        /// Keeps the causing exception as the inner exception and applies the same defaults. The
        /// factories that wrap a cause go through this overload.
        /// </summary>
        public ConverterPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Converter";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Converter-0000000";
        }

        /// <summary>
        /// The attribute holds the full code, the code's suffix, the group, the file, the factory
        /// name and the exception type name. These match what the factory below assigns. The same
        /// pattern repeats on every attributed factory.
        /// </summary>
        [ExceptionDisplay("Client-Converter-0000000", "0000000", "Client", "Converter", "WithMessage", "ConverterPelneRexException")]
        public static ConverterPelneRexException WithMessage(string message)
        {
            // The constructor has already set the "DynamicMessage" key and the zero code, so
            // nothing is overwritten here. Only the caller's text distinguishes this exception.
            var e = new ConverterPelneRexException(message);
            // AddMetadata is generic on this type, so the value returned is typed as
            // ConverterPelneRexException, with no cast needed.
            return e.AddMetadata<ConverterPelneRexException>();
        }

        /// <summary>
        /// Same as the single-argument WithMessage, but the inner exception goes through the
        /// constructor. This overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static ConverterPelneRexException WithMessage(string message, Exception exception)
        {
            var e = new ConverterPelneRexException(message, exception);
            return e.AddMetadata<ConverterPelneRexException>();
        }
        [ExceptionDisplay("Client-Converter-78DACCC5", "78DACCC5", "Client", "Converter", "EnumTypeMustBeSpecified", "ConverterPelneRexException")]
        public static ConverterPelneRexException EnumTypeMustBeSpecified()
        {
            // The message is read from the generated resource property, so it comes out in
            // whatever culture that resource class is set to use.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.EnumTypeMustBeSpecified);
            // These four assignments replace the defaults set by the constructor. The code's
            // suffix matches the attribute, and the key matches the resource property name used
            // for the message.
            e.ExceptionCode = "Client-Converter-78DACCC5";
            e.ResourceKey = "EnumTypeMustBeSpecified";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            // The invariant text is fetched only when the resource class's Culture is not the
            // invariant one. If it is invariant, the message already holds that text and
            // InvariantMessage is left as the base class has it.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture looks up the same
                // key in the neutral resources. The exception can then carry both the localized
                // and the invariant wording.
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("EnumTypeMustBeSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The metadata step runs last, after code, key, file, group and invariant message are
            // all set.
            return e.AddMetadata<ConverterPelneRexException>();
        }
        /// <summary>
        /// This is the only named factory that takes a cause. The given exception becomes the inner
        /// exception, while the message still comes from the resource key.
        /// </summary>
        [ExceptionDisplay("Client-Converter-89E3A016", "89E3A016", "Client", "Converter", "FailedToAddPersistanceStateDetailsToStringProvided", "ConverterPelneRexException")]
        public static ConverterPelneRexException FailedToAddPersistanceStateDetailsToStringProvided(global::System.Exception exception)
        {
            // Uses the two-argument constructor, so the caller's exception is kept alongside the
            // resource message.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.FailedToAddPersistanceStateDetailsToStringProvided, exception);
            e.ExceptionCode = "Client-Converter-89E3A016";
            e.ResourceKey = "FailedToAddPersistanceStateDetailsToStringProvided";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            // The same culture check as in the other factories decides whether the invariant
            // wording is stored.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("FailedToAddPersistanceStateDetailsToStringProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ConverterPelneRexException>();
        }
        [ExceptionDisplay("Client-Converter-55F9E511", "55F9E511", "Client", "Converter", "TargetMustBeBoolean", "ConverterPelneRexException")]
        public static ConverterPelneRexException TargetMustBeBoolean()
        {
            // A parameterless factory: the message and all the metadata are fixed. Every call
            // gives the same code, 55F9E511.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.TargetMustBeBoolean);
            e.ExceptionCode = "Client-Converter-55F9E511";
            e.ResourceKey = "TargetMustBeBoolean";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("TargetMustBeBoolean", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ConverterPelneRexException>();
        }
        [ExceptionDisplay("Client-Converter-729140CE", "729140CE", "Client", "Converter", "TargetMustBeDouble", "ConverterPelneRexException")]
        public static ConverterPelneRexException TargetMustBeDouble()
        {
            // Follows the same steps as TargetMustBeBoolean, with the key TargetMustBeDouble and
            // its own code suffix.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.TargetMustBeDouble);
            e.ExceptionCode = "Client-Converter-729140CE";
            e.ResourceKey = "TargetMustBeDouble";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("TargetMustBeDouble", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ConverterPelneRexException>();
        }
        [ExceptionDisplay("Client-Converter-92E79AD7", "92E79AD7", "Client", "Converter", "TargetMustBeVisibility", "ConverterPelneRexException")]
        public static ConverterPelneRexException TargetMustBeVisibility()
        {
            // The key TargetMustBeVisibility is used both for the localized property and for the
            // invariant lookup below, so the two always refer to the same entry.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.TargetMustBeVisibility);
            e.ExceptionCode = "Client-Converter-92E79AD7";
            e.ResourceKey = "TargetMustBeVisibility";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("TargetMustBeVisibility", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ConverterPelneRexException>();
        }
        [ExceptionDisplay("Client-Converter-134D4397", "134D4397", "Client", "Converter", "ThisDataTypeIsNotSupported", "ConverterPelneRexException")]
        public static ConverterPelneRexException ThisDataTypeIsNotSupported()
        {
            // The message comes from the key ThisDataTypeIsNotSupported. No detail about the
            // rejected type is added to it.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ThisDataTypeIsNotSupported);
            e.ExceptionCode = "Client-Converter-134D4397";
            e.ResourceKey = "ThisDataTypeIsNotSupported";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("ThisDataTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ConverterPelneRexException>();
        }
        [ExceptionDisplay("Client-Converter-8550D233", "8550D233", "Client", "Converter", "TypeMustBeForAnEnum", "ConverterPelneRexException")]
        public static ConverterPelneRexException TypeMustBeForAnEnum()
        {
            // Has the same shape as EnumTypeMustBeSpecified. Only the resource key and the code
            // differ, so the ExceptionCode is what tells the two enum failures apart.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.TypeMustBeForAnEnum);
            e.ExceptionCode = "Client-Converter-8550D233";
            e.ResourceKey = "TypeMustBeForAnEnum";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("TypeMustBeForAnEnum", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ConverterPelneRexException>();
        }
        [ExceptionDisplay("Client-Converter-73BCB5E6", "73BCB5E6", "Client", "Converter", "ValueMustBeOfTypeBoolean", "ConverterPelneRexException")]
        public static ConverterPelneRexException ValueMustBeOfTypeBoolean()
        {
            // Fixes the code to end in 73BCB5E6 and the key to ValueMustBeOfTypeBoolean. As in the
            // other factories, the key string is repeated literally for the invariant lookup.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ValueMustBeOfTypeBoolean);
            e.ExceptionCode = "Client-Converter-73BCB5E6";
            e.ResourceKey = "ValueMustBeOfTypeBoolean";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("ValueMustBeOfTypeBoolean", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<ConverterPelneRexException>();
        }
        [ExceptionDisplay("Client-Converter-C5F5B5F", "C5F5B5F", "Client", "Converter", "ValueMustBeOfTypeDatabaseKeys", "ConverterPelneRexException")]
        public static ConverterPelneRexException ValueMustBeOfTypeDatabaseKeys()
        {
            // Uses the suffix C5F5B5F, which also appears in the attribute above. That suffix is
            // seven characters long, while the other suffixes in this class are eight.
            var e = new ConverterPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ValueMustBeOfTypeDatabaseKeys);
            e.ExceptionCode = "Client-Converter-C5F5B5F";
            e.ResourceKey = "ValueMustBeOfTypeDatabaseKeys";
            e.ResourceFileName = "Converter";
            e.ResourceGroupName = "Client";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.Culture))
            {
                e.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Converter.ResourceManager.GetString("ValueMustBeOfTypeDatabaseKeys", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last, as in every factory, and the typed exception is returned to
            // the caller for throwing.
            return e.AddMetadata<ConverterPelneRexException>();
        }
    }
}
