/*
 * Creates the exceptions the Redis cache plugin raises toward users. All three constructors stamp
 * "AzureRedisCache" and "Plugins" as resource file and group, along with the "DynamicMessage" key
 * and the 0000000 code. The WithMessage factories wrap caller text under those defaults and return
 * the result of AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Localization;

namespace PelneRex.Plugins.Exceptions
{
	public class AzureRedisCacheUserException : UserException
	{
		public AzureRedisCacheUserException() : base()
		{
			this.ResourceFileName = "AzureRedisCache";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureRedisCache-0000000";
		}

		public AzureRedisCacheUserException(string message) : base(message)
		{
			this.ResourceFileName = "AzureRedisCache";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureRedisCache-0000000";
		}

		/// <summary>
		/// The inner exception goes to the base unchanged. The four assignments match the other
		/// constructors.
		/// </summary>
		public AzureRedisCacheUserException(string message, System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "AzureRedisCache";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureRedisCache-0000000";
		}

		/// <summary>
		/// There is no resource lookup, so the message is whatever the caller supplies.
		/// </summary>
		[ExceptionDisplay(@"Plugins-AzureRedisCache-0000000", @"0000000", @"Plugins", @"AzureRedisCache", @"WithMessage", @"AzureRedisCacheUserException")]
		public static AzureRedisCacheUserException WithMessage(string message)
		{
			return new AzureRedisCacheUserException(message).AddMetadata<AzureRedisCacheUserException>();
		}

		/// <summary>
		/// This overload also keeps the causing exception.
		/// </summary>
		public static AzureRedisCacheUserException WithMessage(string message, System.Exception exception)
		{
			return new AzureRedisCacheUserException(message, exception).AddMetadata<AzureRedisCacheUserException>();
		}

	}
}
