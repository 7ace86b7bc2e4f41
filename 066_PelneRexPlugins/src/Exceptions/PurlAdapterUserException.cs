using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;

namespace PelneRex.Plugins.Exceptions
{
	/// <summary>
	/// User-facing errors raised by the PurlAdapter plugin. It has only free-text messages, with no
	/// keyed resource entries.
	/// </summary>
	public class PurlAdapterUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public PurlAdapterUserException() : base()
		{
			ResourceFileName = "PurlAdapter";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			// Suffix 0000000 marks a free-text message; DynamicMessage stands in for a resource
			// key.
			ExceptionCode = "Plugins-PurlAdapter-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public PurlAdapterUserException(string message) : base(message)
		{
			ResourceFileName = "PurlAdapter";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-PurlAdapter-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public PurlAdapterUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "PurlAdapter";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-PurlAdapter-0000000";
		}

		/// <summary>
		/// Only the single-argument overload carries the display attribute; both overloads produce
		/// the same code.
		/// </summary>
		[ExceptionDisplay("Plugins-PurlAdapter-0000000", "0000000", "Plugins", "PurlAdapter", "WithMessage", "PurlAdapterUserException")]
		public static new PurlAdapterUserException WithMessage(string message)
		{
			return new PurlAdapterUserException(message).AddMetadata();
		}

		public static new PurlAdapterUserException WithMessage(string message, Exception exception)
		{
			return new PurlAdapterUserException(message, exception).AddMetadata();
		}
	}
}
