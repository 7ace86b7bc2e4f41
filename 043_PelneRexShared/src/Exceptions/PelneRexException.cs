using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared.Globalization;

using System;

namespace PelneRex.Shared.Exceptions;

/// <summary>
/// Base exception class for all PelneRex exceptions.
/// </summary>
[Serializable]
public class PelneRexException : Exception, IPelneRexException, IResource, IInvariantMessage
{
	/// <summary>
	/// Gets the name of the type of this exception as a string.
	/// </summary>
	public string ExceptionTypeName => GetType().Name;

	/// <summary>
	/// The correlation ID of the request that produced this exception (if available).
	/// </summary>
	public Guid? CorrelationId { get; set; }

	/// <summary>
	/// String representation of the user exception.
	/// </summary>
	public override string ToString()
	{
		// Newtonsoft serializes the whole exception, including every public property here, so the
		// returned text is indented JSON rather than the usual type, message and stack trace.
		try
		{
			// Serialization walks every property, including inner exceptions and any object placed
			// in Data, so a value that cannot be serialized, such as one with a reference loop,
			// throws here.
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
		}
		catch (Exception)
		{
			// Falling back to the framework text keeps ToString from ever throwing, which matters
			// because loggers and debuggers call it while another failure is already being
			// handled.
			return base.ToString();
		}
	}

	/// <summary>
	/// Gets the code that identifies this exception.
	/// </summary>
	public string ExceptionCode { get; set; } = string.Empty;

	/// <summary>
	/// The key of the resource string to show when this exception is returned to a user.
	/// </summary>
	public string ResourceKey { get; set; } = string.Empty;

	/// <summary>
	/// The resource file name to get the <see cref="ResourceKey"/> from to show when this exception is returned to a user.
	/// </summary>
	public string ResourceFileName { get; set; } = string.Empty;

	/// <summary>
	/// The resource group name to get the <see cref="ResourceKey"/> from to show when this exception is returned to a user.
	/// </summary>
	public string ResourceGroupName { get; set; } = string.Empty;

	/// <summary>
	/// The English language message to show when this exception is returned to a user.
	/// </summary>
	public string InvariantMessage { get; set; } = string.Empty;

	/// <summary>
	/// Default constructor.
	/// </summary>
	public PelneRexException()
	{
		// Every constructor sets these four defaults so that an exception built without a
		// catalogue factory still reports the generic "DynamicMessage" key and the all-zero code
		// for this file.
		this.ResourceFileName = "PelneRex";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-PelneRex-0000000";
	}

	/// <summary>
	/// Create this exception with a message.
	/// </summary>
	public PelneRexException(string message) : base(message)
	{
		// These must stay identical to the defaults in the parameterless constructor, otherwise
		// the same kind of exception would report different codes depending on which constructor
		// built it.
		this.ResourceFileName = "PelneRex";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-PelneRex-0000000";
	}


	/// <summary>
	/// Create this exception with a message and inner exception.
	/// </summary>
	public PelneRexException(string message, Exception inner) : base(message, inner)
	{
		// The inner exception is passed to the base class only. The resource fields are not copied
		// from it, so a wrapped PelneRexException keeps its own code on InnerException.
		this.ResourceFileName = "PelneRex";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-PelneRex-0000000";
	}

	/// <summary>
	/// Create this exception with a message.
	/// </summary>
	[ExceptionDisplay("Shared-PelneRex-0000000", "0000000", "Shared", "PelneRex", "WithMessage", "PelneRexException")]
	public static PelneRexException WithMessage(string message)
	{
		// The plain message is stored as it is and is not looked up in any resource file, so
		// callers of this overload must localize the text themselves.
		return new PelneRexException(message).AddMetadata();
	}

	/// <summary>
	/// Create this exception with a message and inner exception.
	/// </summary>
	public static PelneRexException WithMessage(string message, Exception exception)
	{
		// This overload has no ExceptionDisplay attribute, unlike the one above, but it sets the
		// same default code through the constructor.
		return new PelneRexException(message, exception).AddMetadata();
	}

