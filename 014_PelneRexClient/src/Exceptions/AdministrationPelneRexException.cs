/*
 * Builds the exceptions raised by the client's administration code, each tagged with a fixed code
 * and a resource key so the failure can be identified and shown in a localized form. Apart from
 * the two WithMessage overloads, each factory follows one path: it constructs with text read from
 * the Administration resource class, replaces the constructor's generic code and key through an
 * object initializer, stores a culture-neutral copy of the text when the resource culture is not
 * invariant, and finishes with AddMetadata. The ExceptionDisplay attribute above a factory repeats
 * that factory's code, group, file and key as literals, so the attribute and the initializer must
 * be edited together. Factories that take an exception keep it as the inner exception, and the
 * parameterless ones have none.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;

#nullable enable

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Each instance carries four identifiers besides its message: ExceptionCode, ResourceKey,
    /// ResourceFileName and ResourceGroupName. These are assigned in every constructor, and the
    /// named factories then overwrite two of them.
    /// </summary>
    public class AdministrationPelneRexException : PelneRexException
    {
        /// <summary>
        /// With no message, the instance keeps the generic DynamicMessage key and the shared
        /// 0000000 code, and its Message is whatever the base default constructor produces.
        /// </summary>
        public AdministrationPelneRexException()
        {
            // These assignments run after the base constructor has finished, so they replace
            // anything it set. A factory's object initializer runs after this body, which is why
            // its ExceptionCode and ResourceKey replace these defaults.
            ResourceFileName = "Administration";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Same four defaults as the parameterless constructor; the signature accepts a null
        /// message and hands it to the base unchanged.
        /// </summary>
        public AdministrationPelneRexException(string? message)
            : base(message)
        {
            ResourceFileName = "Administration";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Passes inner to the base so it becomes InnerException. The two-argument WithMessage
        /// overload and every named factory that takes an exception build through this constructor.
        /// </summary>
        public AdministrationPelneRexException(string? message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Administration";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// The attribute's exceptionCode is group, file and localCode joined by hyphens: Client,
        /// Administration and 0000000 give Client-Administration-0000000. Its key is WithMessage,
        /// while the instance this method builds keeps ResourceKey DynamicMessage from the
        /// constructor.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-0000000",
            localCode: "0000000",
            group: "Client",
            file: "Administration",
            key: "WithMessage",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException WithMessage(string message)
        {
            // The caller's text is used as-is. There is no resource key to look up, so no
            // InvariantMessage is set, and AddMetadata is the only step after construction.
            return new AdministrationPelneRexException(message).AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Same generic code and DynamicMessage key as the one-argument overload, with exception
        /// kept as InnerException; unlike that overload, this one carries no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static AdministrationPelneRexException WithMessage(string message, System.Exception exception)
        {
            // The generic argument makes AddMetadata return this class rather than the base type,
            // so the result is returned without a cast.
            return new AdministrationPelneRexException(message, exception).AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// The attribute literals mirror what the initializer below assigns at run time: group
        /// Client, file Administration and localCode A7205C9A give exceptionCode
        /// Client-Administration-A7205C9A. The key equals the method name, the resource property
        /// name, the ResourceKey and the GetString literal.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-A7205C9A",
            localCode: "A7205C9A",
            group: "Client",
            file: "Administration",
            key: "FailedToAddCurrentUserToGroupsSpecified",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddCurrentUserToGroupsSpecified(System.Exception exception)
        {
            // The constructor first sets the generic defaults. The object initializer then
            // replaces ExceptionCode and ResourceKey, and reassigns ResourceFileName and
            // ResourceGroupName to the same Administration and Client values the constructor
            // already gave.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToAddCurrentUserToGroupsSpecified,
                    exception)
            { ExceptionCode = "Client-Administration-A7205C9A", ResourceKey = "FailedToAddCurrentUserToGroupsSpecified", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            // Message holds the text looked up for the resource class's Culture. A second,
            // culture-neutral copy is stored only when IsInvariantUICulture reports false for that
            // culture; otherwise InvariantMessage keeps whatever the base gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                // Looks up the same key with CultureInfo.InvariantCulture, which makes
                // ResourceManager use the neutral resources. GetString returns null if the key is
                // absent there, so this literal must stay identical to the property name used for
                // Message.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToAddCurrentUserToGroupsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the codes and InvariantMessage are final, so whatever
            // it records sees the finished values; its result is the factory's return value.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// DE8D1FE0 appears both in this attribute and in the initializer. Changing the code or the
        /// key means editing the attribute, the resource property, the initializer and the
        /// GetString literal together.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-DE8D1FE0",
            localCode: "DE8D1FE0",
            group: "Client",
            file: "Administration",
            key: "FailedToAddNewGroup",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewGroup(System.Exception exception)
        {
            // exception becomes InnerException, so the caught failure and its stack trace stay
            // reachable beneath the localized message.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToAddNewGroup,
                    exception)
            { ExceptionCode = "Client-Administration-DE8D1FE0", ResourceKey = "FailedToAddNewGroup", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToAddNewGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned only after metadata is attached; no step after this one alters the
            // instance.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Group Client, file Administration and localCode 8609A8DF give
        /// Client-Administration-8609A8DF, the same string the initializer assigns to
        /// ExceptionCode.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-8609A8DF",
            localCode: "8609A8DF",
            group: "Client",
            file: "Administration",
            key: "FailedToAddNewRootLevelTag",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewRootLevelTag(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToAddNewRootLevelTag,
                    exception)
            { ExceptionCode = "Client-Administration-8609A8DF", ResourceKey = "FailedToAddNewRootLevelTag", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            // When the check reports an invariant culture, this branch is skipped and no second
            // GetString call is made.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToAddNewRootLevelTag", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-6ABB2343",
            localCode: "6ABB2343",
            group: "Client",
            file: "Administration",
            key: "FailedToAddNewTag",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewTag(System.Exception exception)
        {
            // The resource property is read each time the factory runs, so Message reflects the
            // resource class's Culture as it stands at that call.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToAddNewTag,
                    exception)
            { ExceptionCode = "Client-Administration-6ABB2343", ResourceKey = "FailedToAddNewTag", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                // Only the neutral resources are consulted here; the text already placed in
                // Message is not changed.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToAddNewTag", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// The attribute cannot read values from the method body, so localCode, exceptionCode and
        /// key must be kept in step with the initializer by hand.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-34658966",
            localCode: "34658966",
            group: "Client",
            file: "Administration",
            key: "FailedToAddNewUser",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewUser(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToAddNewUser,
                    exception)
            { ExceptionCode = "Client-Administration-34658966", ResourceKey = "FailedToAddNewUser", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToAddNewUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The type argument names this class, so AddMetadata hands back an
            // AdministrationPelneRexException and the declared return type needs no cast.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-D64521FE",
            localCode: "D64521FE",
            group: "Client",
            file: "Administration",
            key: "FailedToAddNewUserRole",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewUserRole(System.Exception exception)
        {
            // exception is passed through to InnerException without a null check in this factory.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToAddNewUserRole,
                    exception)
            { ExceptionCode = "Client-Administration-D64521FE", ResourceKey = "FailedToAddNewUserRole", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            // The condition is evaluated on each call, so a change to the resource Culture between
            // two calls changes whether InvariantMessage is filled.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToAddNewUserRole", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-539EB944",
            localCode: "539EB944",
            group: "Client",
            file: "Administration",
            key: "FailedToCheckIfTagsAreValid",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToCheckIfTagsAreValid(System.Exception exception)
        {
            // Unlike WithMessage, the message text comes from the resource class and not from the
            // caller, so the caller supplies only the inner exception.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToCheckIfTagsAreValid,
                    exception)
            { ExceptionCode = "Client-Administration-539EB944", ResourceKey = "FailedToCheckIfTagsAreValid", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                // With the key missing from the neutral resources, GetString returns null and
                // InvariantMessage becomes null, while Message is unaffected.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToCheckIfTagsAreValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Group Client, file Administration and localCode 69AADA30 give
        /// Client-Administration-69AADA30; the key FailedToDeleteSelectedGroups is the one shared
        /// by the property, the initializer and the lookup.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-69AADA30",
            localCode: "69AADA30",
            group: "Client",
            file: "Administration",
            key: "FailedToDeleteSelectedGroups",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteSelectedGroups(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToDeleteSelectedGroups,
                    exception)
            { ExceptionCode = "Client-Administration-69AADA30", ResourceKey = "FailedToDeleteSelectedGroups", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                // Stores the neutral-culture text next to the localized Message, so both forms of
                // the same entry travel with one instance.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToDeleteSelectedGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-5AC3A020",
            localCode: "5AC3A020",
            group: "Client",
            file: "Administration",
            key: "FailedToDeleteSelectedTag",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteSelectedTag(System.Exception exception)
        {
            // Each named factory overrides the DynamicMessage default with its own key, here
            // FailedToDeleteSelectedTag, so ResourceKey always names the entry that Message came
            // from.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToDeleteSelectedTag,
                    exception)
            { ExceptionCode = "Client-Administration-5AC3A020", ResourceKey = "FailedToDeleteSelectedTag", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToDeleteSelectedTag", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-966FB1F4",
            localCode: "966FB1F4",
            group: "Client",
            file: "Administration",
            key: "FailedToDeleteSelectedUserRoles",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteSelectedUserRoles(System.Exception exception)
        {
            // exception may itself be another exception from this family; it is kept unchanged as
            // InnerException and no code here unwraps it.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToDeleteSelectedUserRoles,
                    exception)
            { ExceptionCode = "Client-Administration-966FB1F4", ResourceKey = "FailedToDeleteSelectedUserRoles", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            // The same culture check guards every keyed factory in this class, so InvariantMessage
            // is either filled from the same key or left unset here, never filled from another
            // key.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToDeleteSelectedUserRoles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Client-Administration-570F8AB0 is built from group Client, file Administration and
        /// localCode 570F8AB0 and must equal the ExceptionCode assigned in the initializer.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-570F8AB0",
            localCode: "570F8AB0",
            group: "Client",
            file: "Administration",
            key: "FailedToDeleteSelectedUsers",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteSelectedUsers(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToDeleteSelectedUsers,
                    exception)
            { ExceptionCode = "Client-Administration-570F8AB0", ResourceKey = "FailedToDeleteSelectedUsers", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToDeleteSelectedUsers", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Attaching metadata is the final step, after both message forms and all four
            // identifiers are in place.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-86274AB4",
            localCode: "86274AB4",
            group: "Client",
            file: "Administration",
            key: "FailedToDeleteTagProvided",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteTagProvided(System.Exception exception)
        {
            // The initializer sets all four identifiers explicitly even though two of them match
            // the constructor's defaults, so each factory lists its full identity in one place.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToDeleteTagProvided,
                    exception)
            { ExceptionCode = "Client-Administration-86274AB4", ResourceKey = "FailedToDeleteTagProvided", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToDeleteTagProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// The key is long but is used verbatim in the attribute, the resource property, the
        /// initializer and the GetString literal; all four must match.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-B3EA9710",
            localCode: "B3EA9710",
            group: "Client",
            file: "Administration",
            key: "FailedToDetermineIfTagsHaveBeenModifiedOnThisPage",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDetermineIfTagsHaveBeenModifiedOnThisPage(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToDetermineIfTagsHaveBeenModifiedOnThisPage,
                    exception)
            { ExceptionCode = "Client-Administration-B3EA9710", ResourceKey = "FailedToDetermineIfTagsHaveBeenModifiedOnThisPage", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                // Reads the same long key from the neutral resources; a mismatch between this
                // literal and the property name would leave InvariantMessage null without any
                // error.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToDetermineIfTagsHaveBeenModifiedOnThisPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-A8368D5F",
            localCode: "A8368D5F",
            group: "Client",
            file: "Administration",
            key: "FailedToDetermineIfTagsHaveChanged",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDetermineIfTagsHaveChanged(System.Exception exception)
        {
            // Message is taken from the resource property and exception is kept as InnerException;
            // the initializer then replaces the generic code with A8368D5F.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToDetermineIfTagsHaveChanged,
                    exception)
            { ExceptionCode = "Client-Administration-A8368D5F", ResourceKey = "FailedToDetermineIfTagsHaveChanged", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToDetermineIfTagsHaveChanged", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-7DB4492E",
            localCode: "7DB4492E",
            group: "Client",
            file: "Administration",
            key: "FailedToEditExistingGroup",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToEditExistingGroup(System.Exception exception)
        {
            // Builds with both the localized text and the caught exception, then overrides the
            // generic code with Client-Administration-7DB4492E.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToEditExistingGroup,
                    exception)
            { ExceptionCode = "Client-Administration-7DB4492E", ResourceKey = "FailedToEditExistingGroup", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToEditExistingGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Group Client, file Administration and localCode B2E7704F give
        /// Client-Administration-B2E7704F; key, method name and resource property all read
        /// FailedToHandleChangeInCurrentUser.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-B2E7704F",
            localCode: "B2E7704F",
            group: "Client",
            file: "Administration",
            key: "FailedToHandleChangeInCurrentUser",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToHandleChangeInCurrentUser(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToHandleChangeInCurrentUser,
                    exception)
            { ExceptionCode = "Client-Administration-B2E7704F", ResourceKey = "FailedToHandleChangeInCurrentUser", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            // When the check reports false, InvariantMessage receives the neutral text for
            // FailedToHandleChangeInCurrentUser; when it reports true, this factory leaves
            // InvariantMessage alone.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToHandleChangeInCurrentUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-D4A66DBD",
            localCode: "D4A66DBD",
            group: "Client",
            file: "Administration",
            key: "FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown(System.Exception exception)
        {
            // The resource property, the ResourceKey value and the GetString literal all repeat
            // this exact key; changing the property name alone breaks compilation, while changing
            // only a literal makes the lookups miss.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown,
                    exception)
            { ExceptionCode = "Client-Administration-D4A66DBD", ResourceKey = "FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Client-Administration-AEB31E6C is group, file and localCode joined by hyphens, and the
        /// same string is assigned in the initializer below.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-AEB31E6C",
            localCode: "AEB31E6C",
            group: "Client",
            file: "Administration",
            key: "FailedToInitializeUserConfigurationPageAfterItHasBeenShown",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToInitializeUserConfigurationPageAfterItHasBeenShown(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToInitializeUserConfigurationPageAfterItHasBeenShown,
                    exception)
            { ExceptionCode = "Client-Administration-AEB31E6C", ResourceKey = "FailedToInitializeUserConfigurationPageAfterItHasBeenShown", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToInitializeUserConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-C29C2524",
            localCode: "C29C2524",
            group: "Client",
            file: "Administration",
            key: "FailedToIntiailseUserGroupsConfigurationPage",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToIntiailseUserGroupsConfigurationPage(System.Exception exception)
        {
            // The key is spelled identically in the attribute, the resource property, the
            // initializer and the GetString literal; changing its spelling in only one place would
            // either fail to compile or make GetString miss the entry.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToIntiailseUserGroupsConfigurationPage,
                    exception)
            { ExceptionCode = "Client-Administration-C29C2524", ResourceKey = "FailedToIntiailseUserGroupsConfigurationPage", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToIntiailseUserGroupsConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Local code 2CA64789, prefixed with Client-Administration-, gives the ExceptionCode the
        /// initializer assigns.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-2CA64789",
            localCode: "2CA64789",
            group: "Client",
            file: "Administration",
            key: "FailedToManageSelectedUser",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToManageSelectedUser(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToManageSelectedUser,
                    exception)
            { ExceptionCode = "Client-Administration-2CA64789", ResourceKey = "FailedToManageSelectedUser", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToManageSelectedUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The typed AddMetadata call returns this class, matching the declared return type.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-D6F8A88C",
            localCode: "D6F8A88C",
            group: "Client",
            file: "Administration",
            key: "FailedToPropogatePeristanceStateInformation",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToPropogatePeristanceStateInformation(System.Exception exception)
        {
            // The key keeps the spelling of the resource property it reads; the initializer and
            // the neutral lookup below must use the same characters.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToPropogatePeristanceStateInformation,
                    exception)
            { ExceptionCode = "Client-Administration-D6F8A88C", ResourceKey = "FailedToPropogatePeristanceStateInformation", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToPropogatePeristanceStateInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Client-Administration-7CEB44F8 comes from group Client, file Administration and
        /// localCode 7CEB44F8; the attribute and the initializer must agree on it.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-7CEB44F8",
            localCode: "7CEB44F8",
            group: "Client",
            file: "Administration",
            key: "FailedToRemoveUserFromSelectedGroups",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToRemoveUserFromSelectedGroups(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToRemoveUserFromSelectedGroups,
                    exception)
            { ExceptionCode = "Client-Administration-7CEB44F8", ResourceKey = "FailedToRemoveUserFromSelectedGroups", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            // Only when the resource culture is not invariant does the neutral lookup run, so
            // InvariantMessage is filled for that case alone.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToRemoveUserFromSelectedGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-39768574",
            localCode: "39768574",
            group: "Client",
            file: "Administration",
            key: "FailedToRetrieveTagsFromServer",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToRetrieveTagsFromServer(System.Exception exception)
        {
            // Wraps the caught exception under the localized FailedToRetrieveTagsFromServer text
            // and then swaps the generic code for 39768574.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToRetrieveTagsFromServer,
                    exception)
            { ExceptionCode = "Client-Administration-39768574", ResourceKey = "FailedToRetrieveTagsFromServer", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToRetrieveTagsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Group Client, file Administration and localCode AD21035C give
        /// Client-Administration-AD21035C, the value the initializer assigns.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-AD21035C",
            localCode: "AD21035C",
            group: "Client",
            file: "Administration",
            key: "FailedToSaveChanges",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToSaveChanges(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToSaveChanges,
                    exception)
            { ExceptionCode = "Client-Administration-AD21035C", ResourceKey = "FailedToSaveChanges", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToSaveChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every keyed factory, metadata is attached only after the codes and messages
            // are final.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-B686305F",
            localCode: "B686305F",
            group: "Client",
            file: "Administration",
            key: "FailedToSetGroupDetails",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToSetGroupDetails(System.Exception exception)
        {
            // The localized message and the inner exception are supplied together; the initializer
            // then sets the B686305F code and the FailedToSetGroupDetails key.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToSetGroupDetails,
                    exception)
            { ExceptionCode = "Client-Administration-B686305F", ResourceKey = "FailedToSetGroupDetails", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToSetGroupDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Client-Administration-C4D5527A is built from group, file and localCode exactly as the
        /// initializer writes it.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-C4D5527A",
            localCode: "C4D5527A",
            group: "Client",
            file: "Administration",
            key: "FailedToUpdateEditArea",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToUpdateEditArea(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToUpdateEditArea,
                    exception)
            { ExceptionCode = "Client-Administration-C4D5527A", ResourceKey = "FailedToUpdateEditArea", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                // Fetches the FailedToUpdateEditArea entry from the neutral resources; a null
                // result leaves InvariantMessage null while Message is unaffected.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToUpdateEditArea", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-9A48991C",
            localCode: "9A48991C",
            group: "Client",
            file: "Administration",
            key: "FailedToUpdateListOfPermissionsForCurrentUserGroup",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToUpdateListOfPermissionsForCurrentUserGroup(System.Exception exception)
        {
            // The key used for Message, ResourceKey and the neutral lookup is the same
            // FailedToUpdateListOfPermissionsForCurrentUserGroup string in each place.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToUpdateListOfPermissionsForCurrentUserGroup,
                    exception)
            { ExceptionCode = "Client-Administration-9A48991C", ResourceKey = "FailedToUpdateListOfPermissionsForCurrentUserGroup", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToUpdateListOfPermissionsForCurrentUserGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// Group Client, file Administration and localCode 95DA7258 give
        /// Client-Administration-95DA7258.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-95DA7258",
            localCode: "95DA7258",
            group: "Client",
            file: "Administration",
            key: "FailedToUpdateSelectedDetails",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToUpdateSelectedDetails(System.Exception exception)
        {
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToUpdateSelectedDetails,
                    exception)
            { ExceptionCode = "Client-Administration-95DA7258", ResourceKey = "FailedToUpdateSelectedDetails", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToUpdateSelectedDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the instance only once AddMetadata has run, with its code and messages
            // already set.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-FBC25F98",
            localCode: "FBC25F98",
            group: "Client",
            file: "Administration",
            key: "FailedToUpdateTagsOnServer",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToUpdateTagsOnServer(System.Exception exception)
        {
            // Keeps the caught exception as InnerException and replaces the generic code with
            // Client-Administration-FBC25F98.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.FailedToUpdateTagsOnServer,
                    exception)
            { ExceptionCode = "Client-Administration-FBC25F98", ResourceKey = "FailedToUpdateTagsOnServer", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                // The literal must match the FailedToUpdateTagsOnServer property name; otherwise
                // the neutral lookup returns null.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("FailedToUpdateTagsOnServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// This factory takes no exception, so the attribute's code and key are the only data that
        /// identify the failure.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-2323FABD",
            localCode: "2323FABD",
            group: "Client",
            file: "Administration",
            key: "QueryAfterWhereClauseWithColon",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException QueryAfterWhereClauseWithColon()
        {
            // With no inner exception, the one-argument constructor is used and InnerException
            // stays null; only the resource text and the initializer's identifiers describe the
            // failure.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.QueryAfterWhereClauseWithColon)
            { ExceptionCode = "Client-Administration-2323FABD", ResourceKey = "QueryAfterWhereClauseWithColon", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                // The neutral-culture copy is added on the same condition as in the factories that
                // take an inner exception.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("QueryAfterWhereClauseWithColon", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-4776C07C",
            localCode: "4776C07C",
            group: "Client",
            file: "Administration",
            key: "UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser()
        {
            // Takes no exception and wraps none, so InnerException is null; the constructor's
            // generic code is replaced by 4776C07C.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser)
            { ExceptionCode = "Client-Administration-4776C07C", ResourceKey = "UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is attached last, exactly as in the factories that take an exception.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-93DAB080",
            localCode: "93DAB080",
            group: "Client",
            file: "Administration",
            key: "UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails()
        {
            // Parameterless like the factory above: the one-argument constructor leaves
            // InnerException null, and the key string appears unchanged in four places.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails)
            { ExceptionCode = "Client-Administration-93DAB080", ResourceKey = "UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Client-Administration-BE179003",
            localCode: "BE179003",
            group: "Client",
            file: "Administration",
            key: "UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup()
        {
            // Client-Administration-BE179003 replaces the generic code; no inner exception is
            // supplied, so the instance stands alone.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup)
            { ExceptionCode = "Client-Administration-BE179003", ResourceKey = "UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The typed AddMetadata call returns this class, which becomes the factory's result.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }

        /// <summary>
        /// The exceptionCode is group Client, file Administration and localCode 44470EC joined by
        /// hyphens, the same string the initializer assigns.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Client-Administration-44470EC",
            localCode: "44470EC",
            group: "Client",
            file: "Administration",
            key: "UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated",
            exceptionClass: "AdministrationPelneRexException")]
        public static AdministrationPelneRexException UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated()
        {
            // Built from the resource text alone, with InnerException left null, and given the key
            // UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated in place of
            // DynamicMessage.
            var ex = new AdministrationPelneRexException(
                    PelneRexExceptions.Administration.UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated)
            { ExceptionCode = "Client-Administration-44470EC", ResourceKey = "UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated", ResourceFileName = "Administration", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Administration.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager.GetString("UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every keyed factory in this class, it returns only after AddMetadata has run on
            // the fully set instance.
            return ex.AddMetadata<AdministrationPelneRexException>();
        }
    }
}
