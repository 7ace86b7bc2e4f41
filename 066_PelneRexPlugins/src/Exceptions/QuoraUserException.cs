using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;

namespace PelneRex.Plugins.Exceptions
{
	/// <summary>
	/// User-facing errors raised by the Quora plugin. It has only free-text messages, with no keyed
	/// resource entries.
	/// </summary>
	public class QuoraUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public QuoraUserException() : base()
		{
			ResourceFileName = "Quora";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			// Suffix 0000000 marks a free-text message; DynamicMessage stands in for a resource
			// key.
			ExceptionCode = "Plugins-Quora-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public QuoraUserException(string message) : base(message)
		{
			ResourceFileName = "Quora";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Quora-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public QuoraUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "Quora";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Quora-0000000";
		}

		[ExceptionDisplay("Plugins-Quora-0000000", "0000000", "Plugins", "Quora", "WithMessage", "QuoraUserException")]
		public static new QuoraUserException WithMessage(string message)
		{
			// AddMetadata runs after construction, so the properties set in the constructor are
			// already in place.
			return new QuoraUserException(message).AddMetadata();
		}

		public static new QuoraUserException WithMessage(string message, Exception exception)
		{
			return new QuoraUserException(message, exception).AddMetadata();
		}
	}
}
