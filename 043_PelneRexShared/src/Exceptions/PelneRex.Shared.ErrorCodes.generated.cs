namespace PelneRex.Shared.Exceptions
{
	/// <summary>
	/// MiscellaneousUserException
    ///
    /// Resource file: Miscellaneous
	/// </summary>
	public class MiscellaneousUserException : global::PelneRex.Shared.Exceptions.UserException
	{
		/// <summary>
        /// Constructs an MiscellaneousUserException
		/// </summary>
		public MiscellaneousUserException() : base()
		{
			// Every constructor assigns the same four defaults, marking an exception built
			// directly as a free-text "DynamicMessage" with the group's 0000000 code. Factory
			// methods with a fixed code overwrite all four afterwards.
			this.ResourceFileName = "Miscellaneous";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Miscellaneous-0000000";
		}

		/// <summary>
        /// Constructs an MiscellaneousUserException
		/// </summary>
		/// <param name="message">The message to set on the exception.</param>
		public MiscellaneousUserException(string message) : base(message)
		{
			this.ResourceFileName = "Miscellaneous";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Miscellaneous-0000000";
		}

		/// <summary>
        /// Constructs an MiscellaneousUserException
		/// </summary>
		/// <param name="message">The message to set on the exception.</param>
		/// <param name="inner">The inner exception.</param>
		public MiscellaneousUserException(string message, global::System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "Miscellaneous";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Miscellaneous-0000000";
		}

		/// <summary>
		/// Constructs an MiscellaneousUserException with a specific error message.
		/// </summary>
		/// <param name="message">The error message to show to the user.</param>
        /// <returns>MiscellaneousUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-Miscellaneous-0000000", "0000000", "Shared", "Miscellaneous", "WithMessage", "MiscellaneousUserException")]
		public static global::PelneRex.Shared.Exceptions.MiscellaneousUserException WithMessage(string message)
		{
			// Free-text messages get no InvariantMessage, since there is no resource key to look
			// up a culture-neutral version; the caller's text is used as is.
			return new global::PelneRex.Shared.Exceptions.MiscellaneousUserException(message).AddMetadata<MiscellaneousUserException>();
		}

		/// <summary>
		/// Constructs an MiscellaneousUserException with a specific error message and inner exception.
		/// </summary>
		/// <param name="message">The error message to show to the user.</param>
		/// <param name="exception">The inner exception.</param>
        /// <returns>MiscellaneousUserException</returns>
		public static global::PelneRex.Shared.Exceptions.MiscellaneousUserException WithMessage(string message, global::System.Exception exception)
		{
			// Same as the single-argument overload but keeps the inner exception; it carries no
			// ExceptionDisplayAttribute, so only the one-argument overload is listed under the
			// 0000000 code.
			return new global::PelneRex.Shared.Exceptions.MiscellaneousUserException(message, exception).AddMetadata<MiscellaneousUserException>();
		}

		/// <summary>
		/// Constructs an MiscellaneousUserException exception with the code 'A2262B7E', which can be thrown by your code.
		/// </summary>
        /// <returns>MiscellaneousUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-Miscellaneous-A2262B7E", "A2262B7E", "Shared", "Miscellaneous", "ChildBlockExistsAlreadyInTheHierarchy", "MiscellaneousUserException")]
		public static global::PelneRex.Shared.Exceptions.MiscellaneousUserException ChildBlockExistsAlreadyInTheHierarchy(object arg0)
		{
			// The localized template is formatted with arg0 before construction; string.Format
			// throws FormatException if the resource text references a placeholder index above
			// {0}. A null arg0 is formatted as an empty string, not an error.
			var ex = new global::PelneRex.Shared.Exceptions.MiscellaneousUserException(
                string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ChildBlockExistsAlreadyInTheHierarchy, arg0))
                {
                    // The object initializer runs after the string constructor, so these values
                    // replace the defaults that constructor set ("DynamicMessage" and the 0000000
                    // code). The code and key here must match the ExceptionDisplayAttribute on
                    // this method, because that attribute is the lookup record for this code.
                    ExceptionCode = "Shared-Miscellaneous-A2262B7E",
                    ResourceKey = "ChildBlockExistsAlreadyInTheHierarchy",
                    ResourceFileName = "Miscellaneous",
                    ResourceGroupName = "Shared",
                };
			// InvariantMessage is filled only when the resource class's Culture is not the
			// invariant UI culture; otherwise the localized Message already is the invariant text
			// and the property is left unset. A consumer that needs culture-neutral text must fall
			// back to Message when InvariantMessage is empty.
			if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Miscellaneous.Culture))
			{
				// ResourceManager.GetString is called with the invariant culture, so it resolves against
				// that culture rather than the resource class's Culture or the thread's. The
				// same arg0 is formatted in, so both messages carry the same value.
				ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ResourceManager.GetString("ChildBlockExistsAlreadyInTheHierarchy", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			// AddMetadata is applied last so it sees the final code, key and both messages;
			// calling it before the initializer or the invariant step would attach metadata for
			// the default dynamic message.
			return ex.AddMetadata<MiscellaneousUserException>();
		}

		/// <summary>
		/// Constructs an MiscellaneousUserException exception with the code '6F2D36EF', which can be thrown by your code.
		/// </summary>
        /// <returns>MiscellaneousUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-Miscellaneous-6F2D36EF", "6F2D36EF", "Shared", "Miscellaneous", "NoAttributesHaveBeenConfiguredInExportTemplate", "MiscellaneousUserException")]
		public static global::PelneRex.Shared.Exceptions.MiscellaneousUserException NoAttributesHaveBeenConfiguredInExportTemplate()
		{
			// No placeholders are filled here, so braces in the resource text are kept literally
			// and cannot cause a FormatException.
			var ex = new global::PelneRex.Shared.Exceptions.MiscellaneousUserException(
                global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.NoAttributesHaveBeenConfiguredInExportTemplate)
                {
                    ExceptionCode = "Shared-Miscellaneous-6F2D36EF",
                    ResourceKey = "NoAttributesHaveBeenConfiguredInExportTemplate",
                    ResourceFileName = "Miscellaneous",
                    ResourceGroupName = "Shared",
                };
			// Same rule as above: the invariant copy is stored only when this resource class is
			// set to a non-invariant culture.
			if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Miscellaneous.Culture))
			{
				ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ResourceManager.GetString("NoAttributesHaveBeenConfiguredInExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<MiscellaneousUserException>();
		}

		/// <summary>
		/// Constructs an MiscellaneousUserException exception with the code 'A60EBB5C', which can be thrown by your code.
		/// </summary>
        /// <returns>MiscellaneousUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-Miscellaneous-A60EBB5C", "A60EBB5C", "Shared", "Miscellaneous", "ParameterCalledAlreadyExists", "MiscellaneousUserException")]
		public static global::PelneRex.Shared.Exceptions.MiscellaneousUserException ParameterCalledAlreadyExists(object arg0)
		{
			// arg0 is inserted into the localized text; duplicate names are reported through this
			// one code regardless of the value passed.
			var ex = new global::PelneRex.Shared.Exceptions.MiscellaneousUserException(
                string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ParameterCalledAlreadyExists, arg0))
                {
                    ExceptionCode = "Shared-Miscellaneous-A60EBB5C",
                    ResourceKey = "ParameterCalledAlreadyExists",
                    ResourceFileName = "Miscellaneous",
                    ResourceGroupName = "Shared",
                };
			// The invariant copy is built from the same key and the same arg0 so the two messages
			// differ only in language.
			if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Miscellaneous.Culture))
			{
				ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ResourceManager.GetString("ParameterCalledAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<MiscellaneousUserException>();
		}

		/// <summary>
		/// Constructs an MiscellaneousUserException exception with the code '3DC80778', which can be thrown by your code.
		/// </summary>
        /// <returns>MiscellaneousUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-Miscellaneous-3DC80778", "3DC80778", "Shared", "Miscellaneous", "ParameterOverrideCalledAlreadyExists", "MiscellaneousUserException")]
		public static global::PelneRex.Shared.Exceptions.MiscellaneousUserException ParameterOverrideCalledAlreadyExists(object arg0)
		{
			// Uses its own key and code, separate from the parameter case above, so callers can
			// tell an override clash from a parameter clash by code alone.
			var ex = new global::PelneRex.Shared.Exceptions.MiscellaneousUserException(
                string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ParameterOverrideCalledAlreadyExists, arg0))
                {
                    ExceptionCode = "Shared-Miscellaneous-3DC80778",
                    ResourceKey = "ParameterOverrideCalledAlreadyExists",
                    ResourceFileName = "Miscellaneous",
                    ResourceGroupName = "Shared",
                };
			if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Miscellaneous.Culture))
			{
				ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ResourceManager.GetString("ParameterOverrideCalledAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<MiscellaneousUserException>();
		}
	}

	/// <summary>
	/// NodeManagerUserException
    ///
    /// Resource file: NodeManager
	/// </summary>
	public class NodeManagerUserException : global::PelneRex.Shared.Exceptions.UserException
	{
		/// <summary>
        /// Constructs an NodeManagerUserException
		/// </summary>
		public NodeManagerUserException() : base()
		{
			// The NodeManager group follows the same pattern: constructors set the dynamic
			// defaults, and each coded factory replaces them.
			this.ResourceFileName = "NodeManager";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-NodeManager-0000000";
		}

		/// <summary>
        /// Constructs an NodeManagerUserException
		/// </summary>
		/// <param name="message">The message to set on the exception.</param>
		public NodeManagerUserException(string message) : base(message)
		{
			this.ResourceFileName = "NodeManager";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-NodeManager-0000000";
		}

		/// <summary>
        /// Constructs an NodeManagerUserException
		/// </summary>
		/// <param name="message">The message to set on the exception.</param>
		/// <param name="inner">The inner exception.</param>
		public NodeManagerUserException(string message, global::System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "NodeManager";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-NodeManager-0000000";
		}

		/// <summary>
		/// Constructs an NodeManagerUserException with a specific error message.
		/// </summary>
		/// <param name="message">The error message to show to the user.</param>
        /// <returns>NodeManagerUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-NodeManager-0000000", "0000000", "Shared", "NodeManager", "WithMessage", "NodeManagerUserException")]
		public static global::PelneRex.Shared.Exceptions.NodeManagerUserException WithMessage(string message)
		{
			// Free-text NodeManager errors share the code Shared-NodeManager-0000000, so the code
			// alone cannot tell them apart.
			return new global::PelneRex.Shared.Exceptions.NodeManagerUserException(message).AddMetadata<NodeManagerUserException>();
		}

		/// <summary>
		/// Constructs an NodeManagerUserException with a specific error message and inner exception.
		/// </summary>
		/// <param name="message">The error message to show to the user.</param>
		/// <param name="exception">The inner exception.</param>
        /// <returns>NodeManagerUserException</returns>
		public static global::PelneRex.Shared.Exceptions.NodeManagerUserException WithMessage(string message, global::System.Exception exception)
		{
			return new global::PelneRex.Shared.Exceptions.NodeManagerUserException(message, exception).AddMetadata<NodeManagerUserException>();
		}

		/// <summary>
		/// Constructs an NodeManagerUserException exception with the code '467A40D', which can be thrown by your code.
		/// </summary>
        /// <returns>NodeManagerUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-NodeManager-467A40D", "467A40D", "Shared", "NodeManager", "FolderDoesNotExist", "NodeManagerUserException")]
		public static global::PelneRex.Shared.Exceptions.NodeManagerUserException FolderDoesNotExist()
		{
			var ex = new global::PelneRex.Shared.Exceptions.NodeManagerUserException(
                global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.FolderDoesNotExist)
                {
                    // This code has seven hex digits while the others have eight; lookups match
                    // the exact string, so it must be kept exactly as written here and in the
                    // attribute.
                    ExceptionCode = "Shared-NodeManager-467A40D",
                    ResourceKey = "FolderDoesNotExist",
                    ResourceFileName = "NodeManager",
                    ResourceGroupName = "Shared",
                };
			// The culture check reads NodeManager.Culture, not the Miscellaneous one, so each
			// resource class decides separately whether an invariant copy is recorded.
			if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.NodeManager.Culture))
			{
				ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.ResourceManager.GetString("FolderDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<NodeManagerUserException>();
		}

		/// <summary>
		/// Constructs an NodeManagerUserException exception with the code '8CE0E99E', which can be thrown by your code.
		/// </summary>
        /// <returns>NodeManagerUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-NodeManager-8CE0E99E", "8CE0E99E", "Shared", "NodeManager", "NodeManagerInstallerIsCurrentlyBusy", "NodeManagerUserException")]
		public static global::PelneRex.Shared.Exceptions.NodeManagerUserException NodeManagerInstallerIsCurrentlyBusy()
		{
			var ex = new global::PelneRex.Shared.Exceptions.NodeManagerUserException(
                global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.NodeManagerInstallerIsCurrentlyBusy)
                {
                    ExceptionCode = "Shared-NodeManager-8CE0E99E",
                    ResourceKey = "NodeManagerInstallerIsCurrentlyBusy",
                    ResourceFileName = "NodeManager",
                    ResourceGroupName = "Shared",
                };
			if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.NodeManager.Culture))
			{
				ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.ResourceManager.GetString("NodeManagerInstallerIsCurrentlyBusy", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<NodeManagerUserException>();
		}

		/// <summary>
		/// Constructs an NodeManagerUserException exception with the code 'E363908D', which can be thrown by your code.
		/// </summary>
        /// <returns>NodeManagerUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-NodeManager-E363908D", "E363908D", "Shared", "NodeManager", "UnableToFindClusterNodeConfigurationForServerNameWithFormat", "NodeManagerUserException")]
		public static global::PelneRex.Shared.Exceptions.NodeManagerUserException UnableToFindClusterNodeConfigurationForServerNameWithFormat(object arg0)
		{
			// arg0 fills the single placeholder of the WithFormat resource; the server name passed
			// in appears in both the localized and the invariant message.
			var ex = new global::PelneRex.Shared.Exceptions.NodeManagerUserException(
                string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.UnableToFindClusterNodeConfigurationForServerNameWithFormat, arg0))
                {
                    ExceptionCode = "Shared-NodeManager-E363908D",
                    ResourceKey = "UnableToFindClusterNodeConfigurationForServerNameWithFormat",
                    ResourceFileName = "NodeManager",
                    ResourceGroupName = "Shared",
                };
			if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.NodeManager.Culture))
			{
				ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.ResourceManager.GetString("UnableToFindClusterNodeConfigurationForServerNameWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<NodeManagerUserException>();
		}
	}

	/// <summary>
	/// PlanningUserException
    ///
    /// Resource file: Planning
	/// </summary>
	public class PlanningUserException : global::PelneRex.Shared.Exceptions.UserException
	{
		/// <summary>
        /// Constructs an PlanningUserException
		/// </summary>
		public PlanningUserException() : base()
		{
			// The Planning group uses the same four defaults with its own file name and 0000000
			// code.
			this.ResourceFileName = "Planning";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Planning-0000000";
		}

		/// <summary>
        /// Constructs an PlanningUserException
		/// </summary>
		/// <param name="message">The message to set on the exception.</param>
		public PlanningUserException(string message) : base(message)
		{
			this.ResourceFileName = "Planning";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Planning-0000000";
		}

		/// <summary>
        /// Constructs an PlanningUserException
		/// </summary>
		/// <param name="message">The message to set on the exception.</param>
		/// <param name="inner">The inner exception.</param>
		public PlanningUserException(string message, global::System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "Planning";
			this.ResourceGroupName = "Shared";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Shared-Planning-0000000";
		}

		/// <summary>
		/// Constructs an PlanningUserException with a specific error message.
		/// </summary>
		/// <param name="message">The error message to show to the user.</param>
        /// <returns>PlanningUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-Planning-0000000", "0000000", "Shared", "Planning", "WithMessage", "PlanningUserException")]
		public static global::PelneRex.Shared.Exceptions.PlanningUserException WithMessage(string message)
		{
			return new global::PelneRex.Shared.Exceptions.PlanningUserException(message).AddMetadata<PlanningUserException>();
		}

		/// <summary>
		/// Constructs an PlanningUserException with a specific error message and inner exception.
		/// </summary>
		/// <param name="message">The error message to show to the user.</param>
		/// <param name="exception">The inner exception.</param>
        /// <returns>PlanningUserException</returns>
		public static global::PelneRex.Shared.Exceptions.PlanningUserException WithMessage(string message, global::System.Exception exception)
		{
			return new global::PelneRex.Shared.Exceptions.PlanningUserException(message, exception).AddMetadata<PlanningUserException>();
		}

		/// <summary>
		/// Constructs an PlanningUserException exception with the code 'CE5A6397', which can be thrown by your code.
		/// </summary>
        /// <returns>PlanningUserException</returns>
		[global::PelneRex.Shared.Exceptions.ExceptionDisplayAttribute("Shared-Planning-CE5A6397", "CE5A6397", "Shared", "Planning", "ExpressionNotResolved", "PlanningUserException")]
		public static global::PelneRex.Shared.Exceptions.PlanningUserException ExpressionNotResolved()
		{
			// Built from the resource text unformatted, since this factory takes no arguments.
			var ex = new global::PelneRex.Shared.Exceptions.PlanningUserException(
                global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Planning.ExpressionNotResolved)
                {
                    ExceptionCode = "Shared-Planning-CE5A6397",
                    ResourceKey = "ExpressionNotResolved",
                    ResourceFileName = "Planning",
                    ResourceGroupName = "Shared",
                };
			// The invariant copy is taken from Planning's ResourceManager with the same key set on
			// ResourceKey above; renaming the key in one place but not the other leaves
			// InvariantMessage null.
			if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Planning.Culture))
			{
				ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Planning.ResourceManager.GetString("ExpressionNotResolved", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<PlanningUserException>();
		}
	}
}
