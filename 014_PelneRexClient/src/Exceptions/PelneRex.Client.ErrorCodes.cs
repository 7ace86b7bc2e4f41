/*
 * Builds typed exceptions for failures on the administration page, each with a localized message,
 * an optional inner exception and an identity made of a code, a resource key, a resource file name
 * and a resource group. The three constructors stamp a default identity: the DynamicMessage key
 * and the code ending in 0000000. WithMessage keeps that default for text the caller supplies.
 * Each named factory builds through a constructor, overwrites all four identity fields, may add an
 * invariant-culture copy of its text, and returns the exception through AddMetadata.
 */
using System;
using System.Resources;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System.Diagnostics.CodeAnalysis;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
namespace PelneRex.Client.Exceptions {
	/// <summary>
    /// An exception within the 'AdministrationPage' page.
    /// </summary>
    public class AdministrationPagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Create a new exception with no data or inner exception.
        /// </summary>
        public AdministrationPagePelneRexException()
        {
            // The other two constructors stamp these same four defaults. Every named factory below
            // overwrites all of them right after construction, so they remain only on exceptions
            // made directly through a constructor or through WithMessage.
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            // This suffix matches the 0000000 in the ExceptionDisplay attribute of the
            // one-argument WithMessage, so exceptions from that overload report exactly this
            // identity.
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }
        
        /// <summary>
        /// Create a new exception with a message.
        /// </summary>
        public AdministrationPagePelneRexException(string message) : base(message)
        {
            // The message goes to the base constructor unchanged, and the defaults below are
            // applied whatever its content. A null message is passed on as is.
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }
        
