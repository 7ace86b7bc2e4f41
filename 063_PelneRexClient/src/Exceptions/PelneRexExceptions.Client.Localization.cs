/*
 * Builds the administration page's error objects. Each named factory creates an
 * AdministrationPagePelneRexException whose message is read from the AdministrationPage resource
 * class and stamps it with an exception code and with the resource group, file and key that
 * produced the text. When that resource class's culture is not the invariant one, the factory also
 * stores the invariant-culture text of the same key in InvariantMessage. The three constructors
 * only set catch-all defaults (key DynamicMessage, code ending 0000000). The factories build
 * through one of them and then overwrite those values in an object initializer, so the defaults
 * reach a caller only through the two WithMessage methods. Every factory hands the finished
 * instance to AddMetadata, and the ExceptionDisplay attribute on most of them repeats the code,
 * group, file and method name as plain strings.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Carries four identifiers alongside the message: ResourceFileName and ResourceGroupName name
    /// the resource set the text came from, ResourceKey names the entry, and ExceptionCode is the
    /// string the ExceptionDisplay attributes repeat. Each constructor and each factory assigns all
    /// four together. ResourceFileName and ResourceGroupName are always AdministrationPage and
    /// Client in this class, so only ResourceKey and ExceptionCode tell two instances apart.
    /// </summary>
    public class AdministrationPagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the catch-all identity: key DynamicMessage and suffix 0000000 mark an exception
        /// whose text did not come from a named resource entry. No message is passed on, so the
        /// text is whatever the base class's parameterless constructor gives.
        /// </summary>
        public AdministrationPagePelneRexException()
        {
            ResourceFileName = "AdministrationPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// Same defaults as the parameterless constructor. The named factories without a cause come
        /// through here and replace all four values straight away, because an object initializer
        /// runs after the constructor body has finished.
        /// </summary>
        public AdministrationPagePelneRexException(string message) : base(message)
        {
            ResourceFileName = "AdministrationPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// Hands the cause to the base constructor together with the message. The factories that
        /// take an Exception argument use this constructor, so the cause travels with the new
        /// exception instead of being dropped; a null argument is passed on unchanged.
        /// </summary>
        public AdministrationPagePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AdministrationPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// The six attribute strings are, in order: the full code, its suffix, the group, the
        /// resource file, the method name and the exception type. Here the fifth is WithMessage
        /// while the instance's ResourceKey stays DynamicMessage, so this argument names the
        /// method, not a resource entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-0000000", "0000000", "Client", "AdministrationPage", "WithMessage", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException WithMessage(string message)
        {
            // No resource lookup and no InvariantMessage: the caller's text is used as given in
            // every culture. The constructor defaults (DynamicMessage, suffix 0000000) are what
            // AddMetadata sees. The method returns the exception rather than throwing it, so the
            // caller writes the throw.
            return new AdministrationPagePelneRexException(message).AddMetadata<AdministrationPagePelneRexException>();
        }
        
        /// <summary>
        /// Overload for a caller-supplied message plus its cause. Unlike the single-argument
        /// version it has no ExceptionDisplay attribute, so a search for members carrying that
        /// attribute will not list it.
        /// </summary>
        public static AdministrationPagePelneRexException WithMessage(string message, Exception exception)
        {
            // The chained result is returned directly, so AddMetadata has to hand back this
            // class's type; the generic argument names the class itself for that reason.
            return new AdministrationPagePelneRexException(message, exception).AddMetadata<AdministrationPagePelneRexException>();
        }



        /// <summary>
        /// The full code is the group, the file and the suffix joined by hyphens: Client,
        /// AdministrationPage and 3F37B7A9 give Client-AdministrationPage-3F37B7A9. The initializer
        /// below assigns that same string, so changing one without the other makes the attribute
        /// and the built exception disagree.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-3F37B7A9", "3F37B7A9", "Client", "AdministrationPage", "AdapterProvidedIsNull", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException AdapterProvidedIsNull()
        {
            // The text is read at call time from the generated resource property, in whatever
            // culture the resource class is set to. This factory takes no arguments and no cause,
            // so its message is fixed and nothing else is attached to it.
            var message = PelneRexExceptions.AdministrationPage.AdapterProvidedIsNull;
            // The initializer runs after the constructor, so these four values replace the
            // DynamicMessage and 0000000 defaults. The local can be called exception here only
            // because this method has no parameter of that name.
            var exception = new AdministrationPagePelneRexException(message) { ExceptionCode = "Client-AdministrationPage-3F37B7A9", ResourceKey = "AdapterProvidedIsNull", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            // The second lookup is needed only when the resource culture is not invariant. In that
            // case Message holds localized text, and InvariantMessage receives the neutral text
            // for the same key, giving a culture-independent string alongside the user-facing one.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources. If this
                // key string ever drifts from the property name used above, ResourceManager
                // returns null: InvariantMessage ends up null while Message is still filled.
                exception.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("AdapterProvidedIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, so it sees the final code, key and both messages, not the
            // constructor defaults.
            return exception.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Second factory without arguments; its code is Client-AdministrationPage-B9A7475F. It is
        /// built with the message-only constructor, so the result carries no cause and only the
        /// fixed text and code describe what went wrong.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B9A7475F", "B9A7475F", "Client", "AdministrationPage", "CachedAttributeListIsNotValid", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException CachedAttributeListIsNotValid()
        {
            var message = PelneRexExceptions.AdministrationPage.CachedAttributeListIsNotValid;
            // The key CachedAttributeListIsNotValid appears four times in this method: as the
            // property name, as ResourceKey, as the GetString argument and as the attribute's
            // fifth string. A rename has to touch all four.
            var exception = new AdministrationPagePelneRexException(message) { ExceptionCode = "Client-AdministrationPage-B9A7475F", ResourceKey = "CachedAttributeListIsNotValid", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("CachedAttributeListIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Nothing is cached between calls: each call builds a new instance, so two failures
            // give two separate objects with their own stack traces once thrown.
            return exception.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// First factory that wraps a cause. The exception parameter goes to the two-argument
        /// constructor, and the new instance is called exception2 because C# forbids a local with
        /// the same name as a parameter. The code is Client-AdministrationPage-EF1BCD91.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-EF1BCD91", "EF1BCD91", "Client", "AdministrationPage", "FailedBuildViewModelTreeProvidedDocumentDatabaseObject", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedBuildViewModelTreeProvidedDocumentDatabaseObject(Exception exception)
        {
            // Only the resource text becomes Message; the cause's own message is not folded in, so
            // a reader has to look at the inner exception for the underlying detail.
            var message = PelneRexExceptions.AdministrationPage.FailedBuildViewModelTreeProvidedDocumentDatabaseObject;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-EF1BCD91", ResourceKey = "FailedBuildViewModelTreeProvidedDocumentDatabaseObject", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            // When the culture test passes, this branch costs a second resource lookup on every
            // call. The key is long, and it must be spelled the same way in the property, the
            // initializer and the GetString call below.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedBuildViewModelTreeProvidedDocumentDatabaseObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Wraps a cause under code Client-AdministrationPage-6C108687 and key
        /// FailedToAddMetricToListProvided. The pattern is identical to the factory above: read the
        /// text, build with the cause, override the four identifiers, add invariant text if needed,
        /// then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-6C108687", "6C108687", "Client", "AdministrationPage", "FailedToAddMetricToListProvided", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToAddMetricToListProvided(Exception exception)
        {
            // Because the property is read when the factory is called, not when the class loads,
            // switching the resource culture between two calls changes the Message of the second
            // exception.
            var message = PelneRexExceptions.AdministrationPage.FailedToAddMetricToListProvided;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-6C108687", ResourceKey = "FailedToAddMetricToListProvided", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddMetricToListProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-F459E128, key FailedToAddNewAdapter. The caller passes
        /// the failure it caught; a null argument is accepted and passed on, so the result then
        /// simply has no cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F459E128", "F459E128", "Client", "AdministrationPage", "FailedToAddNewAdapter", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToAddNewAdapter(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToAddNewAdapter;
            // ResourceFileName and ResourceGroupName repeat the constructor values. They are set
            // again here so that every factory's initializer lists the complete identity in one
            // place.
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-F459E128", ResourceKey = "FailedToAddNewAdapter", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewAdapter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-862FA9A6 for key FailedToAddNewAudienceDefinition. The
        /// attribute's second string, 862FA9A6, is the part after the last hyphen in the first
        /// string, and that relation holds for every attribute in this class.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-862FA9A6", "862FA9A6", "Client", "AdministrationPage", "FailedToAddNewAudienceDefinition", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToAddNewAudienceDefinition(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToAddNewAudienceDefinition;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-862FA9A6", ResourceKey = "FailedToAddNewAudienceDefinition", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // The invariant lookup uses ResourceManager directly, because the generated
                // property returns text in the resource class's culture only and cannot be asked
                // for another culture.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Wraps a cause under Client-AdministrationPage-B880EF29 with key
        /// FailedToAddNewHierarchyToCurrentDefinition. The returned object is not thrown here; the
        /// caller decides whether to throw it, log it, or both.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B880EF29", "B880EF29", "Client", "AdministrationPage", "FailedToAddNewHierarchyToCurrentDefinition", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToAddNewHierarchyToCurrentDefinition(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToAddNewHierarchyToCurrentDefinition;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-B880EF29", ResourceKey = "FailedToAddNewHierarchyToCurrentDefinition", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewHierarchyToCurrentDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-BD97D526, key
        /// FailedToAddNewLinkedNodeToParentNodeProvided. The attribute's sixth string names this
        /// class, so it has to change if the class is renamed, even though the method bodies would
        /// still compile.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BD97D526", "BD97D526", "Client", "AdministrationPage", "FailedToAddNewLinkedNodeToParentNodeProvided", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToAddNewLinkedNodeToParentNodeProvided(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToAddNewLinkedNodeToParentNodeProvided;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-BD97D526", ResourceKey = "FailedToAddNewLinkedNodeToParentNodeProvided", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewLinkedNodeToParentNodeProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The generic argument of AddMetadata fixes the return type; with a different type
            // argument this return statement would not compile.
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-3EB8AAFD for FailedToAddNewMetric. Like the other
        /// factories that take a cause, it pairs one resource entry with one caught exception and
        /// adds no further data.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-3EB8AAFD", "3EB8AAFD", "Client", "AdministrationPage", "FailedToAddNewMetric", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToAddNewMetric(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToAddNewMetric;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-3EB8AAFD", ResourceKey = "FailedToAddNewMetric", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-E6FBD63F, key FailedToAddNewSQLDatabaseDefinition. The
        /// key keeps its mixed-case SQL exactly as the resource property spells it, since
        /// ResourceManager key matching is case-sensitive by default.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E6FBD63F", "E6FBD63F", "Client", "AdministrationPage", "FailedToAddNewSQLDatabaseDefinition", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToAddNewSQLDatabaseDefinition(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToAddNewSQLDatabaseDefinition;
            // The two-argument constructor first applies the catch-all defaults, and the
            // initializer overwrites them in the same expression, so no caller can observe the
            // instance with code 0000000.
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-E6FBD63F", ResourceKey = "FailedToAddNewSQLDatabaseDefinition", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewSQLDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-15BA5196, key FailedToApplySorting. The suffix 15BA5196
        /// and the one two entries below, 15BFB5F6, share their first three characters, so compare
        /// codes as whole strings, not by prefix.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-15BA5196", "15BA5196", "Client", "AdministrationPage", "FailedToApplySorting", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToApplySorting(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToApplySorting;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-15BA5196", ResourceKey = "FailedToApplySorting", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToApplySorting", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-1E03D8AB for FailedToBuildOutTreeviewmodelHierarchy. The
        /// key's lowercase "viewmodel" is part of the resource name and must be reproduced exactly
        /// in all four places.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1E03D8AB", "1E03D8AB", "Client", "AdministrationPage", "FailedToBuildOutTreeviewmodelHierarchy", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToBuildOutTreeviewmodelHierarchy(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToBuildOutTreeviewmodelHierarchy;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-1E03D8AB", ResourceKey = "FailedToBuildOutTreeviewmodelHierarchy", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // If the invariant resource set lacks this key while the localized set has it, the
                // result has a Message but a null InvariantMessage. The reverse gap would leave
                // Message null instead.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToBuildOutTreeviewmodelHierarchy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-F2E54CF0, key FailedToClearEditingArea, wrapping the
        /// supplied cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F2E54CF0", "F2E54CF0", "Client", "AdministrationPage", "FailedToClearEditingArea", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToClearEditingArea(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToClearEditingArea;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-F2E54CF0", ResourceKey = "FailedToClearEditingArea", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // This line runs only when IsInvariantUICulture returns false for the resource
                // culture; otherwise InvariantMessage keeps whatever the constructor and base
                // class left in it.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToClearEditingArea", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-2146DD11 for FailedToClearListOfRootFolders. With the
        /// other root-folder factories further down, this is one of several entries for that area
        /// that differ only by key and suffix.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2146DD11", "2146DD11", "Client", "AdministrationPage", "FailedToClearListOfRootFolders", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToClearListOfRootFolders(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToClearListOfRootFolders;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-2146DD11", ResourceKey = "FailedToClearListOfRootFolders", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToClearListOfRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-81BFF60F, key FailedToClearSearchFilter. Group and file
        /// are the same in every factory here, so the suffix is what separates this entry from the
        /// others in the same resource file.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-81BFF60F", "81BFF60F", "Client", "AdministrationPage", "FailedToClearSearchFilter", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToClearSearchFilter(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToClearSearchFilter;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-81BFF60F", ResourceKey = "FailedToClearSearchFilter", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // The invariant text is fetched fresh on every call with no caching in this class,
                // so repeated failures repeat the lookup.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToClearSearchFilter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-BA140A70 for FailedToCommitChangesToDatabase, wrapping
        /// the cause passed in. This one and the next differ only in what they name as the commit
        /// target.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BA140A70", "BA140A70", "Client", "AdministrationPage", "FailedToCommitChangesToDatabase", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCommitChangesToDatabase(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCommitChangesToDatabase;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-BA140A70", ResourceKey = "FailedToCommitChangesToDatabase", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-D76DDBE7, key FailedToCommitChangesToManagedLists.
        /// Compared with the factory above only the key and the suffix change; the construction
        /// steps are the same.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D76DDBE7", "D76DDBE7", "Client", "AdministrationPage", "FailedToCommitChangesToManagedLists", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCommitChangesToManagedLists(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCommitChangesToManagedLists;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-D76DDBE7", ResourceKey = "FailedToCommitChangesToManagedLists", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToManagedLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-EC9DCAE6 for FailedToCreateNewCachedAttributeList. This
        /// is the first of a run of FailedToCreateNew factories, all built the same way with a
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-EC9DCAE6", "EC9DCAE6", "Client", "AdministrationPage", "FailedToCreateNewCachedAttributeList", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewCachedAttributeList(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewCachedAttributeList;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-EC9DCAE6", ResourceKey = "FailedToCreateNewCachedAttributeList", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewCachedAttributeList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// The suffix 6DC06CD has seven characters where most here have eight, so code that splits
        /// or validates these codes should not assume a fixed width. The full code is
        /// Client-AdministrationPage-6DC06CD, key FailedToCreateNewCascadeRuleDefinition.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-6DC06CD", "6DC06CD", "Client", "AdministrationPage", "FailedToCreateNewCascadeRuleDefinition", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewCascadeRuleDefinition(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewCascadeRuleDefinition;
            // The seven-character suffix is written the same way in the initializer as in the
            // attribute, so both spellings agree character for character.
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-6DC06CD", ResourceKey = "FailedToCreateNewCascadeRuleDefinition", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewCascadeRuleDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-E36436C3, key FailedToCreateNewChannel; it wraps the
        /// supplied cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E36436C3", "E36436C3", "Client", "AdministrationPage", "FailedToCreateNewChannel", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewChannel(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewChannel;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-E36436C3", ResourceKey = "FailedToCreateNewChannel", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-130D9980 for FailedToCreateNewDatabaseKey. The cause goes
        /// in as the inner exception and the resource text as the message; neither is changed by
        /// this method.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-130D9980", "130D9980", "Client", "AdministrationPage", "FailedToCreateNewDatabaseKey", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewDatabaseKey(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewDatabaseKey;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-130D9980", ResourceKey = "FailedToCreateNewDatabaseKey", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewDatabaseKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-15BFB5F6, key FailedToCreateNewDataProcessProject. Keep
        /// it distinct from 15BA5196 above when searching logs: the two differ only from the fourth
        /// character on.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-15BFB5F6", "15BFB5F6", "Client", "AdministrationPage", "FailedToCreateNewDataProcessProject", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewDataProcessProject(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewDataProcessProject;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-15BFB5F6", ResourceKey = "FailedToCreateNewDataProcessProject", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // GetString is given both the key and the culture explicitly, so this line does
                // not depend on the thread's current UI culture.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewDataProcessProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-ADCBD9E7 for FailedToCreateNewDocumentDatabaseDefinition,
        /// wrapping the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-ADCBD9E7", "ADCBD9E7", "Client", "AdministrationPage", "FailedToCreateNewDocumentDatabaseDefinition", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewDocumentDatabaseDefinition(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewDocumentDatabaseDefinition;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-ADCBD9E7", ResourceKey = "FailedToCreateNewDocumentDatabaseDefinition", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-D09BDEB5, key FailedToCreateNewExternalContentProvider.
        /// As in every factory here, the attribute's first string and the initializer's
        /// ExceptionCode are separate literals that must be kept equal by hand.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D09BDEB5", "D09BDEB5", "Client", "AdministrationPage", "FailedToCreateNewExternalContentProvider", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewExternalContentProvider(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewExternalContentProvider;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-D09BDEB5", ResourceKey = "FailedToCreateNewExternalContentProvider", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-D4FEA3DB for FailedToCreateNewFtpLocation; the key spells
        /// Ftp in mixed case, and the resource lookups need that exact casing.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D4FEA3DB", "D4FEA3DB", "Client", "AdministrationPage", "FailedToCreateNewFtpLocation", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewFtpLocation(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewFtpLocation;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-D4FEA3DB", ResourceKey = "FailedToCreateNewFtpLocation", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewFtpLocation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-E040E7F1, key FailedToCreateNewProvider, wrapping the
        /// supplied cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E040E7F1", "E040E7F1", "Client", "AdministrationPage", "FailedToCreateNewProvider", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewProvider(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewProvider;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-E040E7F1", ResourceKey = "FailedToCreateNewProvider", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-75F875F8 for FailedToCreateNewResolutionLevel; this is
        /// the last of the creation factories before the deletion group.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-75F875F8", "75F875F8", "Client", "AdministrationPage", "FailedToCreateNewResolutionLevel", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToCreateNewResolutionLevel(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToCreateNewResolutionLevel;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-75F875F8", ResourceKey = "FailedToCreateNewResolutionLevel", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-B083C331, key FailedToDeleteFulfillmentStateFlows. This
        /// starts the FailedToDelete run; apart from their keys and codes these factories are built
        /// exactly like the creation ones.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B083C331", "B083C331", "Client", "AdministrationPage", "FailedToDeleteFulfillmentStateFlows", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteFulfillmentStateFlows(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteFulfillmentStateFlows;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-B083C331", ResourceKey = "FailedToDeleteFulfillmentStateFlows", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteFulfillmentStateFlows", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-82740B5C for FailedToDeleteSelectedAdapters, wrapping the
        /// cause given by the caller.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-82740B5C", "82740B5C", "Client", "AdministrationPage", "FailedToDeleteSelectedAdapters", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedAdapters(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedAdapters;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-82740B5C", ResourceKey = "FailedToDeleteSelectedAdapters", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // As in the other factories with a cause, only the two message strings are
                // localized; the cause passes through untouched.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedAdapters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-4CE85D0F, key FailedToDeleteSelectedAudienceSnapshots.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4CE85D0F", "4CE85D0F", "Client", "AdministrationPage", "FailedToDeleteSelectedAudienceSnapshots", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedAudienceSnapshots(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedAudienceSnapshots;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-4CE85D0F", ResourceKey = "FailedToDeleteSelectedAudienceSnapshots", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-31264D6E for FailedToDeleteSelectedCachedAttributeList.
        /// It is the deletion counterpart to EC9DCAE6 for creation, but the two share nothing in
        /// their codes.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-31264D6E", "31264D6E", "Client", "AdministrationPage", "FailedToDeleteSelectedCachedAttributeList", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedCachedAttributeList(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedCachedAttributeList;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-31264D6E", ResourceKey = "FailedToDeleteSelectedCachedAttributeList", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedCachedAttributeList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-9C7AC30A, key
        /// FailedToDeleteSelectedCascadeRuleDefinitions. Unlike its creation counterpart, this
        /// suffix has the usual eight characters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9C7AC30A", "9C7AC30A", "Client", "AdministrationPage", "FailedToDeleteSelectedCascadeRuleDefinitions", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedCascadeRuleDefinitions(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedCascadeRuleDefinitions;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-9C7AC30A", ResourceKey = "FailedToDeleteSelectedCascadeRuleDefinitions", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedCascadeRuleDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-2E70275C for FailedToDeleteSelectedChannels, wrapping the
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2E70275C", "2E70275C", "Client", "AdministrationPage", "FailedToDeleteSelectedChannels", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedChannels(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedChannels;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-2E70275C", ResourceKey = "FailedToDeleteSelectedChannels", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedChannels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-C9A21F5E, key FailedToDeleteSelectedDataProcessProject.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C9A21F5E", "C9A21F5E", "Client", "AdministrationPage", "FailedToDeleteSelectedDataProcessProject", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedDataProcessProject(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedDataProcessProject;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-C9A21F5E", ResourceKey = "FailedToDeleteSelectedDataProcessProject", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedDataProcessProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-715B8CF4 for
        /// FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions, one of the longest keys.
        /// Its length has no effect on the lookups, but a typo in any of its four copies breaks
        /// only the copy it is in.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-715B8CF4", "715B8CF4", "Client", "AdministrationPage", "FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-715B8CF4", ResourceKey = "FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // A typo in this copy of the key alone would leave Message correct and
                // InvariantMessage null, because only this lookup would miss.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedDocumentDatabaseOfferHistoryDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-65C980BA, key FailedToDeleteSelectedFtpLocations.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-65C980BA", "65C980BA", "Client", "AdministrationPage", "FailedToDeleteSelectedFtpLocations", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedFtpLocations(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedFtpLocations;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-65C980BA", ResourceKey = "FailedToDeleteSelectedFtpLocations", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedFtpLocations", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-3C6385AC for FailedToDeleteSelectedKeys, wrapping the
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-3C6385AC", "3C6385AC", "Client", "AdministrationPage", "FailedToDeleteSelectedKeys", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedKeys(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedKeys;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-3C6385AC", ResourceKey = "FailedToDeleteSelectedKeys", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedKeys", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-41949EB2, key FailedToDeleteSelectedProviders.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-41949EB2", "41949EB2", "Client", "AdministrationPage", "FailedToDeleteSelectedProviders", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedProviders(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedProviders;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-41949EB2", ResourceKey = "FailedToDeleteSelectedProviders", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedProviders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-8A6E6A0F for FailedToDeleteSelectedResolutionLevels; this
        /// is the last of the deletion factories.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8A6E6A0F", "8A6E6A0F", "Client", "AdministrationPage", "FailedToDeleteSelectedResolutionLevels", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToDeleteSelectedResolutionLevels(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToDeleteSelectedResolutionLevels;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-8A6E6A0F", ResourceKey = "FailedToDeleteSelectedResolutionLevels", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedResolutionLevels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-9A5E2C35, key
        /// FailedToFindParentMetricListForSelectedMetric. It takes no cause and uses the
        /// message-only constructor, yet still names its local exception2, which is harmless
        /// because no parameter clashes.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9A5E2C35", "9A5E2C35", "Client", "AdministrationPage", "FailedToFindParentMetricListForSelectedMetric", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToFindParentMetricListForSelectedMetric()
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToFindParentMetricListForSelectedMetric;
            // Without a cause, the stack trace of the thrown result starts at the caller's throw
            // statement, since nothing inner records an earlier failure.
            var exception2 = new AdministrationPagePelneRexException(message) { ExceptionCode = "Client-AdministrationPage-9A5E2C35", ResourceKey = "FailedToFindParentMetricListForSelectedMetric", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToFindParentMetricListForSelectedMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-B01A17EB for
        /// FailedToGetNestedTableDefinitionFromParentAndViewModel, wrapping the supplied cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B01A17EB", "B01A17EB", "Client", "AdministrationPage", "FailedToGetNestedTableDefinitionFromParentAndViewModel", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToGetNestedTableDefinitionFromParentAndViewModel(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToGetNestedTableDefinitionFromParentAndViewModel;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-B01A17EB", ResourceKey = "FailedToGetNestedTableDefinitionFromParentAndViewModel", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToGetNestedTableDefinitionFromParentAndViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-C9D560F6, key FailedToHandleBroadcastedParameters; the
        /// key's spelling Broadcasted has to be reproduced exactly wherever it is repeated.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C9D560F6", "C9D560F6", "Client", "AdministrationPage", "FailedToHandleBroadcastedParameters", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToHandleBroadcastedParameters(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToHandleBroadcastedParameters;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-C9D560F6", ResourceKey = "FailedToHandleBroadcastedParameters", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // Because IsInvariantUICulture receives the resource class's Culture rather than
                // the thread culture, the branch follows the culture the text was actually read
                // in.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToHandleBroadcastedParameters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-8AA0EFA8 for
        /// FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown. This starts the
        /// FailedToInitialize group, whose keys mostly end in AfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8AA0EFA8", "8AA0EFA8", "Client", "AdministrationPage", "FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-8AA0EFA8", ResourceKey = "FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeAudienceDefinitionsAdminPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-A6C509C0, key
        /// FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown, wrapping the
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A6C509C0", "A6C509C0", "Client", "AdministrationPage", "FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-A6C509C0", ResourceKey = "FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeAudienceSnapshotsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// The suffix CCD8480 is seven characters, like 6DC06CD above; the full code is
        /// Client-AdministrationPage-CCD8480, key
        /// FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CCD8480", "CCD8480", "Client", "AdministrationPage", "FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-CCD8480", ResourceKey = "FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // The invariant text is the unformatted resource string; this entry takes no
                // placeholders, so no string.Format is needed in either branch.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeCachedAttributeListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-5394B54F for
        /// FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-5394B54F", "5394B54F", "Client", "AdministrationPage", "FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-5394B54F", ResourceKey = "FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeCascadeRuleDefinitionsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-F26EB522, key
        /// FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown. Catalogue is spelled
        /// this way in the key, while FailedToRefreshCatalog further down uses Catalog; each must
        /// match its own resource entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F26EB522", "F26EB522", "Client", "AdministrationPage", "FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-F26EB522", ResourceKey = "FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeCatalogueConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-5EEF51F1 for
        /// FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown, wrapping the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-5EEF51F1", "5EEF51F1", "Client", "AdministrationPage", "FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-5EEF51F1", ResourceKey = "FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeChannelsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-C97D33F3, key
        /// FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C97D33F3", "C97D33F3", "Client", "AdministrationPage", "FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-C97D33F3", ResourceKey = "FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeCustomerViewsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-30463CB6 for
        /// FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-30463CB6", "30463CB6", "Client", "AdministrationPage", "FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-30463CB6", ResourceKey = "FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-F4CE54A8, key
        /// FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown, wrapping the
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F4CE54A8", "F4CE54A8", "Client", "AdministrationPage", "FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-F4CE54A8", ResourceKey = "FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeDataProcessProjectsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-A3C4151D for
        /// FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A3C4151D", "A3C4151D", "Client", "AdministrationPage", "FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-A3C4151D", ResourceKey = "FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeDocumentDatabaseDefinitionsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-19C8D40B, key
        /// FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown;
        /// the matching refresh factory further down has its own code, EC437FDC.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-19C8D40B", "19C8D40B", "Client", "AdministrationPage", "FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-19C8D40B", ResourceKey = "FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeDocumentDatabaseOfferHistoryDefinitionsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-4A3301B9 for
        /// FailedToInitializeExternalContentProvidersPageAfterItHasLoaded. Its key ends in
        /// AfterItHasLoaded, not AfterItHasBeenShown, so copying a neighbour's key pattern here
        /// would miss the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4A3301B9", "4A3301B9", "Client", "AdministrationPage", "FailedToInitializeExternalContentProvidersPageAfterItHasLoaded", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeExternalContentProvidersPageAfterItHasLoaded(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeExternalContentProvidersPageAfterItHasLoaded;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-4A3301B9", ResourceKey = "FailedToInitializeExternalContentProvidersPageAfterItHasLoaded", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // With a missing invariant entry for this AfterItHasLoaded key, GetString returns
                // null rather than throwing, and the factory still returns an exception.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeExternalContentProvidersPageAfterItHasLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-BA19A3BA, key
        /// FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BA19A3BA", "BA19A3BA", "Client", "AdministrationPage", "FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-BA19A3BA", ResourceKey = "FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-D7908A1D for
        /// FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown, wrapping the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D7908A1D", "D7908A1D", "Client", "AdministrationPage", "FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-D7908A1D", ResourceKey = "FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-35E2A3B2, key
        /// FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-35E2A3B2", "35E2A3B2", "Client", "AdministrationPage", "FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-35E2A3B2", ResourceKey = "FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeJoinsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-4A668F01 for
        /// FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown. Both this suffix and
        /// 4A3301B9 begin with 4A, so match full codes, not leading characters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4A668F01", "4A668F01", "Client", "AdministrationPage", "FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-4A668F01", ResourceKey = "FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeManagedListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// The suffix 4BE0F0A is seven characters; the full code is
        /// Client-AdministrationPage-4BE0F0A, for key
        /// FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown. The key leaves out the
        /// ConfigurationPage part that its neighbours carry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4BE0F0A", "4BE0F0A", "Client", "AdministrationPage", "FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-4BE0F0A", ResourceKey = "FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeOrganizationHierarchiesAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-89B77290, key
        /// FailedToInitializeQueueProvidersPageAfterItHasLoaded; like the external content provider
        /// entry, it ends in AfterItHasLoaded.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-89B77290", "89B77290", "Client", "AdministrationPage", "FailedToInitializeQueueProvidersPageAfterItHasLoaded", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeQueueProvidersPageAfterItHasLoaded(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeQueueProvidersPageAfterItHasLoaded;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-89B77290", ResourceKey = "FailedToInitializeQueueProvidersPageAfterItHasLoaded", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeQueueProvidersPageAfterItHasLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-F2B9F0FA for
        /// FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown, wrapping the
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F2B9F0FA", "F2B9F0FA", "Client", "AdministrationPage", "FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-F2B9F0FA", ResourceKey = "FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeResolutionLevelsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-7A8DD1CA, key
        /// FailedToInitializeSeedsAdminPageAfterItHasBeenShown, one of two initialization keys that
        /// say AdminPage.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7A8DD1CA", "7A8DD1CA", "Client", "AdministrationPage", "FailedToInitializeSeedsAdminPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeSeedsAdminPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeSeedsAdminPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-7A8DD1CA", ResourceKey = "FailedToInitializeSeedsAdminPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeSeedsAdminPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-8B55711D for
        /// FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown; this key spells out
        /// AdministrationPage in full.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8B55711D", "8B55711D", "Client", "AdministrationPage", "FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-8B55711D", ResourceKey = "FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeStateFlowsAdministrationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-E0BBBBA6, key
        /// FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E0BBBBA6", "E0BBBBA6", "Client", "AdministrationPage", "FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-E0BBBBA6", ResourceKey = "FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeWebAnalyticAdaptersConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-72827CC4 for
        /// FailedToInitializeWebPublishSitesPageAfterItHasBeenShown, the last initialization
        /// factory.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-72827CC4", "72827CC4", "Client", "AdministrationPage", "FailedToInitializeWebPublishSitesPageAfterItHasBeenShown", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToInitializeWebPublishSitesPageAfterItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToInitializeWebPublishSitesPageAfterItHasBeenShown;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-72827CC4", ResourceKey = "FailedToInitializeWebPublishSitesPageAfterItHasBeenShown", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeWebPublishSitesPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// The suffix 4BA96B2 is seven characters, giving Client-AdministrationPage-4BA96B2 for key
        /// FailedToLoadChannelAdministrationDesignerPlugins; it begins the FailedToLoad group.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4BA96B2", "4BA96B2", "Client", "AdministrationPage", "FailedToLoadChannelAdministrationDesignerPlugins", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToLoadChannelAdministrationDesignerPlugins(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToLoadChannelAdministrationDesignerPlugins;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-4BA96B2", ResourceKey = "FailedToLoadChannelAdministrationDesignerPlugins", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // The same culture test guards this branch as everywhere else in the class, so all
                // factories behave alike when the UI runs in the invariant culture.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadChannelAdministrationDesignerPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-D3516DF6, key
        /// FailedToLoadExternalContentProviderAdminPlugins, wrapping the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D3516DF6", "D3516DF6", "Client", "AdministrationPage", "FailedToLoadExternalContentProviderAdminPlugins", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToLoadExternalContentProviderAdminPlugins(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToLoadExternalContentProviderAdminPlugins;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-D3516DF6", ResourceKey = "FailedToLoadExternalContentProviderAdminPlugins", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadExternalContentProviderAdminPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-31BF8CBA for
        /// FailedToLoadFileApproverAdministrationDesignerPlugins.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-31BF8CBA", "31BF8CBA", "Client", "AdministrationPage", "FailedToLoadFileApproverAdministrationDesignerPlugins", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToLoadFileApproverAdministrationDesignerPlugins(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToLoadFileApproverAdministrationDesignerPlugins;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-31BF8CBA", ResourceKey = "FailedToLoadFileApproverAdministrationDesignerPlugins", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadFileApproverAdministrationDesignerPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-AEF05822, key FailedToLoadListOfSQLDatabaseDefinitions,
        /// again with SQL in capitals as in the creation factory above.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-AEF05822", "AEF05822", "Client", "AdministrationPage", "FailedToLoadListOfSQLDatabaseDefinitions", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToLoadListOfSQLDatabaseDefinitions(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToLoadListOfSQLDatabaseDefinitions;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-AEF05822", ResourceKey = "FailedToLoadListOfSQLDatabaseDefinitions", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadListOfSQLDatabaseDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// The suffix D774873 is seven characters; the full code is
        /// Client-AdministrationPage-D774873 for FailedToLoadQueueProviderAdminPlugins. It is the
        /// last short suffix in the class.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D774873", "D774873", "Client", "AdministrationPage", "FailedToLoadQueueProviderAdminPlugins", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToLoadQueueProviderAdminPlugins(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToLoadQueueProviderAdminPlugins;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-D774873", ResourceKey = "FailedToLoadQueueProviderAdminPlugins", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadQueueProviderAdminPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-FA8F9989, key FailedToLoadRootFolders. It has no cause
        /// and no arguments; the next factory is its counterpart that puts a value into the text.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-FA8F9989", "FA8F9989", "Client", "AdministrationPage", "FailedToLoadRootFolders", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToLoadRootFolders()
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToLoadRootFolders;
            var exception2 = new AdministrationPagePelneRexException(message) { ExceptionCode = "Client-AdministrationPage-FA8F9989", ResourceKey = "FailedToLoadRootFolders", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // The invariant text here needs no formatting; compare the next factory, where
                // both strings pass through string.Format.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-2C8D04C7, key FailedToLoadRootFoldersWithError. It is one
        /// of two factories that insert values into their text, and it takes an object, not an
        /// Exception, so any detail the caller has arrives only as text.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2C8D04C7", "2C8D04C7", "Client", "AdministrationPage", "FailedToLoadRootFoldersWithError", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToLoadRootFoldersWithError(object arg0)
        {
            // string.Format replaces {0} in the localized template with arg0, formatted with the
            // current culture. For example, arg0 = 42 puts 42 in the text and a null arg0 puts an
            // empty string; if the template holds no placeholder, arg0 is ignored.
            var message = string.Format(PelneRexExceptions.AdministrationPage.FailedToLoadRootFoldersWithError, arg0);
            // The message-only constructor is used, so arg0 survives only inside the formatted
            // text and no inner exception is attached.
            var exception2 = new AdministrationPagePelneRexException(message) { ExceptionCode = "Client-AdministrationPage-2C8D04C7", ResourceKey = "FailedToLoadRootFoldersWithError", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // The invariant template is formatted with the same arg0 so that both messages
                // describe the same value. If GetString found no invariant entry it would return
                // null, and string.Format would then throw ArgumentNullException inside this
                // factory instead of producing an exception for the caller.
                exception2.InvariantMessage = string.Format(PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadRootFoldersWithError", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-EDA648F9, key FailedToLoadWebAdaptersDesignerPlugins,
        /// wrapping the cause; this is the last FailedToLoad factory.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-EDA648F9", "EDA648F9", "Client", "AdministrationPage", "FailedToLoadWebAdaptersDesignerPlugins", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToLoadWebAdaptersDesignerPlugins(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToLoadWebAdaptersDesignerPlugins;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-EDA648F9", ResourceKey = "FailedToLoadWebAdaptersDesignerPlugins", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToLoadWebAdaptersDesignerPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-1FEA5574 for FailedToRefreshCatalog, beginning the
        /// refresh and reload factories.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1FEA5574", "1FEA5574", "Client", "AdministrationPage", "FailedToRefreshCatalog", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToRefreshCatalog(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToRefreshCatalog;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-1FEA5574", ResourceKey = "FailedToRefreshCatalog", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshCatalog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-EC437FDC, key
        /// FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage; it is separate
        /// from the initialization entry 19C8D40B for the same page.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-EC437FDC", "EC437FDC", "Client", "AdministrationPage", "FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-EC437FDC", ResourceKey = "FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshDocumentDatabaseOfferHistoryDefinitionsConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-3949A996 for FailedToRefreshPage, wrapping the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-3949A996", "3949A996", "Client", "AdministrationPage", "FailedToRefreshPage", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToRefreshPage(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToRefreshPage;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-3949A996", ResourceKey = "FailedToRefreshPage", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-6CDBCA42, key FailedToReloadListOfAudienceDefinitions.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-6CDBCA42", "6CDBCA42", "Client", "AdministrationPage", "FailedToReloadListOfAudienceDefinitions", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToReloadListOfAudienceDefinitions(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToReloadListOfAudienceDefinitions;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-6CDBCA42", ResourceKey = "FailedToReloadListOfAudienceDefinitions", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToReloadListOfAudienceDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-DFD16211 for FailedToReloadSnapshotsFromServer.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DFD16211", "DFD16211", "Client", "AdministrationPage", "FailedToReloadSnapshotsFromServer", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToReloadSnapshotsFromServer(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToReloadSnapshotsFromServer;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-DFD16211", ResourceKey = "FailedToReloadSnapshotsFromServer", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // Only the resource text is localized; the cause's message stays in whatever
                // language it was produced in.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToReloadSnapshotsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-781D882E, key
        /// FailedToRemoveSelectedSimpleJoinsFromMultipleJoin, wrapping the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-781D882E", "781D882E", "Client", "AdministrationPage", "FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToRemoveSelectedSimpleJoinsFromMultipleJoin(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToRemoveSelectedSimpleJoinsFromMultipleJoin;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-781D882E", ResourceKey = "FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-68B61EE2 for FailedToReSyncCatalogWithDatawarehouse; the
        /// key's capitals (ReSync, Datawarehouse) must be kept as they are for the lookups to
        /// match.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-68B61EE2", "68B61EE2", "Client", "AdministrationPage", "FailedToReSyncCatalogWithDatawarehouse", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToReSyncCatalogWithDatawarehouse(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToReSyncCatalogWithDatawarehouse;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-68B61EE2", ResourceKey = "FailedToReSyncCatalogWithDatawarehouse", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToReSyncCatalogWithDatawarehouse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-AD21035C, key FailedToSaveChanges. It is the general
        /// entry, and the FailedToSave factories after it name particular targets.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-AD21035C", "AD21035C", "Client", "AdministrationPage", "FailedToSaveChanges", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToSaveChanges(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToSaveChanges;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-AD21035C", ResourceKey = "FailedToSaveChanges", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // In this entry, as in its neighbours, the key string passed to GetString is the
                // only link between the two messages; nothing checks that the property above reads
                // the same entry.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-D1ACA717 for
        /// FailedToSaveChangesMadeToDataProcessProjects.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D1ACA717", "D1ACA717", "Client", "AdministrationPage", "FailedToSaveChangesMadeToDataProcessProjects", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToSaveChangesMadeToDataProcessProjects(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToSaveChangesMadeToDataProcessProjects;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-D1ACA717", ResourceKey = "FailedToSaveChangesMadeToDataProcessProjects", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesMadeToDataProcessProjects", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-FEE400B3, key FailedToSaveChangesToAdapters, wrapping the
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-FEE400B3", "FEE400B3", "Client", "AdministrationPage", "FailedToSaveChangesToAdapters", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToSaveChangesToAdapters(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToSaveChangesToAdapters;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-FEE400B3", ResourceKey = "FailedToSaveChangesToAdapters", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToAdapters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-B849E6D8 for FailedToSaveChangesToAudienceSnapshots.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B849E6D8", "B849E6D8", "Client", "AdministrationPage", "FailedToSaveChangesToAudienceSnapshots", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToSaveChangesToAudienceSnapshots(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToSaveChangesToAudienceSnapshots;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-B849E6D8", ResourceKey = "FailedToSaveChangesToAudienceSnapshots", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-5315864A, key FailedToSaveChangesToServer; the two
        /// factories after it name what was being saved.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-5315864A", "5315864A", "Client", "AdministrationPage", "FailedToSaveChangesToServer", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToSaveChangesToServer(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToSaveChangesToServer;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-5315864A", ResourceKey = "FailedToSaveChangesToServer", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-F133D008 for
        /// FailedToSaveOrganizationDefinitionChangesToServer.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F133D008", "F133D008", "Client", "AdministrationPage", "FailedToSaveOrganizationDefinitionChangesToServer", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToSaveOrganizationDefinitionChangesToServer(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToSaveOrganizationDefinitionChangesToServer;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-F133D008", ResourceKey = "FailedToSaveOrganizationDefinitionChangesToServer", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveOrganizationDefinitionChangesToServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-457F5CF9, key FailedToSaveSeedChangesToServer, wrapping
        /// the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-457F5CF9", "457F5CF9", "Client", "AdministrationPage", "FailedToSaveSeedChangesToServer", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToSaveSeedChangesToServer(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToSaveSeedChangesToServer;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-457F5CF9", ResourceKey = "FailedToSaveSeedChangesToServer", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveSeedChangesToServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-2FD5E67D for
        /// FailedToShowMenuToChooseWhatManagedListToAdd.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2FD5E67D", "2FD5E67D", "Client", "AdministrationPage", "FailedToShowMenuToChooseWhatManagedListToAdd", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToShowMenuToChooseWhatManagedListToAdd(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToShowMenuToChooseWhatManagedListToAdd;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-2FD5E67D", ResourceKey = "FailedToShowMenuToChooseWhatManagedListToAdd", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToShowMenuToChooseWhatManagedListToAdd", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-6305ADAC, key
        /// FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel. This begins the
        /// FailedToUpdate group.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-6305ADAC", "6305ADAC", "Client", "AdministrationPage", "FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-6305ADAC", ResourceKey = "FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateCurrentDefinitionFromParentTableDefinitionViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-51E5AEC8 for FailedToUpdateCurrentListOfHierarchies,
        /// wrapping the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-51E5AEC8", "51E5AEC8", "Client", "AdministrationPage", "FailedToUpdateCurrentListOfHierarchies", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateCurrentListOfHierarchies(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateCurrentListOfHierarchies;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-51E5AEC8", ResourceKey = "FailedToUpdateCurrentListOfHierarchies", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateCurrentListOfHierarchies", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-485B638B, key FailedToUpdateDesignerForConnectorProvided.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-485B638B", "485B638B", "Client", "AdministrationPage", "FailedToUpdateDesignerForConnectorProvided", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateDesignerForConnectorProvided(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateDesignerForConnectorProvided;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-485B638B", ResourceKey = "FailedToUpdateDesignerForConnectorProvided", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateDesignerForConnectorProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-DA0B701A for FailedToUpdateJoinsListFilter.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DA0B701A", "DA0B701A", "Client", "AdministrationPage", "FailedToUpdateJoinsListFilter", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateJoinsListFilter(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateJoinsListFilter;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-DA0B701A", ResourceKey = "FailedToUpdateJoinsListFilter", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateJoinsListFilter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-309850DD, key
        /// FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided; the lowercase run
        /// Rootfoldernames is part of the key and must be copied exactly.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-309850DD", "309850DD", "Client", "AdministrationPage", "FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-309850DD", ResourceKey = "FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateListOfSelectedRootFoldersUsingRootfoldernamesProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-7C63F7C1 for FailedToUpdatePageForSelectedItem, wrapping
        /// the cause.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7C63F7C1", "7C63F7C1", "Client", "AdministrationPage", "FailedToUpdatePageForSelectedItem", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdatePageForSelectedItem(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdatePageForSelectedItem;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-7C63F7C1", ResourceKey = "FailedToUpdatePageForSelectedItem", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdatePageForSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-C973D7CA, key
        /// FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C973D7CA", "C973D7CA", "Client", "AdministrationPage", "FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-C973D7CA", ResourceKey = "FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateParentTreeviewViewModelBasedOnCurrentDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-8F11D25F for
        /// FailedToUpdateSelectedRootFoldersConverterAndListbox.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8F11D25F", "8F11D25F", "Client", "AdministrationPage", "FailedToUpdateSelectedRootFoldersConverterAndListbox", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateSelectedRootFoldersConverterAndListbox(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateSelectedRootFoldersConverterAndListbox;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-8F11D25F", ResourceKey = "FailedToUpdateSelectedRootFoldersConverterAndListbox", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateSelectedRootFoldersConverterAndListbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-F5713E7E, key
        /// FailedToUpdateTreeviewWithCurrentDatabasesCatalog.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F5713E7E", "F5713E7E", "Client", "AdministrationPage", "FailedToUpdateTreeviewWithCurrentDatabasesCatalog", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateTreeviewWithCurrentDatabasesCatalog(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateTreeviewWithCurrentDatabasesCatalog;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-F5713E7E", ResourceKey = "FailedToUpdateTreeviewWithCurrentDatabasesCatalog", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateTreeviewWithCurrentDatabasesCatalog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-78EE4940 for FailedToUpdateWarningArea, the last
        /// FailedToUpdate factory.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-78EE4940", "78EE4940", "Client", "AdministrationPage", "FailedToUpdateWarningArea", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedToUpdateWarningArea(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedToUpdateWarningArea;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-78EE4940", ResourceKey = "FailedToUpdateWarningArea", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedToUpdateWarningArea", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-4AC9DA68, key
        /// FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition. Like the
        /// earlier FailedBuild entry, its key has no To after Failed, and a sorted listing places
        /// it after all the FailedTo entries.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4AC9DA68", "4AC9DA68", "Client", "AdministrationPage", "FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition(Exception exception)
        {
            var message = PelneRexExceptions.AdministrationPage.FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition;
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-4AC9DA68", ResourceKey = "FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("FailedUpdateDocumentTreeViewUsingCurrentlySelectedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-C6861937 for
        /// RootfolderworkerCompletedButResultWasNotExpected. It has no cause and no arguments, so
        /// the message says nothing about what the result actually was.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C6861937", "C6861937", "Client", "AdministrationPage", "RootfolderworkerCompletedButResultWasNotExpected", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException RootfolderworkerCompletedButResultWasNotExpected()
        {
            var message = PelneRexExceptions.AdministrationPage.RootfolderworkerCompletedButResultWasNotExpected;
            var exception2 = new AdministrationPagePelneRexException(message) { ExceptionCode = "Client-AdministrationPage-C6861937", ResourceKey = "RootfolderworkerCompletedButResultWasNotExpected", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // The key keeps Rootfolderworker as one lowercase-joined word; it must be written
                // the same way here as in the property name.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("RootfolderworkerCompletedButResultWasNotExpected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-8420A397, key
        /// ShortestPathBetweenAnd1TablesCouldBeDetermined. It is the only factory that takes both a
        /// cause and values for the text; the cause comes first and the two values follow in
        /// placeholder order.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8420A397", "8420A397", "Client", "AdministrationPage", "ShortestPathBetweenAnd1TablesCouldBeDetermined", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException ShortestPathBetweenAnd1TablesCouldBeDetermined(Exception exception, object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}. If the template referred to {2}, string.Format
            // would throw FormatException at this point, so the template and the number of
            // arguments must stay in step; a template that never mentions {1} simply drops arg1.
            var message = string.Format(PelneRexExceptions.AdministrationPage.ShortestPathBetweenAnd1TablesCouldBeDetermined, arg0, arg1);
            // The formatted text becomes the message and the cause becomes the inner exception, so
            // the result carries both the values and the original failure.
            var exception2 = new AdministrationPagePelneRexException(message, exception) { ExceptionCode = "Client-AdministrationPage-8420A397", ResourceKey = "ShortestPathBetweenAnd1TablesCouldBeDetermined", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // Both messages are formatted with the same arguments. A missing invariant entry
                // would make this string.Format throw ArgumentNullException, as in
                // FailedToLoadRootFoldersWithError.
                exception2.InvariantMessage = string.Format(PelneRexExceptions.AdministrationPage.ResourceManager.GetString("ShortestPathBetweenAnd1TablesCouldBeDetermined", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
        /// <summary>
        /// Code Client-AdministrationPage-E5D7527B, key
        /// TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel. It
        /// takes no arguments and no cause, so the returned exception holds only the fixed text,
        /// the invariant text when needed, and its code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E5D7527B", "E5D7527B", "Client", "AdministrationPage", "TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel", "AdministrationPagePelneRexException")]
        public static AdministrationPagePelneRexException TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel()
        {
            var message = PelneRexExceptions.AdministrationPage.TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel;
            var exception2 = new AdministrationPagePelneRexException(message) { ExceptionCode = "Client-AdministrationPage-E5D7527B", ResourceKey = "TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel", ResourceFileName = "AdministrationPage", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AdministrationPage.Culture))
            {
                // The same invariant-culture lookup as in the other factories closes the class;
                // the lowercase Viewmodel at the start of the key is kept exactly as written.
                exception2.InvariantMessage = PelneRexExceptions.AdministrationPage.ResourceManager.GetString("TheViewmodelProvidedNeedsToBeEitherDatabaseTableViewModelOrDatabaseColumnViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<AdministrationPagePelneRexException>();
        }
    };
}
