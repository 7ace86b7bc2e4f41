/*
 * Defines an administration exception type whose static factories each build one specific
 * user-facing error. Each reads a localized message from the Administration resource class and
 * stamps a fixed exception code and resource key on the new instance. When IsInvariantUICulture
 * returns false for that resource class's Culture, the factory also stores the same entry read
 * under the invariant culture. The three constructors set default resource and code values, and
 * the object initializers in the factories then overwrite the code and key. Every factory ends by
 * calling AddMetadata and returns the instance instead of throwing it, so the caller decides when
 * to throw.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Adds no fields of its own. All state lives in the inherited ResourceFileName,
    /// ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage properties set below.
    /// Each factory's ExceptionDisplay attribute repeats the code it assigns, then that code's
    /// suffix, the group, the file, the factory name and the class name. Changing a code therefore
    /// means editing both the attribute and the initializer.
    /// </summary>
    public class AdministrationUserException : UserException
    {
        /// <summary>
        /// Fallback identity for an instance made without a factory: the DynamicMessage key and the
        /// Client-Administration-0000000 code. Message is whatever the parameterless UserException
        /// constructor leaves.
        /// </summary>
        public AdministrationUserException()
            : base()
        {
            // These four assignments run after the base constructor has finished, so they replace
            // any values UserException set for the same properties.
            this.ResourceFileName = @"Administration";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, with the caller's text as Message.
        /// Factories without a cause use this overload and then overwrite ExceptionCode and
        /// ResourceKey in their initializers.
        /// </summary>
        public AdministrationUserException(string message)
            : base(message)
        {
            // The file name and group set here match what every factory sets again, so only
            // ResourceKey and ExceptionCode actually change after construction.
            this.ResourceFileName = @"Administration";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Passes the caller's message and the cause to the UserException constructor. Every
        /// factory that receives an Exception goes through this overload, so the caught failure
        /// travels with the new one.
        /// </summary>
        public AdministrationUserException(string message, Exception inner)
            : base(message, inner)
        {
            // Same four defaults as the other constructors. Keeping them identical across all
            // three means the starting state does not depend on which overload a caller picks.
            this.ResourceFileName = @"Administration";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Builds an instance from free text instead of a resource entry. It keeps the
        /// constructor's DynamicMessage key and 0000000 code and sets no InvariantMessage, so only
        /// the caller's wording is carried. The attribute lists the same code the constructors
        /// assign.
        /// </summary>
        [ExceptionDisplay("Client-Administration-0000000", "0000000", "Client", @"Administration", "WithMessage", "AdministrationUserException")]
        public static AdministrationUserException WithMessage(string message)
        {
            // AddMetadata's result is returned directly, already typed as
            // AdministrationUserException, so no cast is needed.
            return new AdministrationUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, with the cause passed on through the two-argument
        /// constructor. This overload carries no ExceptionDisplay attribute of its own.
        /// </summary>
        public static AdministrationUserException WithMessage(string message, Exception exception)
        {
            return new AdministrationUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Pattern shared by every resource-backed factory below: read the localized text,
        /// construct, overwrite code and key, optionally add the invariant text, then call
        /// AddMetadata. This one takes no arguments, so Message is the resource entry verbatim.
        /// </summary>
        [ExceptionDisplay("Client-Administration-69725D41", "69725D41", "Client", @"Administration", "CannotModifySystemDefinedGroups", "AdministrationUserException")]
        public static AdministrationUserException CannotModifySystemDefinedGroups()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.CannotModifySystemDefinedGroups;
            #pragma warning restore CS0618 // Type or member is obsolete
            // The object initializer runs after the constructor body. ExceptionCode and
            // ResourceKey here therefore replace the 0000000 code and DynamicMessage key set in
            // the constructor, while ResourceFileName and ResourceGroupName receive the same
            // values again.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-69725D41",
                ResourceKey = "CannotModifySystemDefinedGroups",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            // InvariantMessage is filled only when IsInvariantUICulture returns false for the
            // resource class's Culture. When it returns true, this branch is skipped and the
            // property keeps whatever the base type gave it.
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                // The key string must match both the ResourceKey assigned above and the property
                // read at the top of the method. ResourceManager.GetString returns null when no
                // entry exists for the key, which would leave InvariantMessage null.
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("CannotModifySystemDefinedGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, so it sees the final code, key and both messages. The
            // result is returned, not thrown.
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory: Message is exactly the resource entry, and no inner exception is
        /// attached, so nothing in this instance records why an unlock failed.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D93D6332", "D93D6332", "Client", @"Administration", "CouldNotUnlockThisUserAccount", "AdministrationUserException")]
        public static AdministrationUserException CouldNotUnlockThisUserAccount()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.CouldNotUnlockThisUserAccount;
            #pragma warning restore CS0618 // Type or member is obsolete
            // Uses the one-argument constructor because there is no cause to pass. The initializer
            // then swaps in this factory's own code and key.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-D93D6332",
                ResourceKey = "CouldNotUnlockThisUserAccount",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            // Worked case: if the resource Culture is a non-invariant culture, Message holds that
            // culture's text and InvariantMessage the invariant culture's text for the same key.
            // If IsInvariantUICulture returns true, only Message comes from the resource here.
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("CouldNotUnlockThisUserAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// First factory that takes a cause. The parameter is named exception, so the new instance
        /// is held in exception_ to avoid clashing with it. The cause goes to the two-argument
        /// constructor along with the resource text.
        /// </summary>
        [ExceptionDisplay("Client-Administration-33BFBC97", "33BFBC97", "Client", @"Administration", "FailedToChangeUsersProfilePicture", "AdministrationUserException")]
        public static AdministrationUserException FailedToChangeUsersProfilePicture(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToChangeUsersProfilePicture;
            #pragma warning restore CS0618 // Type or member is obsolete
            // Message is the resource text for this failure, while the caught exception's own
            // message and stack trace stay on the object passed in as the cause.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-33BFBC97",
                ResourceKey = "FailedToChangeUsersProfilePicture",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            // Same culture test as every other factory. Taking a cause changes only which
            // constructor is used, not how the invariant text is chosen.
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToChangeUsersProfilePicture", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while clearing a managed list. Its twin,
        /// FailedToClearManagedListDefaultValue, has its own code and key even though both read the
        /// same resource file.
        /// </summary>
        [ExceptionDisplay("Client-Administration-E0598214", "E0598214", "Client", @"Administration", "FailedToClearManagedList", "AdministrationUserException")]
        public static AdministrationUserException FailedToClearManagedList(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToClearManagedList;
            #pragma warning restore CS0618 // Type or member is obsolete
            // exception_ rather than exception, because the parameter name is already taken.
            // Renaming either one needs the other kept distinct or the method will not compile.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-E0598214",
                ResourceKey = "FailedToClearManagedList",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                // Reads the same key under CultureInfo.InvariantCulture, so InvariantMessage keeps
                // one wording for this failure whatever the user's culture.
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToClearManagedList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Default-value counterpart of FailedToClearManagedList. The two differ only in code, key
        /// and the resource entry read, so callers must choose the one matching the operation that
        /// failed.
        /// </summary>
        [ExceptionDisplay("Client-Administration-8A2AB4F6", "8A2AB4F6", "Client", @"Administration", "FailedToClearManagedListDefaultValue", "AdministrationUserException")]
        public static AdministrationUserException FailedToClearManagedListDefaultValue(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToClearManagedListDefaultValue;
            #pragma warning restore CS0618 // Type or member is obsolete
            // Resource text plus cause, as in the other wrapping factories. The initializer values
            // must stay in step with the attribute's first two arguments.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-8A2AB4F6",
                ResourceKey = "FailedToClearManagedListDefaultValue",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToClearManagedListDefaultValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while clearing the value list. Code, key and resource property all name
        /// the same entry, and that three-way match is what keeps the localized and invariant
        /// lookups on the same text.
        /// </summary>
        [ExceptionDisplay("Client-Administration-E5E56709", "E5E56709", "Client", @"Administration", "FailedToClearTheValueList", "AdministrationUserException")]
        public static AdministrationUserException FailedToClearTheValueList(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToClearTheValueList;
            #pragma warning restore CS0618 // Type or member is obsolete
            // The cause is whatever the caller caught. This factory neither inspects nor filters
            // it.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-E5E56709",
                ResourceKey = "FailedToClearTheValueList",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToClearTheValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Default-value counterpart of FailedToClearTheValueList, with its own code. It follows
        /// the same construct, culture-check, AddMetadata sequence.
        /// </summary>
        [ExceptionDisplay("Client-Administration-87BAACC1", "87BAACC1", "Client", @"Administration", "FailedToClearTheValueListDefaultValue", "AdministrationUserException")]
        public static AdministrationUserException FailedToClearTheValueListDefaultValue(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            // Reads the localized entry whose property name matches the key used for the invariant
            // lookup below.
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToClearTheValueListDefaultValue;
            #pragma warning restore CS0618 // Type or member is obsolete
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-87BAACC1",
                ResourceKey = "FailedToClearTheValueListDefaultValue",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                // If this key is renamed in the resource file but not here, GetString returns null
                // and InvariantMessage is left null.
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToClearTheValueListDefaultValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure raised while initializing the tags configuration page after it is shown.
        /// The long name appears verbatim as attribute name, resource property, key and GetString
        /// argument.
        /// </summary>
        [ExceptionDisplay("Client-Administration-940ECBF6", "940ECBF6", "Client", @"Administration", "FailedToInitializeTagsConfigurationPageAfterItHasBeenShown", "AdministrationUserException")]
        public static AdministrationUserException FailedToInitializeTagsConfigurationPageAfterItHasBeenShown(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToInitializeTagsConfigurationPageAfterItHasBeenShown;
            #pragma warning restore CS0618 // Type or member is obsolete
            // The two-argument constructor carries the cause. Code and key come from the
            // initializer, not the constructor.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-940ECBF6",
                ResourceKey = "FailedToInitializeTagsConfigurationPageAfterItHasBeenShown",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToInitializeTagsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after InvariantMessage has or has not been set, so its result
            // reflects the culture check.
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure initializing the user groups configuration page. The identifier
        /// FailedToIntiailseUserGroupsConfigurationPage is spelled identically in the attribute,
        /// property, key and lookup, which is what lets them resolve to the same entry.
        /// </summary>
        [ExceptionDisplay("Client-Administration-C29C2524", "C29C2524", "Client", @"Administration", "FailedToIntiailseUserGroupsConfigurationPage", "AdministrationUserException")]
        public static AdministrationUserException FailedToIntiailseUserGroupsConfigurationPage(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToIntiailseUserGroupsConfigurationPage;
            #pragma warning restore CS0618 // Type or member is obsolete
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-C29C2524",
                ResourceKey = "FailedToIntiailseUserGroupsConfigurationPage",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                // The GetString argument uses the same spelling as the resource property read at
                // the top. Correcting the spelling in one place alone would break the invariant
                // lookup.
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToIntiailseUserGroupsConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure retrieving users and groups from the server. As with every wrapping
        /// factory, the result is returned and the caller decides whether to throw it.
        /// </summary>
        [ExceptionDisplay("Client-Administration-4A81997C", "4A81997C", "Client", @"Administration", "FailedToRetrieveUsersAndGroupsFromServer", "AdministrationUserException")]
        public static AdministrationUserException FailedToRetrieveUsersAndGroupsFromServer(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToRetrieveUsersAndGroupsFromServer;
            #pragma warning restore CS0618 // Type or member is obsolete
            // Message is the resource text and the server failure travels with it as the cause, so
            // both a user-facing and a technical description are kept.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-4A81997C",
                ResourceKey = "FailedToRetrieveUsersAndGroupsFromServer",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToRetrieveUsersAndGroupsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to start loading user roles and groups. It is distinct from
        /// FailedToStartLoadingUsersAndGroupsFromServer below by code and key, not by structure.
        /// </summary>
        [ExceptionDisplay("Client-Administration-3694C688", "3694C688", "Client", @"Administration", "FailedToStartLoadingUserRolesAndGroupsFromServer", "AdministrationUserException")]
        public static AdministrationUserException FailedToStartLoadingUserRolesAndGroupsFromServer(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            // Localized text for the current resource culture, read under the same CS0618
            // suppression as every factory.
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToStartLoadingUserRolesAndGroupsFromServer;
            #pragma warning restore CS0618 // Type or member is obsolete
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-3694C688",
                ResourceKey = "FailedToStartLoadingUserRolesAndGroupsFromServer",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToStartLoadingUserRolesAndGroupsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to start loading users and groups. It shares its construction path with
        /// FailedToRetrieveUsersAndGroupsFromServer but has a separate code.
        /// </summary>
        [ExceptionDisplay("Client-Administration-1B095F48", "1B095F48", "Client", @"Administration", "FailedToStartLoadingUsersAndGroupsFromServer", "AdministrationUserException")]
        public static AdministrationUserException FailedToStartLoadingUsersAndGroupsFromServer(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToStartLoadingUsersAndGroupsFromServer;
            #pragma warning restore CS0618 // Type or member is obsolete
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-1B095F48",
                ResourceKey = "FailedToStartLoadingUsersAndGroupsFromServer",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            // Same invariant-culture test. When it passes, the invariant text sits alongside the
            // localized one on the same instance.
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToStartLoadingUsersAndGroupsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure updating the permission list from the selected groups. It has the same
        /// shape as the other factories that take a cause.
        /// </summary>
        [ExceptionDisplay("Client-Administration-1562D86B", "1562D86B", "Client", @"Administration", "FailedToUpdateListOfPermissionsBasedOnSelectedGroups", "AdministrationUserException")]
        public static AdministrationUserException FailedToUpdateListOfPermissionsBasedOnSelectedGroups(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToUpdateListOfPermissionsBasedOnSelectedGroups;
            #pragma warning restore CS0618 // Type or member is obsolete
            // The inner exception supplied by the caller is handed to the constructor unchanged.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-1562D86B",
                ResourceKey = "FailedToUpdateListOfPermissionsBasedOnSelectedGroups",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToUpdateListOfPermissionsBasedOnSelectedGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure updating the selected details. Code 95DA7258 appears in both the
        /// attribute and the initializer below.
        /// </summary>
        [ExceptionDisplay("Client-Administration-95DA7258", "95DA7258", "Client", @"Administration", "FailedToUpdateSelectedDetails", "AdministrationUserException")]
        public static AdministrationUserException FailedToUpdateSelectedDetails(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.FailedToUpdateSelectedDetails;
            #pragma warning restore CS0618 // Type or member is obsolete
            // The initializer overwrites only code and key in effect; file and group repeat the
            // constructor's values.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-95DA7258",
                ResourceKey = "FailedToUpdateSelectedDetails",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("FailedToUpdateSelectedDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// No-argument validation factory for adding new tags to deleted ones. Message is the
        /// resource entry with nothing substituted.
        /// </summary>
        [ExceptionDisplay("Client-Administration-C0051786", "C0051786", "Client", @"Administration", "NewTagsCannotBeAddedToDeletedTags", "AdministrationUserException")]
        public static AdministrationUserException NewTagsCannotBeAddedToDeletedTags()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.NewTagsCannotBeAddedToDeletedTags;
            #pragma warning restore CS0618 // Type or member is obsolete
            // Uses the one-argument constructor because no cause exists, as with every factory
            // that has no Exception parameter.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-C0051786",
                ResourceKey = "NewTagsCannotBeAddedToDeletedTags",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            // Same culture check as the other factories, so this validation message can carry
            // invariant text as well.
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("NewTagsCannotBeAddedToDeletedTags", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for a user with no folder chosen. The returned exception has no
        /// inner cause.
        /// </summary>
        [ExceptionDisplay("Client-Administration-4693B133", "4693B133", "Client", @"Administration", "PleaseChooseFolderForUser", "AdministrationUserException")]
        public static AdministrationUserException PleaseChooseFolderForUser()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseChooseFolderForUser;
            #pragma warning restore CS0618 // Type or member is obsolete
            // Instance built from the localized text, then given its own code and key by the
            // initializer.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-4693B133",
                ResourceKey = "PleaseChooseFolderForUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseChooseFolderForUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for a missing email. PleaseEnterValidEmailAddress below is a
        /// separate code, not a variant of this one.
        /// </summary>
        [ExceptionDisplay("Client-Administration-E90CAE66", "E90CAE66", "Client", @"Administration", "PleaseEnterEmailForUser", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterEmailForUser()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseEnterEmailForUser;
            #pragma warning restore CS0618 // Type or member is obsolete
            // Code E90CAE66 here must equal the attribute's first argument.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-E90CAE66",
                ResourceKey = "PleaseEnterEmailForUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseEnterEmailForUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for a missing full name. It follows the same sequence as every
        /// resource-backed factory.
        /// </summary>
        [ExceptionDisplay("Client-Administration-4E9AE184", "4E9AE184", "Client", @"Administration", "PleaseEnterFullNameForUser", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterFullNameForUser()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseEnterFullNameForUser;
            #pragma warning restore CS0618 // Type or member is obsolete
            // The initializer values replace the constructor's DynamicMessage key and 0000000
            // code.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-4E9AE184",
                ResourceKey = "PleaseEnterFullNameForUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseEnterFullNameForUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for a user group with no name.
        /// </summary>
        [ExceptionDisplay("Client-Administration-922605F6", "922605F6", "Client", @"Administration", "PleaseEnterNameForUserGroup", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterNameForUserGroup()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseEnterNameForUserGroup;
            #pragma warning restore CS0618 // Type or member is obsolete
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-922605F6",
                ResourceKey = "PleaseEnterNameForUserGroup",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            // When this branch is skipped, InvariantMessage keeps whatever UserException gave it.
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseEnterNameForUserGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Unlike the other Please… factories, this one takes an Exception, so it uses exception_
        /// and the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D9296499", "D9296499", "Client", @"Administration", "PleaseEnterPassword", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterPassword(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseEnterPassword;
            #pragma warning restore CS0618 // Type or member is obsolete
            // The caller's exception is passed as the cause, exactly as in the Failed… factories.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-D9296499",
                ResourceKey = "PleaseEnterPassword",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseEnterPassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for a missing username. Compare PleaseEnterPassword above, which
        /// takes a cause.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D82756CE", "D82756CE", "Client", @"Administration", "PleaseEnterUsername", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterUsername()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseEnterUsername;
            #pragma warning restore CS0618 // Type or member is obsolete
            // One-argument constructor followed by this factory's code and key.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-D82756CE",
                ResourceKey = "PleaseEnterUsername",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseEnterUsername", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for an invalid email address. It is distinct from
        /// PleaseEnterEmailForUser by code and key.
        /// </summary>
        [ExceptionDisplay("Client-Administration-214ECF50", "214ECF50", "Client", @"Administration", "PleaseEnterValidEmailAddress", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterValidEmailAddress()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseEnterValidEmailAddress;
            #pragma warning restore CS0618 // Type or member is obsolete
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-214ECF50",
                ResourceKey = "PleaseEnterValidEmailAddress",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseEnterValidEmailAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes a cause, like PleaseEnterPassword. The parameter name forces the exception_ local.
        /// </summary>
        [ExceptionDisplay("Client-Administration-63C59DD9", "63C59DD9", "Client", @"Administration", "PleaseMakeSureTwoPasswordsAreSame", "AdministrationUserException")]
        public static AdministrationUserException PleaseMakeSureTwoPasswordsAreSame(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseMakeSureTwoPasswordsAreSame;
            #pragma warning restore CS0618 // Type or member is obsolete
            // Message is the resource text; the caller's exception is passed as the cause.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-63C59DD9",
                ResourceKey = "PleaseMakeSureTwoPasswordsAreSame",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseMakeSureTwoPasswordsAreSame", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// Takes a cause and builds the no-permission-selected message for a user group.
        /// </summary>
        [ExceptionDisplay("Client-Administration-A859F71E", "A859F71E", "Client", @"Administration", "PleaseSelectAtLeastOnePermissionForUserGroup", "AdministrationUserException")]
        public static AdministrationUserException PleaseSelectAtLeastOnePermissionForUserGroup(System.Exception exception)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.PleaseSelectAtLeastOnePermissionForUserGroup;
            #pragma warning restore CS0618 // Type or member is obsolete
            // The same two-argument construction used by every factory that accepts an Exception.
            var exception_ = new AdministrationUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-Administration-A859F71E",
                ResourceKey = "PleaseSelectAtLeastOnePermissionForUserGroup",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception_.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("PleaseSelectAtLeastOnePermissionForUserGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for a tag already marked for deletion.
        /// </summary>
        [ExceptionDisplay("Client-Administration-C24F239B", "C24F239B", "Client", @"Administration", "ThisTagHasAlreadyBeenMarkedForDeletion", "AdministrationUserException")]
        public static AdministrationUserException ThisTagHasAlreadyBeenMarkedForDeletion()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ThisTagHasAlreadyBeenMarkedForDeletion;
            #pragma warning restore CS0618 // Type or member is obsolete
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-C24F239B",
                ResourceKey = "ThisTagHasAlreadyBeenMarkedForDeletion",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            // The invariant text is read under the same key as the localized one, so the two
            // differ only by culture.
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("ThisTagHasAlreadyBeenMarkedForDeletion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for a user without access to a folder.
        /// </summary>
        [ExceptionDisplay("Client-Administration-51CDDF08", "51CDDF08", "Client", @"Administration", "UserDoesNotHaveAccessToThisFolder", "AdministrationUserException")]
        public static AdministrationUserException UserDoesNotHaveAccessToThisFolder()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.UserDoesNotHaveAccessToThisFolder;
            #pragma warning restore CS0618 // Type or member is obsolete
            // One-argument constructor; no cause is attached.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-51CDDF08",
                ResourceKey = "UserDoesNotHaveAccessToThisFolder",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("UserDoesNotHaveAccessToThisFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory for user creation when the users folder setting is not set. The very
        /// long name is used verbatim in the attribute, property, key and lookup.
        /// </summary>
        [ExceptionDisplay("Client-Administration-127DC415", "127DC415", "Client", @"Administration", "UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet", "AdministrationUserException")]
        public static AdministrationUserException UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet;
            #pragma warning restore CS0618 // Type or member is obsolete
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-127DC415",
                ResourceKey = "UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                // The GetString key repeats the long identifier exactly; any mismatch yields null.
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The only factory with format arguments. arg0 and arg1 fill the placeholders in both the
        /// localized and invariant templates. For a template "A {0} B {1}" with arg0 = 5 and arg1 =
        /// "x", the message becomes "A 5 B x".
        /// </summary>
        [ExceptionDisplay("Client-Administration-3C05428D", "3C05428D", "Client", @"Administration", "YouCannotRevokeYourOwnConfigurationPrivileges", "AdministrationUserException")]
        public static AdministrationUserException YouCannotRevokeYourOwnConfigurationPrivileges(object arg0, object arg1)
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            // String.Format replaces the numbered placeholders with arg0 and arg1, and formats a
            // null argument as an empty string. A placeholder index above 1 in the template throws
            // FormatException.
            string defaultMessage = global::System.String.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.YouCannotRevokeYourOwnConfigurationPrivileges, arg0, arg1);
            #pragma warning restore CS0618 // Type or member is obsolete
            // Message is the formatted localized text. The original template and its arguments are
            // not kept separately on the instance.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-3C05428D",
                ResourceKey = "YouCannotRevokeYourOwnConfigurationPrivileges",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                // The invariant template is formatted with the same two arguments. If GetString
                // returned null here, String.Format would throw ArgumentNullException instead of
                // producing a message.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("YouCannotRevokeYourOwnConfigurationPrivileges", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // AddMetadata runs after both formatted messages are in place, just as in the
            // factories without arguments.
            return exception.AddMetadata();
        }

        /// <summary>
        /// No-argument factory rejecting a sort on the value column. It is the last factory and
        /// follows the same construct, culture-check, AddMetadata sequence.
        /// </summary>
        [ExceptionDisplay("Client-Administration-29400C12", "29400C12", "Client", @"Administration", "YouCannotSortOnValueColumn", "AdministrationUserException")]
        public static AdministrationUserException YouCannotSortOnValueColumn()
        {
            #pragma warning disable CS0618 // Type or member is obsolete
            string defaultMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.YouCannotSortOnValueColumn;
            #pragma warning restore CS0618 // Type or member is obsolete
            // One-argument constructor; the initializer sets code 29400C12 and the matching key.
            var exception = new AdministrationUserException(defaultMessage)
            {
                ExceptionCode = "Client-Administration-29400C12",
                ResourceKey = "YouCannotSortOnValueColumn",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };
            if(!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.Culture))
            {
                // Invariant lookup under the same key as the localized read at the top of the
                // method.
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration.ResourceManager.GetString("YouCannotSortOnValueColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result is returned, not thrown; the caller decides when to raise it.
            return exception.AddMetadata();
        }
    }
}
