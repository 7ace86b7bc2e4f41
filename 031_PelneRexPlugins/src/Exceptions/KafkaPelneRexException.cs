/*
 * Provides the Kafka plugin-area exception type on PelneRexException. The constructors assign
 * Kafka defaults, the DynamicMessage key and the generic code. The WithMessage factories wrap
 * caller text, optionally with an inner exception. The connector-object factory replaces those
 * values with its own code and key, reads its text from the Kafka resource class, stores an
 * invariant-culture copy when the resource culture is not invariant, and returns the instance
 * after AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context

namespace PelneRex.Plugins.Exceptions
{
	public class KafkaPelneRexException : PelneRexException
	{
		/// <summary>
		/// These four assignments are repeated in each constructor, so changing a default means
		/// editing all three.
		/// </summary>
		public KafkaPelneRexException() : base()
		{
			this.ResourceFileName = "Kafka";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Kafka-0000000";
		}

		public KafkaPelneRexException(string message) : base(message)
		{
			this.ResourceFileName = "Kafka";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Kafka-0000000";
		}

		public KafkaPelneRexException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "Kafka";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Kafka-0000000";
		}

		[ExceptionDisplay("Plugins-Kafka-0000000", "0000000", "Plugins", "Kafka", "WithMessage", "KafkaPelneRexException")]
		public static KafkaPelneRexException WithMessage(string message)
		{
			// The generic code and DynamicMessage key stay in place, because the caller supplies
			// the text rather than a resource entry.
			return new KafkaPelneRexException(message).AddMetadata<KafkaPelneRexException>();
		}

		public static KafkaPelneRexException WithMessage(string message, Exception exception)
		{
			return new KafkaPelneRexException(message, exception).AddMetadata<KafkaPelneRexException>();
		}

		/// <summary>
		/// This factory takes no inner exception, so any underlying error is not attached to the
		/// instance it returns.
		/// </summary>
		[ExceptionDisplay("Plugins-Kafka-ADF02231", "ADF02231", "Plugins", "Kafka", "FailedToCreateANewKafkaConnectorObject", "KafkaPelneRexException")]
		public static KafkaPelneRexException FailedToCreateANewKafkaConnectorObject()
		{
			// The initializer's ResourceKey must equal the resource property used for Message, so
			// that the localized and invariant texts come from the same entry.
			var __result = new KafkaPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Kafka.FailedToCreateANewKafkaConnectorObject) { ExceptionCode = "Plugins-Kafka-ADF02231", ResourceKey = "FailedToCreateANewKafkaConnectorObject", ResourceFileName = "Kafka", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Kafka.Culture))
			{
				// Only this branch sets InvariantMessage.
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Kafka.ResourceManager.GetString("FailedToCreateANewKafkaConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<KafkaPelneRexException>();
		}
	}
}
