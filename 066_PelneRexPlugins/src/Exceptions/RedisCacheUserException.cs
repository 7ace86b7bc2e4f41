using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;

namespace PelneRex.Plugins.Exceptions
{
	/// <summary>
	/// User-facing errors raised by the RedisCache plugin. It has only free-text messages, with no
	/// keyed resource entries.
	/// </summary>
	public class RedisCacheUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RedisCacheUserException() : base()
		{
			ResourceFileName = "RedisCache";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			// Suffix 0000000 marks a free-text message; DynamicMessage stands in for a resource
			// key.
			ExceptionCode = "Plugins-RedisCache-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RedisCacheUserException(string message) : base(message)
		{
			ResourceFileName = "RedisCache";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-RedisCache-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RedisCacheUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "RedisCache";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-RedisCache-0000000";
		}

		[ExceptionDisplay("Plugins-RedisCache-0000000", "0000000", "Plugins", "RedisCache", "WithMessage", "RedisCacheUserException")]
		public static new RedisCacheUserException WithMessage(string message)
		{
			// AddMetadata is applied after construction, as in every factory of these classes.
			return new RedisCacheUserException(message).AddMetadata();
		}

		public static new RedisCacheUserException WithMessage(string message, Exception exception)
		{
			return new RedisCacheUserException(message, exception).AddMetadata();
		}
	}
}
