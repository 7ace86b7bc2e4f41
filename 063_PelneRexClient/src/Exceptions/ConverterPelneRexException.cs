/*
 * Builds the client's conversion-failure exceptions, each identified by an exception code plus a
 * resource file, group and key that point at its message text. Each constructor stamps a generic
 * "DynamicMessage" identity, used as is by WithMessage for free-form text. Each named factory
 * reads its message from the PelneRexExceptions.Converter resource accessor and overwrites that
 * identity through an object initializer. It may also attach the invariant-culture text, then
 * passes the exception through AddMetadata and returns it. The ExceptionDisplay attributes repeat
 * each factory's code, code suffix, group, file, method name and type.
 */
using System;
using System.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Builds on PelneRexException; the four identity properties assigned below are inherited from
    /// that base and carry the message's resource lookup details alongside the text.
    /// </summary>
    public class ConverterPelneRexException : PelneRexException
    {
        /// <summary>
        /// Every constructor assigns the same fallback identity, so an instance built directly
        /// rather than through a named factory reports the 0000000 dynamic-message code.
        /// </summary>
        public ConverterPelneRexException()
        {
            ResourceFileName = "Converter";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Converter-0000000";
        }

        /// <summary>
        /// The message is forwarded to the base constructor as given; the identity fields still
        /// take the dynamic defaults.
        /// </summary>
        public ConverterPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "Converter";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Converter-0000000";
        }

        /// <summary>
        /// Keeps the inner exception as the cause while applying the same dynamic defaults.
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
        /// Free-form variant: the caller's text becomes the message and the constructor's default
        /// code and resource key stay in place. No InvariantMessage is set, since there is no
        /// resource entry to look up.
        /// </summary>
        [ExceptionDisplay("Client-Converter-0000000", "0000000", "Client", "Converter", "WithMessage", "ConverterPelneRexException")]
        public static ConverterPelneRexException WithMessage(string message)
        {
            // The factories only build the exception; the caller must throw what is returned.
            return new ConverterPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// Same as the single-argument form, but chains the given exception as the cause. It
        /// carries no ExceptionDisplay attribute, unlike the other factories.
        /// </summary>
        public static ConverterPelneRexException WithMessage(string message, Exception exception)
        {
            return new ConverterPelneRexException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Client-Converter-78DACCC5", "78DACCC5", "Client", "Converter", "EnumTypeMustBeSpecified", "ConverterPelneRexException")]
		public static ConverterPelneRexException EnumTypeMustBeSpecified()
		{
			string localizedEnglish = PelneRexExceptions.Converter.EnumTypeMustBeSpecified;
			// The object initializer runs after the constructor body, so these values replace the
			// DynamicMessage defaults. For example, the code ends as Client-Converter-78DACCC5
			// rather than Client-Converter-0000000.
			var exception = new ConverterPelneRexException(localizedEnglish)
			{
				ExceptionCode = "Client-Converter-78DACCC5", ResourceKey = "EnumTypeMustBeSpecified", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			// The message above comes from the culture-specific resource accessor, while
			// ResourceManager.GetString with CultureInfo.InvariantCulture supplies the English
			// text. The English copy is only recorded when Converter.Culture is not the
			// invariant UI culture; otherwise InvariantMessage is left unset because the message
			// already carries that text.
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				// If the resource set has no entry under this key, ResourceManager.GetString
				// returns null, and InvariantMessage is then null.
				exception.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("EnumTypeMustBeSpecified", CultureInfo.InvariantCulture);
			}
			// What the caller receives is AddMetadata's return value, not the local variable
			// directly.
			return exception.AddMetadata();
		}

		/// <summary>
		/// The only named factory that takes an argument; the passed exception becomes the inner
		/// exception.
		/// </summary>
		[ExceptionDisplay("Client-Converter-89E3A016", "89E3A016", "Client", "Converter", "FailedToAddPersistanceStateDetailsToStringProvided", "ConverterPelneRexException")]
		public static ConverterPelneRexException FailedToAddPersistanceStateDetailsToStringProvided(Exception exception)
		{
			string localizedEnglish = PelneRexExceptions.Converter.FailedToAddPersistanceStateDetailsToStringProvided;
			// Named exception_ because the parameter already uses the name exception.
			var exception_ = new ConverterPelneRexException(localizedEnglish,exception)
			{
				ExceptionCode = "Client-Converter-89E3A016", ResourceKey = "FailedToAddPersistanceStateDetailsToStringProvided", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				// The lookup key must match both the accessor property read above and the
				// ResourceKey in the initializer, or the two message texts could come from
				// different entries.
				exception_.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("FailedToAddPersistanceStateDetailsToStringProvided", CultureInfo.InvariantCulture);
			}
			return exception_.AddMetadata();
		}

		/// <summary>
		/// From here on, each factory repeats the same four steps with its own key and code. When
		/// adding or renaming one, the attribute arguments, the initializer values and the
		/// GetString key all have to be changed together.
		/// </summary>
		[ExceptionDisplay("Client-Converter-55F9E511", "55F9E511", "Client", "Converter", "TargetMustBeBoolean", "ConverterPelneRexException")]
		public static ConverterPelneRexException TargetMustBeBoolean()
		{
			// Reading the accessor property resolves the text for whatever culture
			// Converter.Culture holds at call time.
			string localizedEnglish = PelneRexExceptions.Converter.TargetMustBeBoolean;
			var exception = new ConverterPelneRexException(localizedEnglish)
			{
				ExceptionCode = "Client-Converter-55F9E511", ResourceKey = "TargetMustBeBoolean", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("TargetMustBeBoolean", CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata();
		}

		/// <summary>
		/// The exception code here is the constant Client-Converter-729140CE, while the ResourceKey
		/// and GetString key use TargetMustBeDouble.
		/// </summary>
		[ExceptionDisplay("Client-Converter-729140CE", "729140CE", "Client", "Converter", "TargetMustBeDouble", "ConverterPelneRexException")]
		public static ConverterPelneRexException TargetMustBeDouble()
		{
			string localizedEnglish = PelneRexExceptions.Converter.TargetMustBeDouble;
			var exception = new ConverterPelneRexException(localizedEnglish)
			{
				ExceptionCode = "Client-Converter-729140CE", ResourceKey = "TargetMustBeDouble", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("TargetMustBeDouble", CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata();
		}

		/// <summary>
		/// Same pattern, for the TargetMustBeVisibility entry under code Client-Converter-92E79AD7.
		/// </summary>
		[ExceptionDisplay("Client-Converter-92E79AD7", "92E79AD7", "Client", "Converter", "TargetMustBeVisibility", "ConverterPelneRexException")]
		public static ConverterPelneRexException TargetMustBeVisibility()
		{
			string localizedEnglish = PelneRexExceptions.Converter.TargetMustBeVisibility;
			var exception = new ConverterPelneRexException(localizedEnglish)
			{
				ExceptionCode = "Client-Converter-92E79AD7", ResourceKey = "TargetMustBeVisibility", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("TargetMustBeVisibility", CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata();
		}

		/// <summary>
		/// Takes no details of the offending type, so the message is the fixed resource text alone.
		/// </summary>
		[ExceptionDisplay("Client-Converter-134D4397", "134D4397", "Client", "Converter", "ThisDataTypeIsNotSupported", "ConverterPelneRexException")]
		public static ConverterPelneRexException ThisDataTypeIsNotSupported()
		{
			string localizedEnglish = PelneRexExceptions.Converter.ThisDataTypeIsNotSupported;
			var exception = new ConverterPelneRexException(localizedEnglish)
			{
				ExceptionCode = "Client-Converter-134D4397", ResourceKey = "ThisDataTypeIsNotSupported", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("ThisDataTypeIsNotSupported", CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata();
		}

		/// <summary>
		/// Same pattern, for the TypeMustBeForAnEnum entry under code Client-Converter-8550D233.
		/// </summary>
		[ExceptionDisplay("Client-Converter-8550D233", "8550D233", "Client", "Converter", "TypeMustBeForAnEnum", "ConverterPelneRexException")]
		public static ConverterPelneRexException TypeMustBeForAnEnum()
		{
			string localizedEnglish = PelneRexExceptions.Converter.TypeMustBeForAnEnum;
			var exception = new ConverterPelneRexException(localizedEnglish)
			{
				ExceptionCode = "Client-Converter-8550D233", ResourceKey = "TypeMustBeForAnEnum", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("TypeMustBeForAnEnum", CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata();
		}

		/// <summary>
		/// Same pattern, for the ValueMustBeOfTypeBoolean entry under code
		/// Client-Converter-73BCB5E6.
		/// </summary>
		[ExceptionDisplay("Client-Converter-73BCB5E6", "73BCB5E6", "Client", "Converter", "ValueMustBeOfTypeBoolean", "ConverterPelneRexException")]
		public static ConverterPelneRexException ValueMustBeOfTypeBoolean()
		{
			string localizedEnglish = PelneRexExceptions.Converter.ValueMustBeOfTypeBoolean;
			var exception = new ConverterPelneRexException(localizedEnglish)
			{
				ExceptionCode = "Client-Converter-73BCB5E6", ResourceKey = "ValueMustBeOfTypeBoolean", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("ValueMustBeOfTypeBoolean", CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata();
		}

		/// <summary>
		/// Same pattern, for the ValueMustBeOfTypeDatabaseKeys entry; its attribute and initializer
		/// both use the code Client-Converter-C5F5B5F.
		/// </summary>
		[ExceptionDisplay("Client-Converter-C5F5B5F", "C5F5B5F", "Client", "Converter", "ValueMustBeOfTypeDatabaseKeys", "ConverterPelneRexException")]
		public static ConverterPelneRexException ValueMustBeOfTypeDatabaseKeys()
		{
			string localizedEnglish = PelneRexExceptions.Converter.ValueMustBeOfTypeDatabaseKeys;
			var exception = new ConverterPelneRexException(localizedEnglish)
			{
				ExceptionCode = "Client-Converter-C5F5B5F", ResourceKey = "ValueMustBeOfTypeDatabaseKeys", ResourceFileName = "Converter", ResourceGroupName = "Client"
			};
			if (!PelneRexExceptions.Converter.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Converter.ResourceManager.GetString("ValueMustBeOfTypeDatabaseKeys", CultureInfo.InvariantCulture);
			}
			// As in every factory, AddMetadata comes last, after all identity fields and any
			// invariant message are in place.
			return exception.AddMetadata();
		}
    }
}