        /// <summary>
        /// Create a new exception with a message and inner exception.
        /// </summary>
        public AdministrationPagePelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            // The inner exception goes to the base constructor as the cause. Factories that wrap a
            // caught exception build through this overload; those with no cause use the
            // message-only one.
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }
        
        /// <summary>
		/// Create an exception of type 'AdministrationPagePelneRexException', using the custom message provided when it is displayed.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-0000000", "0000000", "Client", "AdministrationPage", "WithMessage", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException WithMessage(string message)
		{
			// Keeps the constructor's DynamicMessage key and 0000000 code and sets no
			// InvariantMessage, since the text comes from the caller and not from a resource entry
			// that could be read in another culture.
			return new AdministrationPagePelneRexException(message).AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Create an exception of type 'AdministrationPagePelneRexException', using the custom message provided when it is displayed.
		/// </summary>
		public static AdministrationPagePelneRexException WithMessage(string message, System.Exception exception)
		{
			// Same as the one-argument overload but with a cause attached. Unlike that overload,
			// it carries no ExceptionDisplay attribute, so code that gathers those attributes sees
			// the 0000000 entry only through the one-argument form.
			return new AdministrationPagePelneRexException(message, exception).AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// ExceptionCode=Client-AdministrationPage-3F37B7A9.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-3F37B7A9", "3F37B7A9", "Client", "AdministrationPage", "AdapterProvidedIsNull", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException AdapterProvidedIsNull()
		{
			// Uses the message-only constructor, so the result has no inner exception. The text is
			// the AdapterProvidedIsNull entry read through the PelneRexExceptions resource class.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.AdapterProvidedIsNull);
			// Replaces the constructor's default code. The suffix 3F37B7A9 must stay equal to the
			// second argument of the ExceptionDisplay attribute, which also repeats this full code
			// as its first argument.
			e.ExceptionCode = "Client-AdministrationPage-3F37B7A9";
			// The key must name the same resource entry that supplies the message and the
			// invariant text below. If they drift apart, the stored key and the text on the
			// exception would point at different entries.
			e.ResourceKey = "AdapterProvidedIsNull";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The invariant copy is fetched only when the resource class's Culture is not judged
			// invariant by ExceptionExtensions; otherwise this method leaves InvariantMessage
			// unset.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
				// resources for the same key. If the key is absent it returns null, and that null
				// is stored as is.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("AdapterProvidedIsNull", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs last, after all four identity fields hold their final values. Its
			// result, typed as this class, is what callers receive and throw.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// The attribute list cached was not valid,!ExceptionCode=Client-AdministrationPage-B9A7475F.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-B9A7475F", "B9A7475F", "Client", "AdministrationPage", "CachedAttributeListIsNotValid", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException CachedAttributeListIsNotValid()
		{
			// Also built without a cause: InnerException stays null, and the message is the
			// CachedAttributeListIsNotValid text from the resource class.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.CachedAttributeListIsNotValid);
			// The full code and the attribute's first argument are the same string, ending in
			// B9A7475F. A change to one needs the same change to the other.
			e.ExceptionCode = "Client-AdministrationPage-B9A7475F";
			e.ResourceKey = "CachedAttributeListIsNotValid";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The same culture test guards every named factory, so whether InvariantMessage is
			// filled depends only on the resource class's Culture, never on the arguments.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("CachedAttributeListIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returning the AddMetadata result keeps the static type
			// AdministrationPagePelneRexException, so callers can throw it directly without a
			// cast.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to build a view model tree from the provided document database object:!ExceptionCode=Client-AdministrationPage-EF1BCD91.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-EF1BCD91", "EF1BCD91", "Client", "AdministrationPage", "FailedBuildViewModelTreeProvidedDocumentDatabaseObject", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedBuildViewModelTreeProvidedDocumentDatabaseObject(System.Exception exception)
		{
			// The caught exception becomes the inner exception, so the original failure stays
			// reachable through InnerException under this page's own message. A null argument just
			// leaves InnerException null.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedBuildViewModelTreeProvidedDocumentDatabaseObject, exception);
			// The code overwrites the default, and its suffix EF1BCD91 matches the attribute's
			// second argument.
			e.ExceptionCode = "Client-AdministrationPage-EF1BCD91";
			// The key matches the method name and the GetString key below; all three must be kept
			// equal when renaming.
			e.ResourceKey = "FailedBuildViewModelTreeProvidedDocumentDatabaseObject";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedBuildViewModelTreeProvidedDocumentDatabaseObject", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The inner exception is already attached at this point, so whatever AddMetadata
			// records is recorded with the cause in place.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to add 'metric' to list provided:!ExceptionCode=Client-AdministrationPage-6C108687.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-6C108687", "6C108687", "Client", "AdministrationPage", "FailedToAddMetricToListProvided", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToAddMetricToListProvided(System.Exception exception)
		{
			// Wraps the given exception as the cause. The message text is the
			// FailedToAddMetricToListProvided entry, independent of the inner exception's own
			// message.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToAddMetricToListProvided, exception);
			// Suffix 6C108687 here and in the attribute must match.
			e.ExceptionCode = "Client-AdministrationPage-6C108687";
			e.ResourceKey = "FailedToAddMetricToListProvided";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// When this test is true, for an invariant culture, the message already in place is
			// the only text and no second lookup happens.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// The invariant lookup uses the same key as ResourceKey, so both texts come from
				// one resource entry in two cultures.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddMetricToListProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to add new adapter:!ExceptionCode=Client-AdministrationPage-F459E128.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-F459E128", "F459E128", "Client", "AdministrationPage", "FailedToAddNewAdapter", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToAddNewAdapter(System.Exception exception)
		{
			// Message plus cause: the adapter failure passed in becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToAddNewAdapter, exception);
			// The code's suffix F459E128 is repeated as the attribute's second argument and must
			// change with it.
			e.ExceptionCode = "Client-AdministrationPage-F459E128";
			// The key equals the method name; the ExceptionDisplay attribute's fifth argument
			// carries the same name.
			e.ResourceKey = "FailedToAddNewAdapter";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewAdapter", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata is applied to the fully stamped exception, never to one still holding
			// the constructor defaults.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to add new audience definition.,!ExceptionCode=Client-AdministrationPage-862FA9A6.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-862FA9A6", "862FA9A6", "Client", "AdministrationPage", "FailedToAddNewAudienceDefinition", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToAddNewAudienceDefinition(System.Exception exception)
		{
			// Built through the two-argument constructor, so the supplied exception is kept as the
			// cause of this one.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToAddNewAudienceDefinition, exception);
			// Overrides the 0000000 default with the code whose suffix 862FA9A6 matches the
			// attribute.
			e.ExceptionCode = "Client-AdministrationPage-862FA9A6";
			e.ResourceKey = "FailedToAddNewAudienceDefinition";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// A culture that is not invariant is what triggers the extra GetString call. For an
			// invariant culture, InvariantMessage is not assigned here.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata, like every named factory in this class.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to add new hierarchy to current definition.,!ExceptionCode=Client-AdministrationPage-B880EF29.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-B880EF29", "B880EF29", "Client", "AdministrationPage", "FailedToAddNewHierarchyToCurrentDefinition", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToAddNewHierarchyToCurrentDefinition(System.Exception exception)
		{
			// The inner exception carries the details of the failure; this exception adds the
			// page-level message and identity on top.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToAddNewHierarchyToCurrentDefinition, exception);
			// Suffix B880EF29 in the code and in the attribute must agree.
			e.ExceptionCode = "Client-AdministrationPage-B880EF29";
			// If this key were changed without the matching resource entry, GetString below would
			// find nothing and store null.
			e.ResourceKey = "FailedToAddNewHierarchyToCurrentDefinition";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewHierarchyToCurrentDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The returned instance is the one built above, after AddMetadata has processed it.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to add new linked node to parent node provided:!ExceptionCode=Client-AdministrationPage-BD97D526.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-BD97D526", "BD97D526", "Client", "AdministrationPage", "FailedToAddNewLinkedNodeToParentNodeProvided", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToAddNewLinkedNodeToParentNodeProvided(System.Exception exception)
		{
			// The cause is attached through the base constructor and cannot be replaced later
			// through this factory.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToAddNewLinkedNodeToParentNodeProvided, exception);
			// The full code matches the attribute's first argument, ending in BD97D526.
			e.ExceptionCode = "Client-AdministrationPage-BD97D526";
			e.ResourceKey = "FailedToAddNewLinkedNodeToParentNodeProvided";
			// File and group repeat the values the constructor already stored; the attribute
			// carries the same pair as its fourth and third arguments.
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// The invariant text is read with the key
				// FailedToAddNewLinkedNodeToParentNodeProvided, the same key stored in
				// ResourceKey.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewLinkedNodeToParentNodeProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to add new metric:!ExceptionCode=Client-AdministrationPage-3EB8AAFD.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-3EB8AAFD", "3EB8AAFD", "Client", "AdministrationPage", "FailedToAddNewMetric", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToAddNewMetric(System.Exception exception)
		{
			// Keeps the supplied exception as InnerException and takes its message from the
			// FailedToAddNewMetric entry.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToAddNewMetric, exception);
			// Suffix 3EB8AAFD is shared with the attribute's second argument.
			e.ExceptionCode = "Client-AdministrationPage-3EB8AAFD";
			e.ResourceKey = "FailedToAddNewMetric";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant leads to the extra resource read.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewMetric", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata sees the final code, key, file and group.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to add new SQL datase definition:!ExceptionCode=Client-AdministrationPage-E6FBD63F.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-E6FBD63F", "E6FBD63F", "Client", "AdministrationPage", "FailedToAddNewSQLDatabaseDefinition", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToAddNewSQLDatabaseDefinition(System.Exception exception)
		{
			// The database-definition failure passed in is kept as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToAddNewSQLDatabaseDefinition, exception);
			// The code replaces the default. Its suffix E6FBD63F must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-E6FBD63F";
			// The key spells SQL in capitals, exactly like the method name and the GetString key;
			// resource lookups compare this text.
			e.ResourceKey = "FailedToAddNewSQLDatabaseDefinition";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewSQLDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Handed back through AddMetadata once all fields are final.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to apply sorting:!ExceptionCode=Client-AdministrationPage-15BA5196.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-15BA5196", "15BA5196", "Client", "AdministrationPage", "FailedToApplySorting", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToApplySorting(System.Exception exception)
		{
			// Wraps the sorting failure as InnerException under the FailedToApplySorting message.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToApplySorting, exception);
			// Suffix 15BA5196 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-15BA5196";
			e.ResourceKey = "FailedToApplySorting";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The culture test reads the resource class's Culture, not the thread's UI culture
			// directly.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// GetString returns null for a missing key, in which case InvariantMessage becomes
				// null.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToApplySorting", System.Globalization.CultureInfo.InvariantCulture);
			}
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to build out treeview model hierarchy:!ExceptionCode=Client-AdministrationPage-1E03D8AB.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-1E03D8AB", "1E03D8AB", "Client", "AdministrationPage", "FailedToBuildOutTreeviewmodelHierarchy", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToBuildOutTreeviewmodelHierarchy(System.Exception exception)
		{
			// The exception passed in becomes the cause of the tree-building failure.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToBuildOutTreeviewmodelHierarchy, exception);
			// Full code and attribute agree on suffix 1E03D8AB.
			e.ExceptionCode = "Client-AdministrationPage-1E03D8AB";
			// The key keeps the exact casing Treeviewmodel used by the method name and the
			// resource lookup.
			e.ResourceKey = "FailedToBuildOutTreeviewmodelHierarchy";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToBuildOutTreeviewmodelHierarchy", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The result of AddMetadata is returned, not the local variable itself.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to clear editing area:!ExceptionCode=Client-AdministrationPage-F2E54CF0.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-F2E54CF0", "F2E54CF0", "Client", "AdministrationPage", "FailedToClearEditingArea", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToClearEditingArea(System.Exception exception)
		{
			// Built through the two-argument constructor; a null exception argument yields no
			// inner exception.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToClearEditingArea, exception);
			// Suffix F2E54CF0 appears both here and as the attribute's second argument.
			e.ExceptionCode = "Client-AdministrationPage-F2E54CF0";
			e.ResourceKey = "FailedToClearEditingArea";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The invariant copy is needed only when the localized message may differ from the
			// neutral one.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToClearEditingArea", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Identity fields are fixed before AddMetadata runs.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to clear list of root folders:!ExceptionCode=Client-AdministrationPage-2146DD11.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-2146DD11", "2146DD11", "Client", "AdministrationPage", "FailedToClearListOfRootFolders", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToClearListOfRootFolders(System.Exception exception)
		{
			// The root-folder clearing failure is carried as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToClearListOfRootFolders, exception);
			// Code suffix 2146DD11 equals the attribute's suffix.
			e.ExceptionCode = "Client-AdministrationPage-2146DD11";
			// The same key feeds the invariant lookup below; the two must stay identical.
			e.ResourceKey = "FailedToClearListOfRootFolders";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToClearListOfRootFolders", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The AddMetadata result is what callers receive.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to clear search filter:!ExceptionCode=Client-AdministrationPage-81BFF60F.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-81BFF60F", "81BFF60F", "Client", "AdministrationPage", "FailedToClearSearchFilter", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToClearSearchFilter(System.Exception exception)
		{
			// The given exception is the cause; the message is the FailedToClearSearchFilter text.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToClearSearchFilter, exception);
			// Suffix 81BFF60F matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-81BFF60F";
			e.ResourceKey = "FailedToClearSearchFilter";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard as the other factories: the lookup below runs only when the test
			// is false.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// Reads the neutral-culture text for FailedToClearSearchFilter.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToClearSearchFilter", System.Globalization.CultureInfo.InvariantCulture);
			}
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to commit changes to database.:!ExceptionCode=Client-AdministrationPage-BA140A70.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-BA140A70", "BA140A70", "Client", "AdministrationPage", "FailedToCommitChangesToDatabase", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCommitChangesToDatabase(System.Exception exception)
		{
			// Keeps the database commit failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCommitChangesToDatabase, exception);
			// The full code replaces the default and matches the attribute's first argument,
			// ending in BA140A70.
			e.ExceptionCode = "Client-AdministrationPage-BA140A70";
			// The key names the resource entry that also supplied the message in the constructor
			// call.
			e.ResourceKey = "FailedToCommitChangesToDatabase";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToDatabase", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata, so callers throw the processed instance.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to commit changes to managed lists.:!ExceptionCode=Client-AdministrationPage-D76DDBE7.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-D76DDBE7", "D76DDBE7", "Client", "AdministrationPage", "FailedToCommitChangesToManagedLists", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCommitChangesToManagedLists(System.Exception exception)
		{
			// The managed-list commit failure passed in becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCommitChangesToManagedLists, exception);
			// Suffix D76DDBE7 shared with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-D76DDBE7";
			e.ResourceKey = "FailedToCommitChangesToManagedLists";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture not judged invariant causes InvariantMessage to be filled.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToManagedLists", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new cached attribute list.,!ExceptionCode=Client-AdministrationPage-EC9DCAE6.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-EC9DCAE6", "EC9DCAE6", "Client", "AdministrationPage", "FailedToCreateNewCachedAttributeList", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewCachedAttributeList(System.Exception exception)
		{
			// Wraps the supplied exception; its details stay in InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewCachedAttributeList, exception);
			// Code suffix EC9DCAE6 must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-EC9DCAE6";
			// The key, the method name and the GetString key are the same string.
			e.ResourceKey = "FailedToCreateNewCachedAttributeList";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewCachedAttributeList", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed exception from AddMetadata is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new cascade rule definition.,!ExceptionCode=Client-AdministrationPage-6DC06CD.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-6DC06CD", "6DC06CD", "Client", "AdministrationPage", "FailedToCreateNewCascadeRuleDefinition", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewCascadeRuleDefinition(System.Exception exception)
		{
			// The cascade-rule failure is kept as the cause of this exception.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewCascadeRuleDefinition, exception);
			// This suffix has seven characters, 6DC06CD, and the attribute's second argument
			// repeats exactly those seven; code matching must use the string as written.
			e.ExceptionCode = "Client-AdministrationPage-6DC06CD";
			// The key must match the resource entry read below, or InvariantMessage becomes null.
			e.ResourceKey = "FailedToCreateNewCascadeRuleDefinition";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewCascadeRuleDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			// All four identity fields are final before this call.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new channel:!ExceptionCode=Client-AdministrationPage-E36436C3.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-E36436C3", "E36436C3", "Client", "AdministrationPage", "FailedToCreateNewChannel", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewChannel(System.Exception exception)
		{
			// The channel-creation failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewChannel, exception);
			// Suffix E36436C3 here equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-E36436C3";
			e.ResourceKey = "FailedToCreateNewChannel";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// When the culture is invariant, this block is skipped and InvariantMessage is not set
			// by this method.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// Fetches the neutral text for the same FailedToCreateNewChannel entry.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewChannel", System.Globalization.CultureInfo.InvariantCulture);
			}
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new database key:!ExceptionCode=Client-AdministrationPage-130D9980.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-130D9980", "130D9980", "Client", "AdministrationPage", "FailedToCreateNewDatabaseKey", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewDatabaseKey(System.Exception exception)
		{
			// The supplied exception is attached as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewDatabaseKey, exception);
			// Code suffix 130D9980 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-130D9980";
			e.ResourceKey = "FailedToCreateNewDatabaseKey";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The guard compares the resource class's Culture, set elsewhere, with the invariant
			// culture through ExceptionExtensions.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewDatabaseKey", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new dataProcessProject:!ExceptionCode=Client-AdministrationPage-15BFB5F6.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-15BFB5F6", "15BFB5F6", "Client", "AdministrationPage", "FailedToCreateNewDataProcessProject", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewDataProcessProject(System.Exception exception)
		{
			// Keeps the project-creation failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewDataProcessProject, exception);
			// Suffix 15BFB5F6 must equal the attribute's suffix.
			e.ExceptionCode = "Client-AdministrationPage-15BFB5F6";
			// The key uses the capitalised DataProcessProject form, matching the method name.
			e.ResourceKey = "FailedToCreateNewDataProcessProject";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewDataProcessProject", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata sees the final identity.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new document database definition.,!ExceptionCode=Client-AdministrationPage-ADCBD9E7.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-ADCBD9E7", "ADCBD9E7", "Client", "AdministrationPage", "FailedToCreateNewDocumentDatabaseDefinition", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewDocumentDatabaseDefinition(System.Exception exception)
		{
			// The document database definition failure is wrapped as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewDocumentDatabaseDefinition, exception);
			// The full code ends in ADCBD9E7 and matches the attribute's first argument.
			e.ExceptionCode = "Client-AdministrationPage-ADCBD9E7";
			e.ResourceKey = "FailedToCreateNewDocumentDatabaseDefinition";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Culture guard as elsewhere; only a culture that is not invariant triggers the read
			// below.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned once AddMetadata has run.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new external content provider:!ExceptionCode=Client-AdministrationPage-D09BDEB5.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-D09BDEB5", "D09BDEB5", "Client", "AdministrationPage", "FailedToCreateNewExternalContentProvider", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewExternalContentProvider(System.Exception exception)
		{
			// The supplied exception becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewExternalContentProvider, exception);
			// Suffix D09BDEB5 is repeated in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-D09BDEB5";
			// The key is shared with the GetString call below.
			e.ResourceKey = "FailedToCreateNewExternalContentProvider";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Result of AddMetadata returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new FTP location:!ExceptionCode=Client-AdministrationPage-D4FEA3DB.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-D4FEA3DB", "D4FEA3DB", "Client", "AdministrationPage", "FailedToCreateNewFtpLocation", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewFtpLocation(System.Exception exception)
		{
			// Wraps the FTP location failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewFtpLocation, exception);
			// Code suffix D4FEA3DB must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-D4FEA3DB";
			// The key keeps the casing Ftp, matching the method name and the lookup.
			e.ResourceKey = "FailedToCreateNewFtpLocation";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewFtpLocation", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata is called on the stamped exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new provider:!ExceptionCode=Client-AdministrationPage-E040E7F1.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-E040E7F1", "E040E7F1", "Client", "AdministrationPage", "FailedToCreateNewProvider", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewProvider(System.Exception exception)
		{
			// The provider-creation failure is kept as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewProvider, exception);
			// Suffix E040E7F1 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-E040E7F1";
			e.ResourceKey = "FailedToCreateNewProvider";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// If the culture is invariant, no second lookup is made.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// The neutral text comes from the same FailedToCreateNewProvider entry.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewProvider", System.Globalization.CultureInfo.InvariantCulture);
			}
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to create new resolution level:!ExceptionCode=Client-AdministrationPage-75F875F8.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-75F875F8", "75F875F8", "Client", "AdministrationPage", "FailedToCreateNewResolutionLevel", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToCreateNewResolutionLevel(System.Exception exception)
		{
			// The supplied exception becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToCreateNewResolutionLevel, exception);
			// Code suffix 75F875F8 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-75F875F8";
			e.ResourceKey = "FailedToCreateNewResolutionLevel";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant leads to InvariantMessage being set.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete 'fulfillmentStateFlows':!ExceptionCode=Client-AdministrationPage-B083C331.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-B083C331", "B083C331", "Client", "AdministrationPage", "FailedToDeleteFulfillmentStateFlows", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteFulfillmentStateFlows(System.Exception exception)
		{
			// Keeps the state-flow deletion failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteFulfillmentStateFlows, exception);
			// Suffix B083C331 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-B083C331";
			// The key must stay identical to the one passed to GetString below.
			e.ResourceKey = "FailedToDeleteFulfillmentStateFlows";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteFulfillmentStateFlows", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs once the identity is final.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected adapters:!ExceptionCode=Client-AdministrationPage-82740B5C.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-82740B5C", "82740B5C", "Client", "AdministrationPage", "FailedToDeleteSelectedAdapters", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedAdapters(System.Exception exception)
		{
			// The adapter deletion failure is wrapped as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedAdapters, exception);
			// The full code, ending in 82740B5C, matches the attribute's first argument.
			e.ExceptionCode = "Client-AdministrationPage-82740B5C";
			e.ResourceKey = "FailedToDeleteSelectedAdapters";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard; the extra read is skipped for an invariant culture.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedAdapters", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected audience snapshots:!ExceptionCode=Client-AdministrationPage-4CE85D0F.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-4CE85D0F", "4CE85D0F", "Client", "AdministrationPage", "FailedToDeleteSelectedAudienceSnapshots", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedAudienceSnapshots(System.Exception exception)
		{
			// The snapshot deletion failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedAudienceSnapshots, exception);
			// Suffix 4CE85D0F is repeated in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-4CE85D0F";
			e.ResourceKey = "FailedToDeleteSelectedAudienceSnapshots";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The invariant copy depends only on the resource class's Culture.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected cached attribute list.,!ExceptionCode=Client-AdministrationPage-31264D6E.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-31264D6E", "31264D6E", "Client", "AdministrationPage", "FailedToDeleteSelectedCachedAttributeList", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedCachedAttributeList(System.Exception exception)
		{
			// The supplied exception is kept as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedCachedAttributeList, exception);
			// Code suffix 31264D6E must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-31264D6E";
			// The key names the resource entry for both the message and the invariant text.
			e.ResourceKey = "FailedToDeleteSelectedCachedAttributeList";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedCachedAttributeList", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata called last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected cascade rule definitions.,!ExceptionCode=Client-AdministrationPage-9C7AC30A.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-9C7AC30A", "9C7AC30A", "Client", "AdministrationPage", "FailedToDeleteSelectedCascadeRuleDefinitions", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedCascadeRuleDefinitions(System.Exception exception)
		{
			// Wraps the cascade-rule deletion failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedCascadeRuleDefinitions, exception);
			// Suffix 9C7AC30A matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-9C7AC30A";
			e.ResourceKey = "FailedToDeleteSelectedCascadeRuleDefinitions";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The block below runs only when the culture is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedCascadeRuleDefinitions", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The AddMetadata result is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected channels:!ExceptionCode=Client-AdministrationPage-2E70275C.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-2E70275C", "2E70275C", "Client", "AdministrationPage", "FailedToDeleteSelectedChannels", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedChannels(System.Exception exception)
		{
			// The channel deletion failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedChannels, exception);
			// Code suffix 2E70275C equals the attribute's suffix.
			e.ExceptionCode = "Client-AdministrationPage-2E70275C";
			e.ResourceKey = "FailedToDeleteSelectedChannels";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// Reads the neutral-culture FailedToDeleteSelectedChannels text; a missing entry
				// stores null.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedChannels", System.Globalization.CultureInfo.InvariantCulture);
			}
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected dataProcessProject:!ExceptionCode=Client-AdministrationPage-C9A21F5E.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-C9A21F5E", "C9A21F5E", "Client", "AdministrationPage", "FailedToDeleteSelectedDataProcessProject", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedDataProcessProject(System.Exception exception)
		{
			// Keeps the supplied exception as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedDataProcessProject, exception);
			// Suffix C9A21F5E must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-C9A21F5E";
			// The key matches the method name and the lookup key.
			e.ResourceKey = "FailedToDeleteSelectedDataProcessProject";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedDataProcessProject", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected document database offer history definitions.,!ExceptionCode=Client-AdministrationPage-715B8CF4.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-715B8CF4", "715B8CF4", "Client", "AdministrationPage", "FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions(System.Exception exception)
		{
			// The offer-history deletion failure is wrapped as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions, exception);
			// The full code ends in 715B8CF4, as in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-715B8CF4";
			e.ResourceKey = "FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The extra resource read happens only for a culture that is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the completed exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected FTP locations:!ExceptionCode=Client-AdministrationPage-65C980BA.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-65C980BA", "65C980BA", "Client", "AdministrationPage", "FailedToDeleteSelectedFtpLocations", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedFtpLocations(System.Exception exception)
		{
			// The FTP location deletion failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedFtpLocations, exception);
			// Suffix 65C980BA matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-65C980BA";
			e.ResourceKey = "FailedToDeleteSelectedFtpLocations";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// When this test is true, InvariantMessage is left unset here.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedFtpLocations", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected keys:!ExceptionCode=Client-AdministrationPage-3C6385AC.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-3C6385AC", "3C6385AC", "Client", "AdministrationPage", "FailedToDeleteSelectedKeys", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedKeys(System.Exception exception)
		{
			// The key deletion failure is kept as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedKeys, exception);
			// Code suffix 3C6385AC must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-3C6385AC";
			e.ResourceKey = "FailedToDeleteSelectedKeys";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Culture guard shared with the rest of the class.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedKeys", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected providers:!ExceptionCode=Client-AdministrationPage-41949EB2.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-41949EB2", "41949EB2", "Client", "AdministrationPage", "FailedToDeleteSelectedProviders", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedProviders(System.Exception exception)
		{
			// Wraps the provider deletion failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedProviders, exception);
			// Suffix 41949EB2 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-41949EB2";
			e.ResourceKey = "FailedToDeleteSelectedProviders";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant triggers the invariant lookup.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedProviders", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata is applied last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to delete selected resolution levels:!ExceptionCode=Client-AdministrationPage-8A6E6A0F.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-8A6E6A0F", "8A6E6A0F", "Client", "AdministrationPage", "FailedToDeleteSelectedResolutionLevels", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToDeleteSelectedResolutionLevels(System.Exception exception)
		{
			// The resolution-level deletion failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedResolutionLevels, exception);
			// The full code, ending in 8A6E6A0F, must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-8A6E6A0F";
			e.ResourceKey = "FailedToDeleteSelectedResolutionLevels";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedResolutionLevels", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to find parent metric list for selected metric!ExceptionCode=Client-AdministrationPage-9A5E2C35.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-9A5E2C35", "9A5E2C35", "Client", "AdministrationPage", "FailedToFindParentMetricListForSelectedMetric", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToFindParentMetricListForSelectedMetric()
		{
			// Takes no argument and uses the message-only constructor, so no inner exception is
			// attached; it is raised for a condition found by the caller, not to wrap a caught
			// failure.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToFindParentMetricListForSelectedMetric);
			// Suffix 9A5E2C35 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-9A5E2C35";
			e.ResourceKey = "FailedToFindParentMetricListForSelectedMetric";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// With no cause involved, the culture test is the only branch in this method.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToFindParentMetricListForSelectedMetric", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the cause-free exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to get nested table definition from parent and viewmodel:!ExceptionCode=Client-AdministrationPage-B01A17EB.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-B01A17EB", "B01A17EB", "Client", "AdministrationPage", "FailedToGetNestedTableDefinitionFromParentAndViewModel", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToGetNestedTableDefinitionFromParentAndViewModel(System.Exception exception)
		{
			// The supplied exception becomes InnerException for the nested-table lookup failure.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToGetNestedTableDefinitionFromParentAndViewModel, exception);
			// Code suffix B01A17EB equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-B01A17EB";
			// The key keeps the ViewModel casing used by the method name and the lookup.
			e.ResourceKey = "FailedToGetNestedTableDefinitionFromParentAndViewModel";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToGetNestedTableDefinitionFromParentAndViewModel", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to handle broadcasted parameters:!ExceptionCode=Client-AdministrationPage-C9D560F6.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-C9D560F6", "C9D560F6", "Client", "AdministrationPage", "FailedToHandleBroadcastedParameters", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToHandleBroadcastedParameters(System.Exception exception)
		{
			// Keeps the broadcast-handling failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToHandleBroadcastedParameters, exception);
			// Suffix C9D560F6 must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-C9D560F6";
			e.ResourceKey = "FailedToHandleBroadcastedParameters";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The invariant read below is skipped when the culture is invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToHandleBroadcastedParameters", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed exception is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize audience definitions admin page after it has been shown:!ExceptionCode=Client-AdministrationPage-8AA0EFA8.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-8AA0EFA8", "8AA0EFA8", "Client", "AdministrationPage", "FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown(System.Exception exception)
		{
			// Wraps the page-initialisation failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown, exception);
			// The full code ends in 8AA0EFA8, as does the attribute's first argument.
			e.ExceptionCode = "Client-AdministrationPage-8AA0EFA8";
			// A long key still has to match the resource entry character for character, or
			// GetString returns null.
			e.ResourceKey = "FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata called on the final exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize audience snapshots configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-A6C509C0.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-A6C509C0", "A6C509C0", "Client", "AdministrationPage", "FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// The snapshot page initialisation failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown, exception);
			// Suffix A6C509C0 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-A6C509C0";
			e.ResourceKey = "FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize cached attribute lists configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-CCD8480.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-CCD8480", "CCD8480", "Client", "AdministrationPage", "FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Keeps the supplied exception as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown, exception);
			// Another seven-character suffix, CCD8480, repeated exactly in the attribute; it is
			// not padded to eight.
			e.ExceptionCode = "Client-AdministrationPage-CCD8480";
			e.ResourceKey = "FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The invariant copy is fetched only for a culture that is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize cascade rule definitions configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-5394B54F.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-5394B54F", "5394B54F", "Client", "AdministrationPage", "FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Wraps the cascade-rule page failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown, exception);
			// Code suffix 5394B54F must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-5394B54F";
			e.ResourceKey = "FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// When the culture is invariant, no invariant copy is stored.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize catalogue configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-F26EB522.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-F26EB522", "F26EB522", "Client", "AdministrationPage", "FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// The catalogue page failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown, exception);
			// Suffix F26EB522 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-F26EB522";
			// The key uses the spelling Catalogue, which must match the resource entry exactly.
			e.ResourceKey = "FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize channels configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-5EEF51F1.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-5EEF51F1", "5EEF51F1", "Client", "AdministrationPage", "FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Keeps the channel page failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown, exception);
			// Suffix 5EEF51F1 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-5EEF51F1";
			e.ResourceKey = "FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the rest of the class.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize customer views configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-C97D33F3.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-C97D33F3", "C97D33F3", "Client", "AdministrationPage", "FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Wraps the supplied exception as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown, exception);
			// The full code ends in C97D33F3, matching the attribute.
			e.ExceptionCode = "Client-AdministrationPage-C97D33F3";
			e.ResourceKey = "FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The extra lookup runs only when the culture is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata applied to the final exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize database keys configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-30463CB6.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-30463CB6", "30463CB6", "Client", "AdministrationPage", "FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// The database-keys page failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown, exception);
			// Code suffix 30463CB6 must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-30463CB6";
			e.ResourceKey = "FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Culture guard as elsewhere.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize data process projects configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-F4CE54A8.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-F4CE54A8", "F4CE54A8", "Client", "AdministrationPage", "FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Keeps the project page failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown, exception);
			// Suffix F4CE54A8 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-F4CE54A8";
			e.ResourceKey = "FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture the block below is skipped.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed exception is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize document database definitions configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-A3C4151D.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-A3C4151D", "A3C4151D", "Client", "AdministrationPage", "FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Wraps the definitions page failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown, exception);
			// Code suffix A3C4151D equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-A3C4151D";
			e.ResourceKey = "FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the stamped exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize document database offer history definitions configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-19C8D40B.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-19C8D40B", "19C8D40B", "Client", "AdministrationPage", "FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// The offer-history page failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown, exception);
			// Suffix 19C8D40B must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-19C8D40B";
			e.ResourceKey = "FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant causes the read below.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize external content providers page after it has loaded:!ExceptionCode=Client-AdministrationPage-4A3301B9.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-4A3301B9", "4A3301B9", "Client", "AdministrationPage", "FailedToInitializeExternalContentProvidersPageAfterItHasLoaded", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeExternalContentProvidersPageAfterItHasLoaded(System.Exception exception)
		{
			// Keeps the supplied exception as the cause; this entry's key ends in AfterItHasLoaded
			// rather than AfterItHasBeenShown.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeExternalContentProvidersPageAfterItHasLoaded, exception);
			// The full code ends in 4A3301B9, as in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-4A3301B9";
			e.ResourceKey = "FailedToInitializeExternalContentProvidersPageAfterItHasLoaded";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeExternalContentProvidersPageAfterItHasLoaded", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize file type approval configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-BA19A3BA.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-BA19A3BA", "BA19A3BA", "Client", "AdministrationPage", "FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Wraps the file-type approval page failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown, exception);
			// Code suffix BA19A3BA matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-BA19A3BA";
			e.ResourceKey = "FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The invariant copy depends only on the resource class's Culture.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata called last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize FTP locations configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-D7908A1D.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-D7908A1D", "D7908A1D", "Client", "AdministrationPage", "FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// The FTP locations page failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown, exception);
			// Suffix D7908A1D must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-D7908A1D";
			e.ResourceKey = "FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture, InvariantMessage is not set here.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize joins configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-35E2A3B2.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-35E2A3B2", "35E2A3B2", "Client", "AdministrationPage", "FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Keeps the joins page failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown, exception);
			// Suffix 35E2A3B2 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-35E2A3B2";
			e.ResourceKey = "FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize managed lists configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-4A668F01.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-4A668F01", "4A668F01", "Client", "AdministrationPage", "FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Wraps the managed-lists page failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown, exception);
			// The full code ends in 4A668F01, matching the attribute.
			e.ExceptionCode = "Client-AdministrationPage-4A668F01";
			e.ResourceKey = "FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The extra lookup happens only for a culture that is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the final exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize organization hierarchies after it has been shown:!ExceptionCode=Client-AdministrationPage-4BE0F0A.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-4BE0F0A", "4BE0F0A", "Client", "AdministrationPage", "FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown(System.Exception exception)
		{
			// The hierarchy initialisation failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown, exception);
			// Seven-character suffix 4BE0F0A, repeated as written in the attribute's second
			// argument.
			e.ExceptionCode = "Client-AdministrationPage-4BE0F0A";
			e.ResourceKey = "FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize queue providers page after it has loaded:!ExceptionCode=Client-AdministrationPage-89B77290.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-89B77290", "89B77290", "Client", "AdministrationPage", "FailedToInitializeQueueProvidersPageAfterItHasLoaded", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeQueueProvidersPageAfterItHasLoaded(System.Exception exception)
		{
			// Keeps the queue-provider page failure as the cause; the key, like 1025's, ends in
			// AfterItHasLoaded.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeQueueProvidersPageAfterItHasLoaded, exception);
			// Code suffix 89B77290 must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-89B77290";
			e.ResourceKey = "FailedToInitializeQueueProvidersPageAfterItHasLoaded";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The invariant read is skipped for an invariant culture.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeQueueProvidersPageAfterItHasLoaded", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed exception is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize resolution levels configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-F2B9F0FA.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-F2B9F0FA", "F2B9F0FA", "Client", "AdministrationPage", "FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Wraps the resolution-levels page failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown, exception);
			// Suffix F2B9F0FA matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-F2B9F0FA";
			e.ResourceKey = "FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata called last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize seeds admin page after it has been shown:!ExceptionCode=Client-AdministrationPage-7A8DD1CA.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-7A8DD1CA", "7A8DD1CA", "Client", "AdministrationPage", "FailedToInitializeSeedsAdminPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeSeedsAdminPageAfterItHasBeenShown(System.Exception exception)
		{
			// The seeds page failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeSeedsAdminPageAfterItHasBeenShown, exception);
			// The full code ends in 7A8DD1CA, as in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-7A8DD1CA";
			e.ResourceKey = "FailedToInitializeSeedsAdminPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant leads to the lookup below.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeSeedsAdminPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize state flows administration page after it has been shown:!ExceptionCode=Client-AdministrationPage-8B55711D.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-8B55711D", "8B55711D", "Client", "AdministrationPage", "FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Keeps the state-flows page failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown, exception);
			// Suffix 8B55711D must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-8B55711D";
			e.ResourceKey = "FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the rest of the class.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize web analytic adapters configuration page after it has been shown:!ExceptionCode=Client-AdministrationPage-E0BBBBA6.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-E0BBBBA6", "E0BBBBA6", "Client", "AdministrationPage", "FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown(System.Exception exception)
		{
			// Wraps the web analytic adapters page failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown, exception);
			// Code suffix E0BBBBA6 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-E0BBBBA6";
			e.ResourceKey = "FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture no invariant copy is stored.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to initialize web publish sites page after it has been shown:!ExceptionCode=Client-AdministrationPage-72827CC4.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-72827CC4", "72827CC4", "Client", "AdministrationPage", "FailedToInitializeWebPublishSitesPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToInitializeWebPublishSitesPageAfterItHasBeenShown(System.Exception exception)
		{
			// The web publish sites page failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToInitializeWebPublishSitesPageAfterItHasBeenShown, exception);
			// Suffix 72827CC4 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-72827CC4";
			e.ResourceKey = "FailedToInitializeWebPublishSitesPageAfterItHasBeenShown";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeWebPublishSitesPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the final exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to load channel administration designer plugins:!ExceptionCode=Client-AdministrationPage-4BA96B2.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-4BA96B2", "4BA96B2", "Client", "AdministrationPage", "FailedToLoadChannelAdministrationDesignerPlugins", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToLoadChannelAdministrationDesignerPlugins(System.Exception exception)
		{
			// Keeps the plugin-loading failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToLoadChannelAdministrationDesignerPlugins, exception);
			// Seven-character suffix 4BA96B2; the attribute's second argument holds the same seven
			// characters.
			e.ExceptionCode = "Client-AdministrationPage-4BA96B2";
			e.ResourceKey = "FailedToLoadChannelAdministrationDesignerPlugins";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The extra lookup runs only for a culture that is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadChannelAdministrationDesignerPlugins", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to load external content provider admin plugins:!ExceptionCode=Client-AdministrationPage-D3516DF6.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-D3516DF6", "D3516DF6", "Client", "AdministrationPage", "FailedToLoadExternalContentProviderAdminPlugins", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToLoadExternalContentProviderAdminPlugins(System.Exception exception)
		{
			// Wraps the content-provider plugin failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToLoadExternalContentProviderAdminPlugins, exception);
			// The full code ends in D3516DF6, matching the attribute.
			e.ExceptionCode = "Client-AdministrationPage-D3516DF6";
			e.ResourceKey = "FailedToLoadExternalContentProviderAdminPlugins";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadExternalContentProviderAdminPlugins", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to load file approver administration designer plugins:!ExceptionCode=Client-AdministrationPage-31BF8CBA.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-31BF8CBA", "31BF8CBA", "Client", "AdministrationPage", "FailedToLoadFileApproverAdministrationDesignerPlugins", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToLoadFileApproverAdministrationDesignerPlugins(System.Exception exception)
		{
			// The file-approver plugin failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToLoadFileApproverAdministrationDesignerPlugins, exception);
			// Suffix 31BF8CBA must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-31BF8CBA";
			e.ResourceKey = "FailedToLoadFileApproverAdministrationDesignerPlugins";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture the block below is skipped.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadFileApproverAdministrationDesignerPlugins", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed exception is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to load list of SQL database definitions:!ExceptionCode=Client-AdministrationPage-AEF05822.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-AEF05822", "AEF05822", "Client", "AdministrationPage", "FailedToLoadListOfSQLDatabaseDefinitions", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToLoadListOfSQLDatabaseDefinitions(System.Exception exception)
		{
			// Keeps the SQL definitions loading failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToLoadListOfSQLDatabaseDefinitions, exception);
			// Code suffix AEF05822 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-AEF05822";
			// The key keeps SQL in capitals, matching the method name and the lookup.
			e.ResourceKey = "FailedToLoadListOfSQLDatabaseDefinitions";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadListOfSQLDatabaseDefinitions", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata called last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to load queue provider admin plugins:!ExceptionCode=Client-AdministrationPage-D774873.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-D774873", "D774873", "Client", "AdministrationPage", "FailedToLoadQueueProviderAdminPlugins", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToLoadQueueProviderAdminPlugins(System.Exception exception)
		{
			// Wraps the queue-provider plugin failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToLoadQueueProviderAdminPlugins, exception);
			// Seven-character suffix D774873, repeated exactly in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-D774873";
			e.ResourceKey = "FailedToLoadQueueProviderAdminPlugins";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadQueueProviderAdminPlugins", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to load root folders!ExceptionCode=Client-AdministrationPage-FA8F9989.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-FA8F9989", "FA8F9989", "Client", "AdministrationPage", "FailedToLoadRootFolders", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToLoadRootFolders()
		{
			// No cause is attached. This variant carries only the fixed FailedToLoadRootFolders
			// text; the variant below adds caller detail through formatting.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToLoadRootFolders);
			// Suffix FA8F9989 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-FA8F9989";
			e.ResourceKey = "FailedToLoadRootFolders";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant triggers the invariant lookup.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to load root folders: '0':!ExceptionCode=Client-AdministrationPage-2C8D04C7.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-2C8D04C7", "2C8D04C7", "Client", "AdministrationPage", "FailedToLoadRootFoldersWithError", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToLoadRootFoldersWithError(object arg0)
		{
			// string.Format fills each {0} in the localized template with arg0; a null arg0
			// formats as an empty string. For example, a template such as 'Failed: {0}' with arg0
			// "access denied" gives 'Failed: access denied'. A template using {1} would throw
			// FormatException, since only one argument is given. No inner exception is attached.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(string.Format(PelneRexExceptions.AdministrationPage.FailedToLoadRootFoldersWithError, arg0));
			// Code suffix 2C8D04C7 must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-2C8D04C7";
			// The key stores the unformatted entry name, so the caller's argument is kept only in
			// the message texts.
			e.ResourceKey = "FailedToLoadRootFoldersWithError";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// The invariant template is formatted with the same arg0, so both texts carry the
				// same detail. If GetString returns null for a missing key, string.Format throws
				// ArgumentNullException here.
				e.InvariantMessage = string.Format(PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadRootFoldersWithError", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			// The processed exception is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to load web adapters designer plugins:!ExceptionCode=Client-AdministrationPage-EDA648F9.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-EDA648F9", "EDA648F9", "Client", "AdministrationPage", "FailedToLoadWebAdaptersDesignerPlugins", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToLoadWebAdaptersDesignerPlugins(System.Exception exception)
		{
			// Keeps the web adapters plugin failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToLoadWebAdaptersDesignerPlugins, exception);
			// Suffix EDA648F9 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-EDA648F9";
			e.ResourceKey = "FailedToLoadWebAdaptersDesignerPlugins";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture, InvariantMessage is not set here.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadWebAdaptersDesignerPlugins", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the final exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to refresh catalog:!ExceptionCode=Client-AdministrationPage-1FEA5574.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-1FEA5574", "1FEA5574", "Client", "AdministrationPage", "FailedToRefreshCatalog", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToRefreshCatalog(System.Exception exception)
		{
			// Wraps the catalog refresh failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToRefreshCatalog, exception);
			// The full code ends in 1FEA5574, as in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-1FEA5574";
			// The key spells Catalog without the trailing ue used in 899; each must match its own
			// resource entry.
			e.ResourceKey = "FailedToRefreshCatalog";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshCatalog", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to refresh document database offer history definitions configuration page:!ExceptionCode=Client-AdministrationPage-EC437FDC.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-EC437FDC", "EC437FDC", "Client", "AdministrationPage", "FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage(System.Exception exception)
		{
			// The offer-history refresh failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage, exception);
			// Code suffix EC437FDC must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-EC437FDC";
			e.ResourceKey = "FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to refresh page.:!ExceptionCode=Client-AdministrationPage-3949A996.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-3949A996", "3949A996", "Client", "AdministrationPage", "FailedToRefreshPage", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToRefreshPage(System.Exception exception)
		{
			// Keeps the page refresh failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToRefreshPage, exception);
			// Suffix 3949A996 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-3949A996";
			e.ResourceKey = "FailedToRefreshPage";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The extra lookup runs only for a culture that is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshPage", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to reload list of audience definitions.,!ExceptionCode=Client-AdministrationPage-6CDBCA42.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-6CDBCA42", "6CDBCA42", "Client", "AdministrationPage", "FailedToReloadListOfAudienceDefinitions", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToReloadListOfAudienceDefinitions(System.Exception exception)
		{
			// Wraps the audience reload failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToReloadListOfAudienceDefinitions, exception);
			// Suffix 6CDBCA42 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-6CDBCA42";
			e.ResourceKey = "FailedToReloadListOfAudienceDefinitions";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToReloadListOfAudienceDefinitions", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata called last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to reload snapshots from server,!ExceptionCode=Client-AdministrationPage-DFD16211.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-DFD16211", "DFD16211", "Client", "AdministrationPage", "FailedToReloadSnapshotsFromServer", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToReloadSnapshotsFromServer(System.Exception exception)
		{
			// The snapshot reload failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToReloadSnapshotsFromServer, exception);
			// The full code ends in DFD16211, matching the attribute.
			e.ExceptionCode = "Client-AdministrationPage-DFD16211";
			e.ResourceKey = "FailedToReloadSnapshotsFromServer";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture no second read is made.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToReloadSnapshotsFromServer", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to remove selected simple joins from multiple join.:!ExceptionCode=Client-AdministrationPage-781D882E.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-781D882E", "781D882E", "Client", "AdministrationPage", "FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToRemoveSelectedSimpleJoinsFromMultipleJoin(System.Exception exception)
		{
			// Keeps the join-removal failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToRemoveSelectedSimpleJoinsFromMultipleJoin, exception);
			// Code suffix 781D882E must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-781D882E";
			e.ResourceKey = "FailedToRemoveSelectedSimpleJoinsFromMultipleJoin";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to re-sync catalog with data warehouse:!ExceptionCode=Client-AdministrationPage-68B61EE2.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-68B61EE2", "68B61EE2", "Client", "AdministrationPage", "FailedToReSyncCatalogWithDatawarehouse", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToReSyncCatalogWithDatawarehouse(System.Exception exception)
		{
			// Wraps the re-sync failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToReSyncCatalogWithDatawarehouse, exception);
			// Suffix 68B61EE2 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-68B61EE2";
			// The key writes ReSync and Datawarehouse exactly as the method name does; the
			// resource entry must use the same spelling.
			e.ResourceKey = "FailedToReSyncCatalogWithDatawarehouse";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToReSyncCatalogWithDatawarehouse", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed exception is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to save changes,!ExceptionCode=Client-AdministrationPage-AD21035C.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-AD21035C", "AD21035C", "Client", "AdministrationPage", "FailedToSaveChanges", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToSaveChanges(System.Exception exception)
		{
			// The general save failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToSaveChanges, exception);
			// Suffix AD21035C matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-AD21035C";
			e.ResourceKey = "FailedToSaveChanges";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant leads to the lookup below.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChanges", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the final exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to save changes made to data process projects.,!ExceptionCode=Client-AdministrationPage-D1ACA717.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-D1ACA717", "D1ACA717", "Client", "AdministrationPage", "FailedToSaveChangesMadeToDataProcessProjects", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToSaveChangesMadeToDataProcessProjects(System.Exception exception)
		{
			// Keeps the project save failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToSaveChangesMadeToDataProcessProjects, exception);
			// The full code ends in D1ACA717, as in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-D1ACA717";
			e.ResourceKey = "FailedToSaveChangesMadeToDataProcessProjects";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesMadeToDataProcessProjects", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to save changes to adapters:!ExceptionCode=Client-AdministrationPage-FEE400B3.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-FEE400B3", "FEE400B3", "Client", "AdministrationPage", "FailedToSaveChangesToAdapters", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToSaveChangesToAdapters(System.Exception exception)
		{
			// Wraps the adapter save failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToSaveChangesToAdapters, exception);
			// Code suffix FEE400B3 must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-FEE400B3";
			e.ResourceKey = "FailedToSaveChangesToAdapters";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture, InvariantMessage is left unset.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToAdapters", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to save changes to audience snapshots.:!ExceptionCode=Client-AdministrationPage-B849E6D8.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-B849E6D8", "B849E6D8", "Client", "AdministrationPage", "FailedToSaveChangesToAudienceSnapshots", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToSaveChangesToAudienceSnapshots(System.Exception exception)
		{
			// The snapshot save failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToSaveChangesToAudienceSnapshots, exception);
			// Suffix B849E6D8 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-B849E6D8";
			e.ResourceKey = "FailedToSaveChangesToAudienceSnapshots";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to save changes to server:!ExceptionCode=Client-AdministrationPage-5315864A.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-5315864A", "5315864A", "Client", "AdministrationPage", "FailedToSaveChangesToServer", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToSaveChangesToServer(System.Exception exception)
		{
			// Keeps the server save failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToSaveChangesToServer, exception);
			// Suffix 5315864A matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-5315864A";
			e.ResourceKey = "FailedToSaveChangesToServer";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The extra lookup runs only for a culture that is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToServer", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata called last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to save organization definition changes to server:!ExceptionCode=Client-AdministrationPage-F133D008.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-F133D008", "F133D008", "Client", "AdministrationPage", "FailedToSaveOrganizationDefinitionChangesToServer", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToSaveOrganizationDefinitionChangesToServer(System.Exception exception)
		{
			// Wraps the organization definition save failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToSaveOrganizationDefinitionChangesToServer, exception);
			// The full code ends in F133D008, matching the attribute.
			e.ExceptionCode = "Client-AdministrationPage-F133D008";
			e.ResourceKey = "FailedToSaveOrganizationDefinitionChangesToServer";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveOrganizationDefinitionChangesToServer", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to save seed changes to server:!ExceptionCode=Client-AdministrationPage-457F5CF9.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-457F5CF9", "457F5CF9", "Client", "AdministrationPage", "FailedToSaveSeedChangesToServer", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToSaveSeedChangesToServer(System.Exception exception)
		{
			// The seed save failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToSaveSeedChangesToServer, exception);
			// Code suffix 457F5CF9 must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-457F5CF9";
			e.ResourceKey = "FailedToSaveSeedChangesToServer";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture no invariant copy is stored.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveSeedChangesToServer", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to show menu to choose what managed list type to add:!ExceptionCode=Client-AdministrationPage-2FD5E67D.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-2FD5E67D", "2FD5E67D", "Client", "AdministrationPage", "FailedToShowMenuToChooseWhatManagedListToAdd", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToShowMenuToChooseWhatManagedListToAdd(System.Exception exception)
		{
			// Keeps the menu failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToShowMenuToChooseWhatManagedListToAdd, exception);
			// Suffix 2FD5E67D equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-2FD5E67D";
			// The key, shorter than the summary text, is
			// FailedToShowMenuToChooseWhatManagedListToAdd; it must match the resource entry name,
			// not the summary wording.
			e.ResourceKey = "FailedToShowMenuToChooseWhatManagedListToAdd";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToShowMenuToChooseWhatManagedListToAdd", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed exception is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update current definition from parent table definition viewmodel.:!ExceptionCode=Client-AdministrationPage-6305ADAC.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-6305ADAC", "6305ADAC", "Client", "AdministrationPage", "FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel(System.Exception exception)
		{
			// Wraps the definition update failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel, exception);
			// Suffix 6305ADAC matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-6305ADAC";
			e.ResourceKey = "FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the final exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update current list of hierarchies:!ExceptionCode=Client-AdministrationPage-51E5AEC8.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-51E5AEC8", "51E5AEC8", "Client", "AdministrationPage", "FailedToUpdateCurrentListOfHierarchies", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateCurrentListOfHierarchies(System.Exception exception)
		{
			// The hierarchy list update failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateCurrentListOfHierarchies, exception);
			// The full code ends in 51E5AEC8, as in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-51E5AEC8";
			e.ResourceKey = "FailedToUpdateCurrentListOfHierarchies";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant triggers the lookup below.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateCurrentListOfHierarchies", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update designer for connector provided:!ExceptionCode=Client-AdministrationPage-485B638B.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-485B638B", "485B638B", "Client", "AdministrationPage", "FailedToUpdateDesignerForConnectorProvided", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateDesignerForConnectorProvided(System.Exception exception)
		{
			// Keeps the designer update failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateDesignerForConnectorProvided, exception);
			// Code suffix 485B638B must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-485B638B";
			e.ResourceKey = "FailedToUpdateDesignerForConnectorProvided";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateDesignerForConnectorProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update Joins list filter:!ExceptionCode=Client-AdministrationPage-DA0B701A.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-DA0B701A", "DA0B701A", "Client", "AdministrationPage", "FailedToUpdateJoinsListFilter", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateJoinsListFilter(System.Exception exception)
		{
			// Wraps the joins filter failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateJoinsListFilter, exception);
			// Suffix DA0B701A equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-DA0B701A";
			e.ResourceKey = "FailedToUpdateJoinsListFilter";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture the block below is skipped.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateJoinsListFilter", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update list of selected root folders using rootfoldernames provided:!ExceptionCode=Client-AdministrationPage-309850DD.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-309850DD", "309850DD", "Client", "AdministrationPage", "FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided(System.Exception exception)
		{
			// The root-folder list update failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided, exception);
			// Suffix 309850DD matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-309850DD";
			// The key keeps the lower-case Rootfoldernames used by the method name; the resource
			// entry must match that casing.
			e.ResourceKey = "FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata called last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update page for selected item:!ExceptionCode=Client-AdministrationPage-7C63F7C1.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-7C63F7C1", "7C63F7C1", "Client", "AdministrationPage", "FailedToUpdatePageForSelectedItem", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdatePageForSelectedItem(System.Exception exception)
		{
			// Keeps the selection update failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdatePageForSelectedItem, exception);
			// The full code ends in 7C63F7C1, matching the attribute.
			e.ExceptionCode = "Client-AdministrationPage-7C63F7C1";
			e.ResourceKey = "FailedToUpdatePageForSelectedItem";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdatePageForSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update parent treeview view model based on current definition:!ExceptionCode=Client-AdministrationPage-C973D7CA.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-C973D7CA", "C973D7CA", "Client", "AdministrationPage", "FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition(System.Exception exception)
		{
			// Wraps the tree view update failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition, exception);
			// Code suffix C973D7CA must agree with the attribute.
			e.ExceptionCode = "Client-AdministrationPage-C973D7CA";
			e.ResourceKey = "FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// The extra lookup runs only for a culture that is not invariant.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update selected root folders converter and listbox:!ExceptionCode=Client-AdministrationPage-8F11D25F.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-8F11D25F", "8F11D25F", "Client", "AdministrationPage", "FailedToUpdateSelectedRootFoldersConverterAndListbox", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateSelectedRootFoldersConverterAndListbox(System.Exception exception)
		{
			// The converter and list box update failure becomes the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateSelectedRootFoldersConverterAndListbox, exception);
			// Suffix 8F11D25F equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-8F11D25F";
			e.ResourceKey = "FailedToUpdateSelectedRootFoldersConverterAndListbox";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateSelectedRootFoldersConverterAndListbox", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed exception is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update treeview with current databases catalog:!ExceptionCode=Client-AdministrationPage-F5713E7E.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-F5713E7E", "F5713E7E", "Client", "AdministrationPage", "FailedToUpdateTreeviewWithCurrentDatabasesCatalog", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateTreeviewWithCurrentDatabasesCatalog(System.Exception exception)
		{
			// Keeps the catalog tree view failure as InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateTreeviewWithCurrentDatabasesCatalog, exception);
			// Suffix F5713E7E matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-F5713E7E";
			e.ResourceKey = "FailedToUpdateTreeviewWithCurrentDatabasesCatalog";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// For an invariant culture, InvariantMessage is not set here.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateTreeviewWithCurrentDatabasesCatalog", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs on the final exception.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed to update warning area:!ExceptionCode=Client-AdministrationPage-78EE4940.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-78EE4940", "78EE4940", "Client", "AdministrationPage", "FailedToUpdateWarningArea", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedToUpdateWarningArea(System.Exception exception)
		{
			// Wraps the warning area failure as the cause.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedToUpdateWarningArea, exception);
			// The full code ends in 78EE4940, as in the attribute.
			e.ExceptionCode = "Client-AdministrationPage-78EE4940";
			e.ResourceKey = "FailedToUpdateWarningArea";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateWarningArea", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// Failed update document tree view using currently selected document database definition:!ExceptionCode=Client-AdministrationPage-4AC9DA68.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-4AC9DA68", "4AC9DA68", "Client", "AdministrationPage", "FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition(System.Exception exception)
		{
			// The document tree view failure becomes InnerException.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition, exception);
			// Code suffix 4AC9DA68 must match the attribute.
			e.ExceptionCode = "Client-AdministrationPage-4AC9DA68";
			// Unlike most keys here it starts with FailedUpdate, without To; it must match the
			// resource entry exactly as written.
			e.ResourceKey = "FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned through AddMetadata.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// rootfolderworker_Completed, but result.RootfolderDisplayList was not expected type:!ExceptionCode=Client-AdministrationPage-C6861937.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-C6861937", "C6861937", "Client", "AdministrationPage", "RootfolderworkerCompletedButResultWasNotExpected", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException RootfolderworkerCompletedButResultWasNotExpected()
		{
			// Built with no cause, for a completed worker whose result had an unexpected type, so
			// InnerException is null.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.RootfolderworkerCompletedButResultWasNotExpected);
			// Suffix C6861937 equals the attribute's.
			e.ExceptionCode = "Client-AdministrationPage-C6861937";
			e.ResourceKey = "RootfolderworkerCompletedButResultWasNotExpected";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Only a culture that is not invariant leads to the invariant lookup.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("RootfolderworkerCompletedButResultWasNotExpected", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The processed instance is returned.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// The shortest path between '0' and '1' tables could be determined:!ExceptionCode=Client-AdministrationPage-8420A397.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-8420A397", "8420A397", "Client", "AdministrationPage", "ShortestPathBetweenAnd1TablesCouldBeDetermined", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException ShortestPathBetweenAnd1TablesCouldBeDetermined(System.Exception exception, object arg0, object arg1)
		{
			// The exception argument becomes the inner exception while arg0 and arg1 fill {0} and
			// {1} of the localized template. For example, arg0 "Orders" and arg1 "Customers"
			// replace those two placeholders in order, and a null argument formats as an empty
			// string. Note that the exception parameter comes first in the signature but goes
			// second to the constructor.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(string.Format(PelneRexExceptions.AdministrationPage.ShortestPathBetweenAnd1TablesCouldBeDetermined, arg0, arg1), exception);
			// Suffix 8420A397 matches the attribute.
			e.ExceptionCode = "Client-AdministrationPage-8420A397";
			// Only the entry name is stored as the key; the two table arguments appear only in the
			// formatted texts.
			e.ResourceKey = "ShortestPathBetweenAnd1TablesCouldBeDetermined";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same guard as the other factories.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// The invariant template gets the same arg0 and arg1, so both texts name the same
				// two tables. A null template from a missing key makes string.Format throw
				// ArgumentNullException.
				e.InvariantMessage = string.Format(PelneRexExceptions.AdministrationPage.ResourceManager.GetString("ShortestPathBetweenAnd1TablesCouldBeDetermined", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			// AddMetadata called last.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
        
        /// <summary>
		/// The viewmodel provided needs to be either DatabaseTableViewModel or DatabaseColumnViewModel:!ExceptionCode=Client-AdministrationPage-E5D7527B.
		/// </summary>
		[ExceptionDisplay("Client-AdministrationPage-E5D7527B", "E5D7527B", "Client", "AdministrationPage", "TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel", "AdministrationPagePelneRexException")]
		public static AdministrationPagePelneRexException TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel()
		{
			// Built without a cause for a rejected view model argument, so InnerException is null
			// and the message is the fixed resource text.
			AdministrationPagePelneRexException e = new AdministrationPagePelneRexException(PelneRexExceptions.AdministrationPage.TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel);
			// The full code ends in E5D7527B, matching the attribute.
			e.ExceptionCode = "Client-AdministrationPage-E5D7527B";
			e.ResourceKey = "TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel";
			e.ResourceFileName = "AdministrationPage";
			e.ResourceGroupName = "Client";
			// Same culture guard as every named factory above.
			if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
			{
				// Reads the neutral text for the same key stored in ResourceKey.
				e.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Returned after AddMetadata, like every named factory in this class.
			return e.AddMetadata<AdministrationPagePelneRexException>();
		}
	}
}
