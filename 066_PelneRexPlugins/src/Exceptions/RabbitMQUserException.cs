using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;

namespace PelneRex.Plugins.Exceptions
{
	/// <summary>
	/// User-facing errors raised by the RabbitMQ plugin. It has only free-text messages, with no
	/// keyed resource entries.
	/// </summary>
	public class RabbitMQUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RabbitMQUserException() : base()
		{
			ResourceFileName = "RabbitMQ";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			// Suffix 0000000 marks a free-text message; DynamicMessage stands in for a resource
			// key.
			ExceptionCode = "Plugins-RabbitMQ-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RabbitMQUserException(string message) : base(message)
		{
			ResourceFileName = "RabbitMQ";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-RabbitMQ-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RabbitMQUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "RabbitMQ";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-RabbitMQ-0000000";
		}

		[ExceptionDisplay("Plugins-RabbitMQ-0000000", "0000000", "Plugins", "RabbitMQ", "WithMessage", "RabbitMQUserException")]
		public static new RabbitMQUserException WithMessage(string message)
		{
			// The attribute above must keep the same code as the constructor.
			return new RabbitMQUserException(message).AddMetadata();
		}

		public static new RabbitMQUserException WithMessage(string message, Exception exception)
		{
			return new RabbitMQUserException(message, exception).AddMetadata();
		}
	}
}
