/*
 * Creates the exceptions the PDW plugin raises toward users. Each constructor stamps the
 * "AzureSQLServerPDW" resource file, the "Plugins" group, the "DynamicMessage" key and the 0000000
 * code. The two WithMessage factories wrap caller text under those defaults and return what
 * AddMetadata gives back.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Localization;

namespace PelneRex.Plugins.Exceptions
{
	public class AzureSQLServerPDWUserException : UserException
	{
		public AzureSQLServerPDWUserException() : base()
		{
			this.ResourceFileName = "AzureSQLServerPDW";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureSQLServerPDW-0000000";
		}

		public AzureSQLServerPDWUserException(string message) : base(message)
		{
			this.ResourceFileName = "AzureSQLServerPDW";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureSQLServerPDW-0000000";
		}

		/// <summary>
		/// This forwards the inner exception to the base and sets the same four values as the other
		/// constructors.
		/// </summary>
		public AzureSQLServerPDWUserException(string message, System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "AzureSQLServerPDW";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureSQLServerPDW-0000000";
		}

		/// <summary>
		/// The message comes straight from the caller, so it is not localized here.
		/// </summary>
		[ExceptionDisplay(@"Plugins-AzureSQLServerPDW-0000000", @"0000000", @"Plugins", @"AzureSQLServerPDW", @"WithMessage", @"AzureSQLServerPDWUserException")]
		public static AzureSQLServerPDWUserException WithMessage(string message)
		{
			return new AzureSQLServerPDWUserException(message).AddMetadata<AzureSQLServerPDWUserException>();
		}

		/// <summary>
		/// Same as above, but this overload also keeps the causing exception.
		/// </summary>
		public static AzureSQLServerPDWUserException WithMessage(string message, System.Exception exception)
		{
			return new AzureSQLServerPDWUserException(message, exception).AddMetadata<AzureSQLServerPDWUserException>();
		}

	}
}