	/// <summary>
	/// Each factory below follows the same pattern. The attribute repeats the full code, its short
	/// suffix, the group, the file, the resource key and the owning type, and these must match the
	/// values assigned in the method body.
	/// </summary>
	[ExceptionDisplay("Shared-PelneRex-DA64C51A", "DA64C51A", "Shared", "PelneRex", "ArgumentException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-DA64C51A'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException ArgumentException(object? arg0)
	{
		// The format string comes from the culture-specific resource, so Message holds the
		// localized text. The argument is formatted into it, and a null argument becomes an empty
		// string.
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.ArgumentException, arg0))
		{
			ExceptionCode = "Shared-PelneRex-DA64C51A",
			ResourceKey = "ArgumentException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		// When the resource culture is already invariant, Message is already English and
		// InvariantMessage keeps its empty default. Consumers of InvariantMessage must treat an
		// empty value as meaning "use Message".
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			// GetString with the invariant culture gives the neutral, English text
			// here. If the key is missing it returns null, and string.Format then throws
			// ArgumentNullException while the exception is being built.
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("ArgumentException", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		// AddMetadata is applied last, after all codes and messages are set, so anything it
		// records sees the final values.
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-PelneRex-9448BC8F", "9448BC8F", "Shared", "PelneRex", "ArgumentNullException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-9448BC8F'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException ArgumentNullException(object? arg0)
	{
		// The resource key is the literal "ArgumentNullException", matching the method name.
		// Renaming either one without the resource entry breaks the invariant lookup.
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.ArgumentNullException, arg0))
		{
			ExceptionCode = "Shared-PelneRex-9448BC8F",
			ResourceKey = "ArgumentNullException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("ArgumentNullException", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-PelneRex-B36A7A18", "B36A7A18", "Shared", "PelneRex", "ArgumentOutOfRangeException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-B36A7A18'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException ArgumentOutOfRangeException(object? arg0, object? arg1)
	{
		// The resource string for this key is expected to contain placeholders {0} and {1}. A
		// format string with a higher index would throw FormatException here.
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.ArgumentOutOfRangeException, arg0, arg1))
		{
			ExceptionCode = "Shared-PelneRex-B36A7A18",
			ResourceKey = "ArgumentOutOfRangeException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			// The same two arguments must be passed in the same order as in the localized call, so
			// that both messages describe the same values.
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("ArgumentOutOfRangeException", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-PelneRex-53BB5A23", "53BB5A23", "Shared", "PelneRex", "FailedToGetTheFieldFromTheListOfFieldsProvided", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-53BB5A23'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException FailedToGetTheFieldFromTheListOfFieldsProvided(Exception exception, object? arg0)
	{
		// The caught exception becomes InnerException, while the message uses only arg0. The
		// cause's own text is not merged into Message.
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.FailedToGetTheFieldFromTheListOfFieldsProvided, arg0), exception)
		{
			ExceptionCode = "Shared-PelneRex-53BB5A23",
			ResourceKey = "FailedToGetTheFieldFromTheListOfFieldsProvided",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("FailedToGetTheFieldFromTheListOfFieldsProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-PelneRex-E364CB49", "E364CB49", "Shared", "PelneRex", "IndexOutOfRangeException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-E364CB49'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException IndexOutOfRangeException(Exception exception, object? arg0)
	{
		// As above, the original exception is kept as InnerException for diagnostics. Only arg0
		// appears in the user-facing text.
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.IndexOutOfRangeException, arg0), exception)
		{
			ExceptionCode = "Shared-PelneRex-E364CB49",
			ResourceKey = "IndexOutOfRangeException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("IndexOutOfRangeException", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return ex.AddMetadata();
	}

	/// <summary>
	/// Codes are "Group-File-Suffix". The suffix is a fixed identifier for this message and must
	/// not change once released, because logs and clients match on it.
	/// </summary>
	[ExceptionDisplay("Shared-PelneRex-2B9CEAC7", "2B9CEAC7", "Shared", "PelneRex", "InvalidOperationException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-2B9CEAC7'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException InvalidOperationException(object? arg0)
	{
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.InvalidOperationException, arg0))
		{
			ExceptionCode = "Shared-PelneRex-2B9CEAC7",
			ResourceKey = "InvalidOperationException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("InvalidOperationException", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return ex.AddMetadata();
	}

	/// <summary>
	/// This suffix has seven hex digits, not eight. Any parser of ExceptionCode must not assume a
	/// fixed suffix length.
	/// </summary>
	[ExceptionDisplay("Shared-PelneRex-D35EE82", "D35EE82", "Shared", "PelneRex", "NotImplementedException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-D35EE82'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException NotImplementedException(object? arg0)
	{
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.NotImplementedException, arg0))
		{
			ExceptionCode = "Shared-PelneRex-D35EE82",
			ResourceKey = "NotImplementedException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("NotImplementedException", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return ex.AddMetadata();
	}

	/// <summary>
	/// This suffix also has seven digits, which matches the pattern of the preceding entry.
	/// </summary>
	[ExceptionDisplay("Shared-PelneRex-D8AEA4C", "D8AEA4C", "Shared", "PelneRex", "NotSupportedException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-D8AEA4C'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException NotSupportedException(object? arg0)
	{
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.NotSupportedException, arg0))
		{
			ExceptionCode = "Shared-PelneRex-D8AEA4C",
			ResourceKey = "NotSupportedException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("NotSupportedException", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return ex.AddMetadata();
	}

	/// <summary>
	/// This creates a PelneRexException that carries the message. It does not create a
	/// System.NullReferenceException, so catch blocks that target the framework type will not catch
	/// it.
	/// </summary>
	[ExceptionDisplay("Shared-PelneRex-1040E643", "1040E643", "Shared", "PelneRex", "NullReferenceException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-1040E643'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException NullReferenceException(object? arg0)
	{
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.NullReferenceException, arg0))
		{
			ExceptionCode = "Shared-PelneRex-1040E643",
			ResourceKey = "NullReferenceException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("NullReferenceException", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return ex.AddMetadata();
	}

	/// <summary>
	/// The argument is normally the text that failed to parse. Because it is embedded in Message,
	/// it is also written into the JSON produced by ToString.
	/// </summary>
	[ExceptionDisplay("Shared-PelneRex-FD037C88", "FD037C88", "Shared", "PelneRex", "UriFormatException", "PelneRexException")]

	/// <summary>
	/// Locale-translated message for 'Shared-PelneRex-FD037C88'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static PelneRexException UriFormatException(object? arg0)
	{
		var ex = new PelneRexException(string.Format(PelneRexExceptions.PelneRex.UriFormatException, arg0))
		{
			ExceptionCode = "Shared-PelneRex-FD037C88",
			ResourceKey = "UriFormatException",
			ResourceFileName = "PelneRex",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.PelneRex.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = string.Format(PelneRexExceptions.PelneRex.ResourceManager.GetString("UriFormatException", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return ex.AddMetadata();
	}
}
