using System;
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Exceptions
{
	/// <summary>
	/// The PlanningUserException is the exception that is thrown for planning errors.
	/// </summary>
	public class PlanningUserException : UserException
	{
		/// <summary>
		/// Constructs the exception with the default message.
		/// </summary>
		public PlanningUserException() : base()
		{
			// Same generic resource defaults as the other constructors, so a directly built
			// planning error still resolves to the "Planning" resource file.
			this.ResourceFileName = "Planning";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Planning-0000000";
		}

		/// <summary>
		/// Constructs the exception with the given exception message.
		/// </summary>
		public PlanningUserException(string message) : base(message)
		{
			this.ResourceFileName = "Planning";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Planning-0000000";
		}

		/// <summary>
		/// Constructs the exception with the given exception message and inner exception.
		/// </summary>
		public PlanningUserException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "Planning";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Planning-0000000";
		}

		/// <summary>
		/// Creates an exception of type PlanningUserException with the given message.
		/// </summary>
		[ExceptionDisplay("Shared-Planning-0000000", "0000000", "Shared", "Planning", "WithMessage", "PlanningUserException")]
		public static PlanningUserException WithMessage(string message)
		{
			return (new PlanningUserException(message)).AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PlanningUserException with the given message and inner exception.
		/// </summary>
		public static PlanningUserException WithMessage(string message, Exception exception)
		{
			return (new PlanningUserException(message, exception)).AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PlanningUserException with the message: 
		/// [[[Shared-Planning-CE5A6397:Planning.ExpressionNotResolved]]]
		/// </summary>
		[ExceptionDisplay("Shared-Planning-CE5A6397", "CE5A6397", "Shared", "Planning", "ExpressionNotResolved", "PlanningUserException")]
		public static PlanningUserException ExpressionNotResolved()
		{
			// Read through the generated accessor, which uses the resource culture, while the
			// invariant copy below is read through ResourceManager.
			string message = Globalization.UserExceptions.Planning.ExpressionNotResolved;
			PlanningUserException ex = new PlanningUserException(message);
			ex.ExceptionCode = "Shared-Planning-CE5A6397";
			ex.ResourceKey = "ExpressionNotResolved";
			ex.ResourceFileName = "Planning";
			ex.ResourceGroupName = "Shared";
			// The invariant copy is skipped under the invariant culture, where Message already
			// holds that text.
			if (!Globalization.UserExceptions.Planning.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = Globalization.UserExceptions.Planning.ResourceManager.GetString("ExpressionNotResolved", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs after code and key are final so the metadata reflects this
			// factory's values.
			return ex.AddMetadata();
		}
	}
}
