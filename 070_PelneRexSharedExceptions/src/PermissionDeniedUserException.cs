/*
 * Builds exceptions for denied actions, each tagged with an exception code, a resource key, a
 * resource file name and a resource group, so its text can be traced to one entry in the
 * PermissionDenied resources. Each named factory formats its message from the resource text in the
 * current resource culture. It creates the exception through the message constructor and then
 * overwrites the default tags that constructor set. When that culture is not invariant, it also
 * stores an InvariantMessage formatted from the invariant text of the same entry. Every factory
 * returns the result of AddMetadata, and the Details property adds a perm attribute carrying
 * RequiredPermission to the base XML form and reads it back when assigned.
 */
using System;
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using Newtonsoft.Json;
using System.Xml.Linq;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Exceptions
{
	/// <summary>
	/// The PermissionDeniedUserException is thrown when a user attempts to perform an action that they do not have permission to perform.
	/// </summary>
	public class PermissionDeniedUserException : UserException
	{
		/// <summary>
		/// Constructs the exception with the default message.
		/// </summary>
		public PermissionDeniedUserException() : base()
		{
			// These are the defaults used when a caller builds the exception directly. The
			// DynamicMessage key and the code ending in 0000000 match what the WithMessage
			// factory's ExceptionDisplay attribute lists, and each named factory below replaces
			// all four values.
			this.ResourceFileName = "PermissionDenied";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-PermissionDenied-0000000";
		}

		/// <summary>
		/// Constructs the exception with the given exception message.
		/// </summary>
		public PermissionDeniedUserException(string message) : base(message)
		{
			// Same four defaults as the parameterless constructor. The caller's message goes to
			// the base class unchanged, so no resource lookup or formatting happens on this path.
			this.ResourceFileName = "PermissionDenied";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-PermissionDenied-0000000";
		}

		/// <summary>
		/// Constructs the exception with the given exception message and inner exception.
		/// </summary>
		public PermissionDeniedUserException(string message, Exception inner) : base(message, inner)
		{
			// The inner exception is handed to the base constructor along with the message, and
			// the tags are again the dynamic-message defaults.
			this.ResourceFileName = "PermissionDenied";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-PermissionDenied-0000000";
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the given message.
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-0000000", "0000000", "Shared", "PermissionDenied", "WithMessage", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException WithMessage(string message)
		{
			// No resource lookup happens here. The caller's text becomes the message and the
			// constructor defaults stay in place, and AddMetadata runs before the exception is
			// handed back.
			return (new PermissionDeniedUserException(message)).AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the given message and inner exception.
		/// </summary>
		public static PermissionDeniedUserException WithMessage(string message, Exception exception)
		{
			// Same as the single-argument overload, except that the inner exception is kept, so
			// the original failure stays reachable from the returned exception.
			return (new PermissionDeniedUserException(message, exception)).AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-D79157A6:PermissionDenied.ChangePasswordForUserDenied]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-D79157A6", "D79157A6", "Shared", "PermissionDenied", "ChangePasswordForUserDenied", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException ChangePasswordForUserDenied(object arg0)
		{
			// The current-culture resource text is the format template. For a template "Denied for
			// {0}" with arg0 = 7, the message is "Denied for 7". A null arg0 formats as an empty
			// string, and a placeholder above {0} throws FormatException because only one argument
			// is passed.
			string message = string.Format(Globalization.UserExceptions.PermissionDenied.ChangePasswordForUserDenied, arg0);
			// The constructor first sets the dynamic-message defaults. The four assignments that
			// follow overwrite them, so they must stay after construction.
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			// This code matches the first argument of the ExceptionDisplay attribute on this
			// method, so changing one without the other leaves them out of step.
			ex.ExceptionCode = "Shared-PermissionDenied-D79157A6";
			// The key is the same name passed to GetString below, so the shown message and the
			// invariant message come from one resource entry.
			ex.ResourceKey = "ChangePasswordForUserDenied";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			// A second lookup is made only when the resource culture is not invariant. Otherwise
			// the message above already holds the invariant text, and this factory does not assign
			// InvariantMessage.
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// GetString with the invariant culture argument reads the invariant text,
				// whatever the current UI culture.
				ex.InvariantMessage = string.Format(Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("ChangePasswordForUserDenied", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			// AddMetadata runs after every tag is assigned, so anything it reads sees this
			// factory's code and key rather than the constructor defaults.
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-D68CEB34:PermissionDenied.PermissionDeniedToUser]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-D68CEB34", "D68CEB34", "Shared", "PermissionDenied", "PermissionDeniedToUser", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException PermissionDeniedToUser(object arg0)
		{
			// Same single-placeholder pattern as ChangePasswordForUserDenied. arg0 is formatted by
			// string.Format with the current culture.
			string message = string.Format(Globalization.UserExceptions.PermissionDenied.PermissionDeniedToUser, arg0);
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			// The key must name an existing entry in the PermissionDenied resources, or the
			// GetString call below returns null instead of text.
			ex.ExceptionCode = "Shared-PermissionDenied-D68CEB34";
			ex.ResourceKey = "PermissionDeniedToUser";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// Only the template is invariant here. string.Format without a provider still
				// formats arg0 with the current culture, so a decimal 1.5 under a comma-decimal
				// culture appears as "1,5" in both messages.
				ex.InvariantMessage = string.Format(Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("PermissionDeniedToUser", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			// Returned only after the optional invariant text is set, so AddMetadata sees both
			// messages when the culture is not invariant.
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-C1F44A2C:PermissionDenied.PermissionDeniedToUserWithPermissionName]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-C1F44A2C", "C1F44A2C", "Shared", "PermissionDenied", "PermissionDeniedToUserWithPermissionName", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException PermissionDeniedToUserWithPermissionName(object arg0, object arg1)
		{
			// Two placeholders: arg0 fills {0} and arg1 fills {1}. For a template "{0} lacks {1}"
			// with arg0 = "u1" and arg1 = "Read", the result is "u1 lacks Read".
			string message = string.Format(Globalization.UserExceptions.PermissionDenied.PermissionDeniedToUserWithPermissionName, arg0, arg1);
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			// The code and key are set together, and both must match the ExceptionDisplay
			// attribute above this method.
			ex.ExceptionCode = "Shared-PermissionDenied-C1F44A2C";
			ex.ResourceKey = "PermissionDeniedToUserWithPermissionName";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// Both arguments are passed again in the same order, so the two messages stay
				// parallel. A template with more than two placeholders would throw FormatException
				// here or above.
				ex.InvariantMessage = string.Format(Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("PermissionDeniedToUserWithPermissionName", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-1FA8BAC:PermissionDenied.UserDoNotHaveAnyPermissionAssigned]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-1FA8BAC", "1FA8BAC", "Shared", "PermissionDenied", "UserDoNotHaveAnyPermissionAssigned", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException UserDoNotHaveAnyPermissionAssigned(object arg0)
		{
			// Single-argument entry, built the same way as PermissionDeniedToUser.
			string message = string.Format(Globalization.UserExceptions.PermissionDenied.UserDoNotHaveAnyPermissionAssigned, arg0);
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			// The code in the tag and the code in the attribute above must change together.
			ex.ExceptionCode = "Shared-PermissionDenied-1FA8BAC";
			ex.ResourceKey = "UserDoNotHaveAnyPermissionAssigned";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// Formats the invariant template with the same arg0 used for the shown message.
				ex.InvariantMessage = string.Format(Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("UserDoNotHaveAnyPermissionAssigned", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-C7B1D5B4:PermissionDenied.UserDonotHavePermissionAssigned]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-C7B1D5B4", "C7B1D5B4", "Shared", "PermissionDenied", "UserDonotHavePermissionAssigned", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException UserDonotHavePermissionAssigned(object arg0)
		{
			// Another single-argument entry; only the resource property, key and code differ from
			// the factory above.
			string message = string.Format(Globalization.UserExceptions.PermissionDenied.UserDonotHavePermissionAssigned, arg0);
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-C7B1D5B4";
			ex.ResourceKey = "UserDonotHavePermissionAssigned";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// Same invariant lookup as above, keyed by this method's resource name.
				ex.InvariantMessage = string.Format(Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("UserDonotHavePermissionAssigned", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-9CA03D77:PermissionDenied.UserIsNotClusterAdmin]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-9CA03D77", "9CA03D77", "Shared", "PermissionDenied", "UserIsNotClusterAdmin", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException UserIsNotClusterAdmin()
		{
			// With no arguments, the resource text is used as is, without string.Format. Braces in
			// this entry are therefore not read as placeholders and cannot cause a
			// FormatException.
			string message = Globalization.UserExceptions.PermissionDenied.UserIsNotClusterAdmin;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			// Tags for this entry; they overwrite the constructor defaults just like the formatted
			// factories.
			ex.ExceptionCode = "Shared-PermissionDenied-9CA03D77";
			ex.ResourceKey = "UserIsNotClusterAdmin";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// The invariant text is stored unformatted, matching the message above. GetString
				// returns null if the invariant resources lack this key.
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("UserIsNotClusterAdmin", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-5874229:PermissionDenied.UserPermissions]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-5874229", "5874229", "Shared", "PermissionDenied", "UserPermissions", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException UserPermissions()
		{
			// Parameterless entry, built like UserIsNotClusterAdmin.
			string message = Globalization.UserExceptions.PermissionDenied.UserPermissions;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			// This code must match the ExceptionDisplay attribute on this method.
			ex.ExceptionCode = "Shared-PermissionDenied-5874229";
			ex.ResourceKey = "UserPermissions";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// Invariant copy of the same entry, read without formatting.
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("UserPermissions", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-4C84A369:PermissionDenied.YouDoNotHavePermissionToApproveFiles]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-4C84A369", "4C84A369", "Shared", "PermissionDenied", "YouDoNotHavePermissionToApproveFiles", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToApproveFiles()
		{
			// Every parameterless factory from here on follows the same steps. Only the code and
			// resource key differ, and both must be kept in line with the method's
			// ExceptionDisplay attribute.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToApproveFiles;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-4C84A369";
			ex.ResourceKey = "YouDoNotHavePermissionToApproveFiles";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// Reads the invariant text for the key assigned just above.
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToApproveFiles", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-EA8BFEDB:PermissionDenied.YouDoNotHavePermissionToEditCustomSQLExpressions]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-EA8BFEDB", "EA8BFEDB", "Shared", "PermissionDenied", "YouDoNotHavePermissionToEditCustomSQLExpressions", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToEditCustomSQLExpressions()
		{
			// The resource property read here and the key string given to GetString name the same
			// entry. Renaming one without the other would make the two messages come from
			// different entries.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToEditCustomSQLExpressions;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-EA8BFEDB";
			ex.ResourceKey = "YouDoNotHavePermissionToEditCustomSQLExpressions";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// Skipped for an invariant resource culture, so InvariantMessage is not assigned
				// by this factory then.
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToEditCustomSQLExpressions", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-9E675108:PermissionDenied.YouDoNotHavePermissionToWorkWithDynamicAssets]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-9E675108", "9E675108", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithDynamicAssets", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithDynamicAssets()
		{
			// Same parameterless steps; the message is the current-culture text of this entry.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToWorkWithDynamicAssets;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-9E675108";
			ex.ResourceKey = "YouDoNotHavePermissionToWorkWithDynamicAssets";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				// Invariant lookup for the same key as ResourceKey.
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithDynamicAssets", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-71F36E69:PermissionDenied.YouDoNotHavePermissionToWorkWithFileAssets]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-71F36E69", "71F36E69", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithFileAssets", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithFileAssets()
		{
			// Same parameterless steps as the factories above.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToWorkWithFileAssets;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-71F36E69";
			ex.ResourceKey = "YouDoNotHavePermissionToWorkWithFileAssets";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithFileAssets", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata follows the tag assignments here as in every other factory.
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-A66CAD8C:PermissionDenied.YouDoNotHavePermissionToWorkWithGoalDrivenAssets]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-A66CAD8C", "A66CAD8C", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithGoalDrivenAssets", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithGoalDrivenAssets()
		{
			// Same parameterless steps; only the entry differs.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToWorkWithGoalDrivenAssets;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-A66CAD8C";
			ex.ResourceKey = "YouDoNotHavePermissionToWorkWithGoalDrivenAssets";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithGoalDrivenAssets", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata, like the other factories.
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-9CBD39B8:PermissionDenied.YouDoNotHavePermissionToWorkWithHTMLAssets]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-9CBD39B8", "9CBD39B8", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithHTMLAssets", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithHTMLAssets()
		{
			// Same parameterless steps; this entry's code and key are assigned next.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToWorkWithHTMLAssets;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-9CBD39B8";
			ex.ResourceKey = "YouDoNotHavePermissionToWorkWithHTMLAssets";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithHTMLAssets", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata again runs last.
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-C03C764C:PermissionDenied.YouDoNotHavePermissionToWorkWithImageAssets]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-C03C764C", "C03C764C", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithImageAssets", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithImageAssets()
		{
			// Same parameterless steps as above.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToWorkWithImageAssets;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-C03C764C";
			ex.ResourceKey = "YouDoNotHavePermissionToWorkWithImageAssets";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithImageAssets", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-693AD325:PermissionDenied.YouDoNotHavePermissionToWorkWithTableAssets]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-693AD325", "693AD325", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithTableAssets", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithTableAssets()
		{
			// Same parameterless steps as above.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToWorkWithTableAssets;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-693AD325";
			ex.ResourceKey = "YouDoNotHavePermissionToWorkWithTableAssets";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithTableAssets", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-CEB0C5B2:PermissionDenied.YouDoNotHavePermissionToWorkWithTextAssets]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-CEB0C5B2", "CEB0C5B2", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithTextAssets", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithTextAssets()
		{
			// Same parameterless steps as above.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToWorkWithTextAssets;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-CEB0C5B2";
			ex.ResourceKey = "YouDoNotHavePermissionToWorkWithTextAssets";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithTextAssets", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return ex.AddMetadata();
		}

		/// <summary>
		/// Creates an exception of type PermissionDeniedUserException with the message: 
		/// [[[Shared-PermissionDenied-17311075:PermissionDenied.YouDoNotHavePermissionToWorkWithWebFormAssets]]]
		/// </summary>
		[ExceptionDisplay("Shared-PermissionDenied-17311075", "17311075", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithWebFormAssets", "PermissionDeniedUserException")]
		public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithWebFormAssets()
		{
			// Last parameterless factory, built the same way as the others.
			string message = Globalization.UserExceptions.PermissionDenied.YouDoNotHavePermissionToWorkWithWebFormAssets;
			PermissionDeniedUserException ex = new PermissionDeniedUserException(message);
			ex.ExceptionCode = "Shared-PermissionDenied-17311075";
			ex.ResourceKey = "YouDoNotHavePermissionToWorkWithWebFormAssets";
			ex.ResourceFileName = "PermissionDenied";
			ex.ResourceGroupName = "Shared";
			if (!Globalization.UserExceptions.PermissionDenied.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = Globalization.UserExceptions.PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithWebFormAssets", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata, which completes the factory list.
			return ex.AddMetadata();
		}
		/// <summary>
		/// The required permission that was denied.
		/// </summary>
		public string RequiredPermission { get; set; }

		/// <summary>
		/// Json.NET skips Details when serializing, so the XML form, including perm, does not
		/// appear in this exception's JSON output. RequiredPermission itself is not excluded.
		/// </summary>
		[JsonIgnore]
		public override XElement Details
		{
			// Adds perm on top of whatever the base Details element holds and returns that same
			// element.
			get
			{
				// The element comes from the base class and is changed in place before it is
				// returned.
				var element = base.Details;
				// SetAttributeValue replaces an existing perm. When RequiredPermission is null it
				// removes the attribute instead, so an unset permission leaves no perm in the
				// element.
				element.SetAttributeValue("perm", this.RequiredPermission);
				return element;
			}
			// Reads perm back, so a round trip through Details restores RequiredPermission. Only
			// this attribute is applied, and base.Details is not assigned in this setter.
			set
			{
				// The assigned element is read directly. A null value throws
				// NullReferenceException at the Attribute call below.
				var element = value;
				// Without a perm attribute, RequiredPermission keeps its current value rather than
				// being cleared.
				if (element.Attribute("perm") != null)
				{
					// The attribute text is copied as a string, so perm="Files.Approve" sets
					// RequiredPermission to "Files.Approve".
					this.RequiredPermission = element.Attribute("perm")?.Value;
				}
			}
		}
	}
}
