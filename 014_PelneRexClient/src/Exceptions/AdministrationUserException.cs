/*
 * Builds user-facing exceptions for the administration area of the client. Each one carries a
 * message and the resource coordinates (file, group, key) and code that identify that message. All
 * static factories except the two WithMessage overloads follow the same steps. They create an
 * instance with text from the Administration resource property of the same name and replace the
 * constructor's default code and key through an object initializer. When Administration.Culture is
 * not reported as the invariant UI culture, they also store the invariant-culture text in
 * InvariantMessage. Finally they return whatever AddMetadata<AdministrationUserException> hands
 * back.
 */
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every constructor assigns the same four resource properties. So an instance built directly
    /// rather than through a keyed factory reports code "Client-Administration-0000000",
    /// ResourceKey "DynamicMessage", file "Administration" and group "Client". Every keyed factory
    /// replaces the code and key with its own, and each code in this class is distinct. The fixed
    /// prefix "Client-Administration-" plus an eight-character suffix forms the code.
    /// </summary>
    public class AdministrationUserException : UserException
    {
        /// <summary>
        /// The message is left to the parameterless UserException constructor; only the resource
        /// properties are set here.
        /// </summary>
        public AdministrationUserException()
        {
            ResourceFileName = "Administration";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// The constructor body runs after base(message). So these assignments replace any resource
        /// values the base type may already have put on these properties.
        /// </summary>
        public AdministrationUserException(string message) : base(message)
        {
            ResourceFileName = "Administration";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Same defaults as the other two constructors, with inner also passed to the base. The
        /// factories that accept an Exception reach this overload and attach the caught failure
        /// this way.
        /// </summary>
        public AdministrationUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Administration";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Wraps caller-supplied text under the generic 0000000 code and the DynamicMessage key. No
        /// InvariantMessage is computed here, since the text does not come from a resource entry
        /// that could be read again in the invariant culture.
        /// </summary>
        [ExceptionDisplay("Client-Administration-0000000", "0000000", "Client", "Administration", "WithMessage", "AdministrationUserException")]
        public static AdministrationUserException WithMessage(string message)
        {
            return new AdministrationUserException(message).AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Same as the single-argument overload plus an inner exception, and likewise no invariant
        /// copy. Unlike that overload, this method carries no ExceptionDisplay attribute.
        /// </summary>
        public static AdministrationUserException WithMessage(string message, Exception exception)
        {
            return new AdministrationUserException(message, exception).AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// The attribute repeats the values set in the initializer below. The first argument equals
        /// ExceptionCode. The second is that code's suffix after "Client-Administration-". Then
        /// come the group, the file, the key/factory name and the type name. For example,
        /// "Client-Administration-69725D41" splits into group Client, file Administration and
        /// suffix 69725D41.
        /// </summary>
        [ExceptionDisplay("Client-Administration-69725D41", "69725D41", "Client", "Administration", "CannotModifySystemDefinedGroups", "AdministrationUserException")]
        public static AdministrationUserException CannotModifySystemDefinedGroups()
        {
            // An object initializer runs after the constructor body. So ExceptionCode and
            // ResourceKey here override the 0000000 code and the DynamicMessage key.
            // ResourceFileName and ResourceGroupName are reassigned to the values the constructor
            // already gave them.
            var result = new AdministrationUserException(Administration.CannotModifySystemDefinedGroups)
            {
                ExceptionCode = "Client-Administration-69725D41",
                ResourceKey = "CannotModifySystemDefinedGroups",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            // InvariantMessage is filled only when IsInvariantUICulture reports false for
            // Administration.Culture. Otherwise it keeps whatever value the base type leaves on
            // it, and the localized Message is the only text this factory sets.
            if (!Administration.Culture.IsInvariantUICulture())
            {
                // This lookup goes by the literal key through ResourceManager.GetString in the
                // invariant culture, so the string must stay identical to the ResourceKey above. If
                // the key is missing, GetString returns null.
                result.InvariantMessage = Administration.ResourceManager.GetString("CannotModifySystemDefinedGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers receive the value AddMetadata returns, not result itself. Any further setup
            // of result therefore has to happen before this call.
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Takes no inner exception. The raised error carries only the localized resource text, its
        /// code and its resource coordinates.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D93D6332", "D93D6332", "Client", "Administration", "CouldNotUnlockThisUserAccount", "AdministrationUserException")]
        public static AdministrationUserException CouldNotUnlockThisUserAccount()
        {
            var result = new AdministrationUserException(Administration.CouldNotUnlockThisUserAccount)
            {
                ExceptionCode = "Client-Administration-D93D6332",
                ResourceKey = "CouldNotUnlockThisUserAccount",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                // The key string here and ResourceKey above are two separate literals. Both must
                // name the same resource entry for the stored invariant text to match the Message.
                result.InvariantMessage = Administration.ResourceManager.GetString("CouldNotUnlockThisUserAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Keeps the caught failure as the inner exception. The user-facing Message is only the
        /// resource text; the inner exception's message is not merged into it.
        /// </summary>
        [ExceptionDisplay("Client-Administration-33BFBC97", "33BFBC97", "Client", "Administration", "FailedToChangeUsersProfilePicture", "AdministrationUserException")]
        public static AdministrationUserException FailedToChangeUsersProfilePicture(Exception exception)
        {
            // The two-argument constructor is used here, so the exception parameter ends up passed
            // to the base as the inner exception.
            var result = new AdministrationUserException(Administration.FailedToChangeUsersProfilePicture, exception)
            {
                ExceptionCode = "Client-Administration-33BFBC97",
                ResourceKey = "FailedToChangeUsersProfilePicture",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToChangeUsersProfilePicture", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Shares its shape with FailedToClearManagedListDefaultValue below. The two differ only in
        /// resource key and code (E0598214 versus 8A2AB4F6), so callers choose the code by which
        /// factory they invoke.
        /// </summary>
        [ExceptionDisplay("Client-Administration-E0598214", "E0598214", "Client", "Administration", "FailedToClearManagedList", "AdministrationUserException")]
        public static AdministrationUserException FailedToClearManagedList(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToClearManagedList, exception)
            {
                ExceptionCode = "Client-Administration-E0598214",
                ResourceKey = "FailedToClearManagedList",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToClearManagedList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// The property read for Message, ResourceKey, the GetString key and the attribute's name
        /// argument all spell FailedToClearManagedListDefaultValue. Renaming the resource entry
        /// means changing all four together.
        /// </summary>
        [ExceptionDisplay("Client-Administration-8A2AB4F6", "8A2AB4F6", "Client", "Administration", "FailedToClearManagedListDefaultValue", "AdministrationUserException")]
        public static AdministrationUserException FailedToClearManagedListDefaultValue(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToClearManagedListDefaultValue, exception)
            {
                ExceptionCode = "Client-Administration-8A2AB4F6",
                ResourceKey = "FailedToClearManagedListDefaultValue",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToClearManagedListDefaultValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Same pattern as the managed-list factories above, for the value list. It has its own
        /// code E5E56709 and attaches the caught failure as inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-E5E56709", "E5E56709", "Client", "Administration", "FailedToClearTheValueList", "AdministrationUserException")]
        public static AdministrationUserException FailedToClearTheValueList(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToClearTheValueList, exception)
            {
                ExceptionCode = "Client-Administration-E5E56709",
                ResourceKey = "FailedToClearTheValueList",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToClearTheValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Counterpart of FailedToClearTheValueList for its default value, under code 87BAACC1.
        /// Message and invariant copy come from the FailedToClearTheValueListDefaultValue entry.
        /// </summary>
        [ExceptionDisplay("Client-Administration-87BAACC1", "87BAACC1", "Client", "Administration", "FailedToClearTheValueListDefaultValue", "AdministrationUserException")]
        public static AdministrationUserException FailedToClearTheValueListDefaultValue(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToClearTheValueListDefaultValue, exception)
            {
                ExceptionCode = "Client-Administration-87BAACC1",
                ResourceKey = "FailedToClearTheValueListDefaultValue",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToClearTheValueListDefaultValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// The key is the full method name. The attribute, ResourceKey, the Message property and
        /// the invariant lookup all repeat this one long literal.
        /// </summary>
        [ExceptionDisplay("Client-Administration-940ECBF6", "940ECBF6", "Client", "Administration", "FailedToInitializeTagsConfigurationPageAfterItHasBeenShown", "AdministrationUserException")]
        public static AdministrationUserException FailedToInitializeTagsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToInitializeTagsConfigurationPageAfterItHasBeenShown, exception)
            {
                ExceptionCode = "Client-Administration-940ECBF6",
                ResourceKey = "FailedToInitializeTagsConfigurationPageAfterItHasBeenShown",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToInitializeTagsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// The identifier, resource property, ResourceKey and lookup key all use this exact
        /// spelling. The invariant lookup finds the entry only while the resource entry keeps the
        /// same spelling.
        /// </summary>
        [ExceptionDisplay("Client-Administration-C29C2524", "C29C2524", "Client", "Administration", "FailedToIntiailseUserGroupsConfigurationPage", "AdministrationUserException")]
        public static AdministrationUserException FailedToIntiailseUserGroupsConfigurationPage(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToIntiailseUserGroupsConfigurationPage, exception)
            {
                ExceptionCode = "Client-Administration-C29C2524",
                ResourceKey = "FailedToIntiailseUserGroupsConfigurationPage",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToIntiailseUserGroupsConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Distinct from the two FailedToStartLoading factories below. Each has its own code, so a
        /// reported code shows which of the three server-related steps raised the error.
        /// </summary>
        [ExceptionDisplay("Client-Administration-4A81997C", "4A81997C", "Client", "Administration", "FailedToRetrieveUsersAndGroupsFromServer", "AdministrationUserException")]
        public static AdministrationUserException FailedToRetrieveUsersAndGroupsFromServer(Exception exception)
        {
            // The caught failure is kept as inner exception, while the message shown is the fixed
            // resource text with no detail from that failure.
            var result = new AdministrationUserException(Administration.FailedToRetrieveUsersAndGroupsFromServer, exception)
            {
                ExceptionCode = "Client-Administration-4A81997C",
                ResourceKey = "FailedToRetrieveUsersAndGroupsFromServer",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToRetrieveUsersAndGroupsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// The name differs from the next factory only by "Roles", but the code differs fully
        /// (3694C688 versus 1B095F48). Choosing the wrong factory yields the wrong code and message
        /// with no compile-time warning.
        /// </summary>
        [ExceptionDisplay("Client-Administration-3694C688", "3694C688", "Client", "Administration", "FailedToStartLoadingUserRolesAndGroupsFromServer", "AdministrationUserException")]
        public static AdministrationUserException FailedToStartLoadingUserRolesAndGroupsFromServer(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToStartLoadingUserRolesAndGroupsFromServer, exception)
            {
                ExceptionCode = "Client-Administration-3694C688",
                ResourceKey = "FailedToStartLoadingUserRolesAndGroupsFromServer",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToStartLoadingUserRolesAndGroupsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Same structure as the factory above, with key
        /// FailedToStartLoadingUsersAndGroupsFromServer and code 1B095F48.
        /// </summary>
        [ExceptionDisplay("Client-Administration-1B095F48", "1B095F48", "Client", "Administration", "FailedToStartLoadingUsersAndGroupsFromServer", "AdministrationUserException")]
        public static AdministrationUserException FailedToStartLoadingUsersAndGroupsFromServer(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToStartLoadingUsersAndGroupsFromServer, exception)
            {
                ExceptionCode = "Client-Administration-1B095F48",
                ResourceKey = "FailedToStartLoadingUsersAndGroupsFromServer",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToStartLoadingUsersAndGroupsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Attaches the caught failure as inner exception, under code 1562D86B. The localized and
        /// invariant texts both come from the FailedToUpdateListOfPermissionsBasedOnSelectedGroups
        /// entry.
        /// </summary>
        [ExceptionDisplay("Client-Administration-1562D86B", "1562D86B", "Client", "Administration", "FailedToUpdateListOfPermissionsBasedOnSelectedGroups", "AdministrationUserException")]
        public static AdministrationUserException FailedToUpdateListOfPermissionsBasedOnSelectedGroups(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToUpdateListOfPermissionsBasedOnSelectedGroups, exception)
            {
                ExceptionCode = "Client-Administration-1562D86B",
                ResourceKey = "FailedToUpdateListOfPermissionsBasedOnSelectedGroups",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToUpdateListOfPermissionsBasedOnSelectedGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Another inner-exception factory, code 95DA7258. Only the key and code separate it from
        /// the other FailedTo factories.
        /// </summary>
        [ExceptionDisplay("Client-Administration-95DA7258", "95DA7258", "Client", "Administration", "FailedToUpdateSelectedDetails", "AdministrationUserException")]
        public static AdministrationUserException FailedToUpdateSelectedDetails(Exception exception)
        {
            var result = new AdministrationUserException(Administration.FailedToUpdateSelectedDetails, exception)
            {
                ExceptionCode = "Client-Administration-95DA7258",
                ResourceKey = "FailedToUpdateSelectedDetails",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("FailedToUpdateSelectedDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Takes no arguments and no inner exception. The raised error is fully described by its
        /// resource text and code C0051786.
        /// </summary>
        [ExceptionDisplay("Client-Administration-C0051786", "C0051786", "Client", "Administration", "NewTagsCannotBeAddedToDeletedTags", "AdministrationUserException")]
        public static AdministrationUserException NewTagsCannotBeAddedToDeletedTags()
        {
            // The one-argument constructor is used, so no inner exception is set on this path.
            var result = new AdministrationUserException(Administration.NewTagsCannotBeAddedToDeletedTags)
            {
                ExceptionCode = "Client-Administration-C0051786",
                ResourceKey = "NewTagsCannotBeAddedToDeletedTags",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("NewTagsCannotBeAddedToDeletedTags", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// The first of several argument-free validation factories (PleaseChoose, PleaseEnter).
        /// Each yields a fixed resource message and its own code.
        /// </summary>
        [ExceptionDisplay("Client-Administration-4693B133", "4693B133", "Client", "Administration", "PleaseChooseFolderForUser", "AdministrationUserException")]
        public static AdministrationUserException PleaseChooseFolderForUser()
        {
            var result = new AdministrationUserException(Administration.PleaseChooseFolderForUser)
            {
                ExceptionCode = "Client-Administration-4693B133",
                ResourceKey = "PleaseChooseFolderForUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseChooseFolderForUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Code E90CAE66. It is separate from PleaseEnterValidEmailAddress further down, so callers
        /// use this one for the empty-field case and the other for the format case as the two
        /// resource texts separate them.
        /// </summary>
        [ExceptionDisplay("Client-Administration-E90CAE66", "E90CAE66", "Client", "Administration", "PleaseEnterEmailForUser", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterEmailForUser()
        {
            var result = new AdministrationUserException(Administration.PleaseEnterEmailForUser)
            {
                ExceptionCode = "Client-Administration-E90CAE66",
                ResourceKey = "PleaseEnterEmailForUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseEnterEmailForUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Argument-free, code 4E9AE184. Message and invariant copy come from the
        /// PleaseEnterFullNameForUser entry.
        /// </summary>
        [ExceptionDisplay("Client-Administration-4E9AE184", "4E9AE184", "Client", "Administration", "PleaseEnterFullNameForUser", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterFullNameForUser()
        {
            var result = new AdministrationUserException(Administration.PleaseEnterFullNameForUser)
            {
                ExceptionCode = "Client-Administration-4E9AE184",
                ResourceKey = "PleaseEnterFullNameForUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseEnterFullNameForUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Argument-free, code 922605F6. Same initializer and invariant-culture step as the
        /// user-field factories around it.
        /// </summary>
        [ExceptionDisplay("Client-Administration-922605F6", "922605F6", "Client", "Administration", "PleaseEnterNameForUserGroup", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterNameForUserGroup()
        {
            var result = new AdministrationUserException(Administration.PleaseEnterNameForUserGroup)
            {
                ExceptionCode = "Client-Administration-922605F6",
                ResourceKey = "PleaseEnterNameForUserGroup",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseEnterNameForUserGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Unlike PleaseEnterUsername below, this validation factory requires an Exception and
        /// attaches it as inner exception. Callers must supply one to use this key.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D9296499", "D9296499", "Client", "Administration", "PleaseEnterPassword", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterPassword(Exception exception)
        {
            var result = new AdministrationUserException(Administration.PleaseEnterPassword, exception)
            {
                ExceptionCode = "Client-Administration-D9296499",
                ResourceKey = "PleaseEnterPassword",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseEnterPassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Argument-free counterpart to PleaseEnterPassword, code D82756CE; no inner exception is
        /// attached.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D82756CE", "D82756CE", "Client", "Administration", "PleaseEnterUsername", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterUsername()
        {
            var result = new AdministrationUserException(Administration.PleaseEnterUsername)
            {
                ExceptionCode = "Client-Administration-D82756CE",
                ResourceKey = "PleaseEnterUsername",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseEnterUsername", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Code 214ECF50, argument-free. It uses the one-argument constructor like the other
        /// field-entry factories.
        /// </summary>
        [ExceptionDisplay("Client-Administration-214ECF50", "214ECF50", "Client", "Administration", "PleaseEnterValidEmailAddress", "AdministrationUserException")]
        public static AdministrationUserException PleaseEnterValidEmailAddress()
        {
            var result = new AdministrationUserException(Administration.PleaseEnterValidEmailAddress)
            {
                ExceptionCode = "Client-Administration-214ECF50",
                ResourceKey = "PleaseEnterValidEmailAddress",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseEnterValidEmailAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Takes an Exception like PleaseEnterPassword and attaches it as inner exception, under
        /// code 63C59DD9.
        /// </summary>
        [ExceptionDisplay("Client-Administration-63C59DD9", "63C59DD9", "Client", "Administration", "PleaseMakeSureTwoPasswordsAreSame", "AdministrationUserException")]
        public static AdministrationUserException PleaseMakeSureTwoPasswordsAreSame(Exception exception)
        {
            var result = new AdministrationUserException(Administration.PleaseMakeSureTwoPasswordsAreSame, exception)
            {
                ExceptionCode = "Client-Administration-63C59DD9",
                ResourceKey = "PleaseMakeSureTwoPasswordsAreSame",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseMakeSureTwoPasswordsAreSame", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Also requires an Exception, kept as inner exception, under code A859F71E.
        /// </summary>
        [ExceptionDisplay("Client-Administration-A859F71E", "A859F71E", "Client", "Administration", "PleaseSelectAtLeastOnePermissionForUserGroup", "AdministrationUserException")]
        public static AdministrationUserException PleaseSelectAtLeastOnePermissionForUserGroup(Exception exception)
        {
            var result = new AdministrationUserException(Administration.PleaseSelectAtLeastOnePermissionForUserGroup, exception)
            {
                ExceptionCode = "Client-Administration-A859F71E",
                ResourceKey = "PleaseSelectAtLeastOnePermissionForUserGroup",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("PleaseSelectAtLeastOnePermissionForUserGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Argument-free, code C24F239B. It is distinct from NewTagsCannotBeAddedToDeletedTags
        /// above, which has its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Administration-C24F239B", "C24F239B", "Client", "Administration", "ThisTagHasAlreadyBeenMarkedForDeletion", "AdministrationUserException")]
        public static AdministrationUserException ThisTagHasAlreadyBeenMarkedForDeletion()
        {
            var result = new AdministrationUserException(Administration.ThisTagHasAlreadyBeenMarkedForDeletion)
            {
                ExceptionCode = "Client-Administration-C24F239B",
                ResourceKey = "ThisTagHasAlreadyBeenMarkedForDeletion",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("ThisTagHasAlreadyBeenMarkedForDeletion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Argument-free, code 51CDDF08. The resource key, the Message property and the lookup key
        /// all spell UserDoesNotHaveAccessToThisFolder.
        /// </summary>
        [ExceptionDisplay("Client-Administration-51CDDF08", "51CDDF08", "Client", "Administration", "UserDoesNotHaveAccessToThisFolder", "AdministrationUserException")]
        public static AdministrationUserException UserDoesNotHaveAccessToThisFolder()
        {
            var result = new AdministrationUserException(Administration.UserDoesNotHaveAccessToThisFolder)
            {
                ExceptionCode = "Client-Administration-51CDDF08",
                ResourceKey = "UserDoesNotHaveAccessToThisFolder",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("UserDoesNotHaveAccessToThisFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// The key keeps the exact casing "Usersfolderid" in all four places: the attribute,
        /// ResourceKey, the Message property and the lookup string.
        /// </summary>
        [ExceptionDisplay("Client-Administration-127DC415", "127DC415", "Client", "Administration", "UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet", "AdministrationUserException")]
        public static AdministrationUserException UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet()
        {
            var result = new AdministrationUserException(Administration.UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet)
            {
                ExceptionCode = "Client-Administration-127DC415",
                ResourceKey = "UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// The only keyed factory that fills placeholders. arg0 and arg1 are passed to
        /// string.Format against both the localized and the invariant template, so the two messages
        /// get the same values. For example, a template "A {0} B {1}" with arg0 "x" and arg1 "y"
        /// gives "A x B y".
        /// </summary>
        [ExceptionDisplay("Client-Administration-3C05428D", "3C05428D", "Client", "Administration", "YouCannotRevokeYourOwnConfigurationPrivileges", "AdministrationUserException")]
        public static AdministrationUserException YouCannotRevokeYourOwnConfigurationPrivileges(object arg0, object arg1)
        {
            // string.Format throws FormatException if the resource template refers to an index
            // above {1}, since only two arguments are supplied.
            var result = new AdministrationUserException(string.Format(Administration.YouCannotRevokeYourOwnConfigurationPrivileges, arg0, arg1))
            {
                ExceptionCode = "Client-Administration-3C05428D",
                ResourceKey = "YouCannotRevokeYourOwnConfigurationPrivileges",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            // Here the invariant template goes straight into string.Format. If GetString returns
            // null, string.Format throws ArgumentNullException, so a missing invariant entry fails
            // this factory instead of leaving InvariantMessage null.
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Administration.ResourceManager.GetString("YouCannotRevokeYourOwnConfigurationPrivileges", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // Metadata is added after both formatted messages are set, so the object returned
            // already carries the filled-in text.
            return result.AddMetadata<AdministrationUserException>();
        }

        /// <summary>
        /// Argument-free, code 29400C12. Like the other keyed factories it sets the key, code and
        /// invariant copy before AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Administration-29400C12", "29400C12", "Client", "Administration", "YouCannotSortOnValueColumn", "AdministrationUserException")]
        public static AdministrationUserException YouCannotSortOnValueColumn()
        {
            var result = new AdministrationUserException(Administration.YouCannotSortOnValueColumn)
            {
                ExceptionCode = "Client-Administration-29400C12",
                ResourceKey = "YouCannotSortOnValueColumn",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client"
            };
            if (!Administration.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Administration.ResourceManager.GetString("YouCannotSortOnValueColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationUserException>();
        }
    }
}
