/*
 * Defines the user-facing exception for database access errors, whose instances carry a resource
 * file name, resource group, resource key and exception code that identify their message. The
 * constructors all assign the generic code ending in 0000000 under the DynamicMessage key. The
 * static factories create an instance and return it through AddMetadata. DataImportFailed instead
 * reads its text from the DatabaseAccess resources and sets its own code and key.
 */
using System;
using System.Text;
using PelneRex.Shared.Exceptions.Globalization;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;
namespace PelneRex.Shared.Exceptions;

public class DatabaseAccessUserException : UserException
{
	public DatabaseAccessUserException()
	{
		ResourceFileName = "DatabaseAccess";
		ResourceGroupName = "Shared";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Shared-DatabaseAccess-0000000";
	}

	public DatabaseAccessUserException(string message) : base(message)
	{
		ResourceFileName = "DatabaseAccess";
		ResourceGroupName = "Shared";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Shared-DatabaseAccess-0000000";
	}
	public DatabaseAccessUserException(string message, Exception inner) : base(message, inner)
	{
		ResourceFileName = "DatabaseAccess";
		ResourceGroupName = "Shared";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Shared-DatabaseAccess-0000000";
	}

	[ExceptionDisplay("Shared-DatabaseAccess-0000000", "0000000", "Shared", "DatabaseAccess", "WithMessage", "DatabaseAccessUserException")]
	#pragma warning disable CS0618
	public static DatabaseAccessUserException WithMessage(string message)
	#pragma warning restore CS0618
	{
		#pragma warning disable CS0618
		// The caller's text is used as is, under the DynamicMessage key and the generic code that
		// the constructor set.
		return new DatabaseAccessUserException(message).AddMetadata<DatabaseAccessUserException>();
		#pragma warning restore CS0618
	}

	#pragma warning disable CS0618
	public static DatabaseAccessUserException WithMessage(string message, Exception exception)
	#pragma warning restore CS0618
	{
		#pragma warning disable CS0618
		return new DatabaseAccessUserException(message, exception).AddMetadata<DatabaseAccessUserException>();
		#pragma warning restore CS0618
	}

	[ExceptionDisplay("Shared-DatabaseAccess-2A502C36", "2A502C36", "Shared", "DatabaseAccess", "DataImportFailed", "DatabaseAccessUserException")]
	#pragma warning disable CS0618
	public static DatabaseAccessUserException DataImportFailed(Exception exception)
	#pragma warning restore CS0618
	{
		var message = UserExceptions.DatabaseAccess.DataImportFailed;
		#pragma warning disable CS0618
		// The object initializer runs after the constructor, so these values replace the
		// DynamicMessage key and 0000000 code that the constructor assigned.
		var exceptionRef = new DatabaseAccessUserException(message, exception) { ExceptionCode = "Shared-DatabaseAccess-2A502C36", ResourceKey = "DataImportFailed", ResourceFileName = "DatabaseAccess", ResourceGroupName = "Shared" };
		#pragma warning restore CS0618
		// When the resource culture is not the invariant one, the message may be localized, so the
		// invariant-culture text for the same key is stored in InvariantMessage as well; otherwise
		// InvariantMessage is left unset.
		if(!UserExceptions.DatabaseAccess.Culture.IsInvariantUICulture())
		{
			exceptionRef.InvariantMessage = UserExceptions.DatabaseAccess.ResourceManager.GetString("DataImportFailed", System.Globalization.CultureInfo.InvariantCulture);
		}
		return exceptionRef.AddMetadata<DatabaseAccessUserException>();
	}
}
