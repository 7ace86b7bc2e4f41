/*
 * Creates the exceptions the SQL database plugin raises toward users. The constructors stamp the
 * "AzureSQLDatabase" file, the "Plugins" group, the "DynamicMessage" key and the 0000000 code.
 * WithMessage wraps caller text under those defaults. The two named factories read a fixed message
 * from the resource class and overwrite key and code in an initializer. When the resource culture
 * is not invariant, they also store the invariant-culture text in InvariantMessage.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Localization;

namespace PelneRex.Plugins.Exceptions
{
	public class AzureSQLDatabaseUserException : UserException
	{
		public AzureSQLDatabaseUserException() : base()
		{
			this.ResourceFileName = "AzureSQLDatabase";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureSQLDatabase-0000000";
		}

		public AzureSQLDatabaseUserException(string message) : base(message)
		{
			this.ResourceFileName = "AzureSQLDatabase";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureSQLDatabase-0000000";
		}

		/// <summary>
		/// This constructor forwards the inner exception. The defaults it sets are later
		/// overwritten by the initializer in DataImportFailed.
		/// </summary>
		public AzureSQLDatabaseUserException(string message, System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "AzureSQLDatabase";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureSQLDatabase-0000000";
		}

		[ExceptionDisplay(@"Plugins-AzureSQLDatabase-0000000", @"0000000", @"Plugins", @"AzureSQLDatabase", @"WithMessage", @"AzureSQLDatabaseUserException")]
		public static AzureSQLDatabaseUserException WithMessage(string message)
		{
			return new AzureSQLDatabaseUserException(message).AddMetadata<AzureSQLDatabaseUserException>();
		}

		public static AzureSQLDatabaseUserException WithMessage(string message, System.Exception exception)
		{
			return new AzureSQLDatabaseUserException(message, exception).AddMetadata<AzureSQLDatabaseUserException>();
		}

		/// <summary>
		/// The code suffix here has seven characters. It is repeated verbatim in the initializer
		/// below and must stay identical there.
		/// </summary>
		[ExceptionDisplay(@"Plugins-AzureSQLDatabase-136B878", @"136B878", @"Plugins", @"AzureSQLDatabase", @"AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", @"AzureSQLDatabaseUserException")]
		public static AzureSQLDatabaseUserException AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
		{
			// This reads the generated resource property, which resolves the text under the
			// resource class's Culture. That text becomes Exception.Message.
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureSQLDatabase.AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
			var exception2 = new AzureSQLDatabaseUserException(messageInvariant) {ExceptionCode = @"Plugins-AzureSQLDatabase-136B878", ResourceKey = "AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", ResourceFileName = "AzureSQLDatabase", ResourceGroupName = "Plugins"} ;
			// When Culture is invariant, the extra lookup is skipped because the text read above
			// already came from that culture.
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureSQLDatabase.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureSQLDatabase.ResourceManager.GetString("AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<AzureSQLDatabaseUserException>();
		}

		/// <summary>
		/// This is the only named factory in the file that takes an exception, and it keeps that
		/// exception as the inner cause.
		/// </summary>
		[ExceptionDisplay(@"Plugins-AzureSQLDatabase-2A502C36", @"2A502C36", @"Plugins", @"AzureSQLDatabase", @"DataImportFailed", @"AzureSQLDatabaseUserException")]
		public static AzureSQLDatabaseUserException DataImportFailed(System.Exception @exception)
		{
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureSQLDatabase.DataImportFailed;
			// The initializer runs after the two-argument constructor, so the key becomes
			// "DataImportFailed" while InnerException keeps the exception passed in.
			var exception2 = new AzureSQLDatabaseUserException(messageInvariant, @exception) {ExceptionCode = @"Plugins-AzureSQLDatabase-2A502C36", ResourceKey = "DataImportFailed", ResourceFileName = "AzureSQLDatabase", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureSQLDatabase.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureSQLDatabase.ResourceManager.GetString("DataImportFailed", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata is applied last, after all four fields and InvariantMessage are set.
			return exception2.AddMetadata<AzureSQLDatabaseUserException>();
		}

	}
}
