using Newtonsoft.Json;

using PelneRex.Shared.Exceptions.Globalization;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared.Globalization;

using System;
using System.Xml.Linq;

namespace PelneRex.Shared.Exceptions;

/// <summary>
/// Base exception class to use for exceptions that are thrown out to the user.
/// </summary>
public class UserException : PelneRexException
{
	/// <summary>
	/// Creates a new UserException.
	/// </summary>
	public UserException(
		Message message)
		: base(message.Code)
	{
		// The message's Code is passed to the base class as the exception text, and the full
		// Message object is kept separately. The resource defaults of PelneRexException still
		// apply here, because this constructor does not overwrite them.
		this.UserMessage = message;
	}

	/// <summary>
	/// Creates a new UserException with an inner exception.
	/// </summary>
	public UserException(
		Message message,
		Exception inner)
		: base(message.Code, inner)
	{
		// As above, this constructor leaves ResourceFileName as "PelneRex" and the code as
		// "Shared-PelneRex-0000000". It does not use the "User" defaults.
		this.UserMessage = message;
	}
	/// <summary>
	/// Gets the details of this exception (assembly and type name); setting it has no effect.
	/// </summary>
	[JsonIgnore]
	public virtual XElement Details
	{
		// A new element is built on every read from the runtime type, so subclasses report their
		// own assembly and type without having to override this.
		get
		{
			var number = new XElement(
				"Dtl");
			// GetType() reflects the most derived class, so a subclass instance records its own
			// assembly and not this file's assembly.
			number.SetAttributeValue("assm", this.GetType().Assembly.GetName().Name);
			number.SetAttributeValue("type", this.GetType().FullName);
			return number;
		}
		// The empty setter lets serializers and binders assign this property without failing. The
		// assigned value is discarded.
		set { }
	}

	/// <summary>
	/// The message for this user exception
	/// </summary>
	public Message UserMessage { get; set; }

	/// <summary>
	/// Indicates whether or not this exception type supports localization.
	/// </summary>
	public virtual bool SupportsLocalization()
	{
		// Localization depends only on whether a message code is present. A null UserMessage or an
		// empty Code both yield false.
		if (!string.IsNullOrEmpty(this.UserMessage?.Code))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Default constructor.
	/// </summary>
	public UserException() : base()
	{
		// These "User" defaults apply only to the string-based constructors. The Message-based
		// constructors keep the base defaults.
		this.ResourceFileName = "User";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-User-0000000";
	}

	/// <summary>
	/// Create this exception with a message.
	/// </summary>
	public UserException(
		string message)
		: base(message)
	{
		this.ResourceFileName = "User";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-User-0000000";
	}


	/// <summary>
	/// Create this exception with a message and inner exception.
	/// </summary>
	public UserException(
		string message,
		Exception inner)
		: base(message, inner)
	{
		this.ResourceFileName = "User";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-User-0000000";
	}

	/// <summary>
	/// Create this exception with a message.
	/// </summary>
	[ExceptionDisplay("Shared-User-0000000", "0000000", "Shared", "User", "WithMessage", "UserException")]
	public static UserException WithMessage(string message)
	{
		// Only the string constructor sets the "Shared-User-0000000" code, so this factory and the
		// attribute agree.
		return new UserException(message).AddMetadata();
	}

	/// <summary>
	/// Create this exception with a message and inner exception.
	/// </summary>
	public static UserException WithMessage(string message, Exception exception)
	{
		return new UserException(message, exception).AddMetadata();
	}

	[ExceptionDisplay("Shared-User-EB585414", "EB585414", "Shared", "User", "NewMessageCannotHaveAnExpiryDateInThePast", "UserException")]

	/// <summary>
	/// Locale-translated message for 'Shared-User-EB585414'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static UserException NewMessageCannotHaveAnExpiryDateInThePast()
	{
		// This resource has no format arguments, so the text is used directly and braces in it are
		// not interpreted.
		var ex = new UserException(UserExceptions.User.NewMessageCannotHaveAnExpiryDateInThePast)
		{
			ExceptionCode = "Shared-User-EB585414",
			ResourceKey = "NewMessageCannotHaveAnExpiryDateInThePast",
			ResourceFileName = "User",
			ResourceGroupName = "Shared"
		};
		if (!UserExceptions.User.Culture.IsInvariantUICulture())
		{
			// If the key is missing, InvariantMessage becomes null rather than empty, because
			// there is no string.Format to throw.
			ex.InvariantMessage = UserExceptions.User.ResourceManager.GetString("NewMessageCannotHaveAnExpiryDateInThePast", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-User-B2E0EFCE", "B2E0EFCE", "Shared", "User", "ParentFolderIsNotAvailable", "UserException")]

	/// <summary>
	/// Locale-translated message for 'Shared-User-B2E0EFCE'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static UserException ParentFolderIsNotAvailable()
	{
		var ex = new UserException(UserExceptions.User.ParentFolderIsNotAvailable)
		{
			ExceptionCode = "Shared-User-B2E0EFCE",
			ResourceKey = "ParentFolderIsNotAvailable",
			ResourceFileName = "User",
			ResourceGroupName = "Shared"
		};
		if (!UserExceptions.User.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = UserExceptions.User.ResourceManager.GetString("ParentFolderIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}
}
