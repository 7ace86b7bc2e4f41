/*
 * Builds the exceptions reported by the client's administration area. Each keyed static factory
 * creates an AdministrationPelneRexException whose message is the text read from
 * PelneRexExceptions.Administration under one resource key, then stamps it with a matching
 * exception code, resource key, resource file name and resource group. When that resource culture
 * is not invariant, the factory also reads the same key under CultureInfo.InvariantCulture into
 * InvariantMessage, so the instance carries both a localized and an invariant text. The
 * constructors preset a generic DynamicMessage key and a 0000000 code, which the factories' object
 * initializers then replace. Every factory ends by returning the result of AddMetadata, and most
 * of them wrap a caught exception as the inner exception.
 */
using System;
using System.Globalization;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Client-side exception for the administration area. It declares no members of its own beyond
    /// constructors and factories, and only assigns the four resource and code properties it gets
    /// from PelneRexException.
    /// </summary>
    public class AdministrationPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless form passes no message to the base. It gives a freshly built instance
        /// the generic DynamicMessage key and the Client-Administration-0000000 code, the same
        /// defaults the other two constructors apply.
        /// </summary>
        public AdministrationPelneRexException()
        {
            // These four assignments are identical in all three constructors, so changing a
            // default means editing each constructor in turn.
            this.ResourceFileName = "Administration";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Used by the factories that have no inner exception. The message reaches the base
        /// constructor first, then this body resets the four properties to their defaults before
        /// any object initializer at the call site runs.
        /// </summary>
        public AdministrationPelneRexException(string message)
        :
            base(message)
        {
            this.ResourceFileName = "Administration";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// Used by every factory that wraps a caught exception. Message and inner go to the base
        /// constructor, and the defaults set below stay in place unless the caller's object
        /// initializer replaces them.
        /// </summary>
        public AdministrationPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Administration";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Administration-0000000";
        }

        /// <summary>
        /// The attribute lists the code, the code's trailing segment, the group, the file, the
        /// factory name and the exception type. Here it mirrors the constructor defaults because
        /// WithMessage keeps the DynamicMessage key and the 0000000 code.
        /// </summary>
        [ExceptionDisplay("Client-Administration-0000000", "0000000", "Client", "Administration", "WithMessage", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException WithMessage(string message)
        {
            // No resource lookup happens here. The caller's message is used verbatim, the key
            // stays DynamicMessage and InvariantMessage is not assigned, so a caller that passes
            // already translated text gets no invariant copy.
            return new AdministrationPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Behaves like the one-argument WithMessage but keeps exception as the inner exception.
        /// Unlike every other factory here, this overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static AdministrationPelneRexException WithMessage(string message, Exception exception)
        {
            return new AdministrationPelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Client-Administration-A7205C9A", "A7205C9A", "Client", "Administration", "FailedToAddCurrentUserToGroupsSpecified", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddCurrentUserToGroupsSpecified(Exception exception)
        {
            // Reads the localized text for the FailedToAddCurrentUserToGroupsSpecified key from
            // PelneRexExceptions.Administration. The string becomes the exception message as is;
            // despite the variable's name, no placeholders are filled in.
            string format = PelneRexExceptions.Administration.FailedToAddCurrentUserToGroupsSpecified;

            // An object initializer runs after the constructor body. These four values therefore
            // replace the DynamicMessage key and 0000000 code the constructor just set; without
            // the initializer the instance would keep those generic defaults. The caught exception
            // becomes the inner exception.
            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-A7205C9A",
                ResourceKey = "FailedToAddCurrentUserToGroupsSpecified",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            // When IsInvariantUICulture reports the resource culture as invariant, the text read
            // above is already the invariant one, so the second lookup is skipped and
            // InvariantMessage is left as it is.
            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture resolves the key against the neutral
                // resources. A user on a translated culture therefore still yields an invariant
                // copy of the text. The string key must match the property read above, and
                // ResourceManager returns null for a key it cannot find.
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToAddCurrentUserToGroupsSpecified", CultureInfo.InvariantCulture);
            }

            // AddMetadata is called only after the code, key and invariant text are all set, so
            // anything it reads from the instance sees their final values. Its result is what the
            // caller receives.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same steps as the factory above, using key FailedToAddNewGroup and code
        /// Client-Administration-DE8D1FE0. The attribute's first argument equals the ExceptionCode
        /// assigned below, and its second argument is that code's trailing segment.
        /// </summary>
        [ExceptionDisplay("Client-Administration-DE8D1FE0", "DE8D1FE0", "Client", "Administration", "FailedToAddNewGroup", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewGroup(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToAddNewGroup;

            // The caught exception is kept as inner, so its stack and message stay reachable from
            // the administration error.
            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-DE8D1FE0",
                ResourceKey = "FailedToAddNewGroup",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToAddNewGroup", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToAddNewRootLevelTag with code Client-Administration-8609A8DF. The key
        /// appears four times in this method (attribute, property read, ResourceKey, GetString),
        /// and all four must change together when it is renamed.
        /// </summary>
        [ExceptionDisplay("Client-Administration-8609A8DF", "8609A8DF", "Client", "Administration", "FailedToAddNewRootLevelTag", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewRootLevelTag(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToAddNewRootLevelTag;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-8609A8DF",
                ResourceKey = "FailedToAddNewRootLevelTag",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            // Same invariant-culture guard as in the other factories: the invariant text is
            // fetched only when the current resource culture is not already invariant.
            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToAddNewRootLevelTag", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToAddNewTag and code Client-Administration-6ABB2343, and wraps the
        /// supplied exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-6ABB2343", "6ABB2343", "Client", "Administration", "FailedToAddNewTag", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewTag(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToAddNewTag;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-6ABB2343",
                ResourceKey = "FailedToAddNewTag",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToAddNewTag", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToAddNewUser and code Client-Administration-34658966. The message comes
        /// from the resource culture in effect at the moment this factory runs, not at the time the
        /// error is later displayed.
        /// </summary>
        [ExceptionDisplay("Client-Administration-34658966", "34658966", "Client", "Administration", "FailedToAddNewUser", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewUser(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToAddNewUser;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-34658966",
                ResourceKey = "FailedToAddNewUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToAddNewUser", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToAddNewUserRole and code Client-Administration-D64521FE. Apart from
        /// these two values, its body matches the other exception-wrapping factories.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D64521FE", "D64521FE", "Client", "Administration", "FailedToAddNewUserRole", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToAddNewUserRole(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToAddNewUserRole;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-D64521FE",
                ResourceKey = "FailedToAddNewUserRole",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToAddNewUserRole", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToCheckIfTagsAreValid and code Client-Administration-539EB944, and keeps
        /// the failure raised during the check as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-539EB944", "539EB944", "Client", "Administration", "FailedToCheckIfTagsAreValid", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToCheckIfTagsAreValid(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToCheckIfTagsAreValid;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-539EB944",
                ResourceKey = "FailedToCheckIfTagsAreValid",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToCheckIfTagsAreValid", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToDeleteSelectedGroups and code Client-Administration-69AADA30.
        /// ResourceFileName and ResourceGroupName repeat the constructor's Administration and
        /// Client values, so they are effectively unchanged here.
        /// </summary>
        [ExceptionDisplay("Client-Administration-69AADA30", "69AADA30", "Client", "Administration", "FailedToDeleteSelectedGroups", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteSelectedGroups(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToDeleteSelectedGroups;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-69AADA30",
                ResourceKey = "FailedToDeleteSelectedGroups",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToDeleteSelectedGroups", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToDeleteSelectedTag and code Client-Administration-5AC3A020. It is a
        /// separate factory from FailedToDeleteTagProvided further down, with its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Administration-5AC3A020", "5AC3A020", "Client", "Administration", "FailedToDeleteSelectedTag", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteSelectedTag(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToDeleteSelectedTag;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-5AC3A020",
                ResourceKey = "FailedToDeleteSelectedTag",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToDeleteSelectedTag", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToDeleteSelectedUserRoles and code Client-Administration-966FB1F4, and
        /// wraps the supplied exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-966FB1F4", "966FB1F4", "Client", "Administration", "FailedToDeleteSelectedUserRoles", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteSelectedUserRoles(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToDeleteSelectedUserRoles;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-966FB1F4",
                ResourceKey = "FailedToDeleteSelectedUserRoles",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToDeleteSelectedUserRoles", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToDeleteSelectedUsers and code Client-Administration-570F8AB0. As in
        /// every keyed factory, the initializer sets the code before the invariant lookup and
        /// AddMetadata run.
        /// </summary>
        [ExceptionDisplay("Client-Administration-570F8AB0", "570F8AB0", "Client", "Administration", "FailedToDeleteSelectedUsers", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteSelectedUsers(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToDeleteSelectedUsers;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-570F8AB0",
                ResourceKey = "FailedToDeleteSelectedUsers",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToDeleteSelectedUsers", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToDeleteTagProvided and code Client-Administration-86274AB4, which is
        /// distinct from the FailedToDeleteSelectedTag code above.
        /// </summary>
        [ExceptionDisplay("Client-Administration-86274AB4", "86274AB4", "Client", "Administration", "FailedToDeleteTagProvided", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDeleteTagProvided(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToDeleteTagProvided;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-86274AB4",
                ResourceKey = "FailedToDeleteTagProvided",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToDeleteTagProvided", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToDetermineIfTagsHaveBeenModifiedOnThisPage and code
        /// Client-Administration-B3EA9710. The long key is repeated verbatim in the attribute, the
        /// property read, ResourceKey and GetString.
        /// </summary>
        [ExceptionDisplay("Client-Administration-B3EA9710", "B3EA9710", "Client", "Administration", "FailedToDetermineIfTagsHaveBeenModifiedOnThisPage", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDetermineIfTagsHaveBeenModifiedOnThisPage(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToDetermineIfTagsHaveBeenModifiedOnThisPage;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-B3EA9710",
                ResourceKey = "FailedToDetermineIfTagsHaveBeenModifiedOnThisPage",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToDetermineIfTagsHaveBeenModifiedOnThisPage", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToDetermineIfTagsHaveChanged and code Client-Administration-A8368D5F.
        /// This is a separate resource entry from the page-specific variant above.
        /// </summary>
        [ExceptionDisplay("Client-Administration-A8368D5F", "A8368D5F", "Client", "Administration", "FailedToDetermineIfTagsHaveChanged", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToDetermineIfTagsHaveChanged(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToDetermineIfTagsHaveChanged;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-A8368D5F",
                ResourceKey = "FailedToDetermineIfTagsHaveChanged",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToDetermineIfTagsHaveChanged", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToEditExistingGroup and code Client-Administration-7DB4492E, and wraps
        /// the supplied exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-7DB4492E", "7DB4492E", "Client", "Administration", "FailedToEditExistingGroup", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToEditExistingGroup(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToEditExistingGroup;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-7DB4492E",
                ResourceKey = "FailedToEditExistingGroup",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToEditExistingGroup", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToHandleChangeInCurrentUser and code Client-Administration-B2E7704F,
        /// keeping the caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Client-Administration-B2E7704F", "B2E7704F", "Client", "Administration", "FailedToHandleChangeInCurrentUser", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToHandleChangeInCurrentUser(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToHandleChangeInCurrentUser;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-B2E7704F",
                ResourceKey = "FailedToHandleChangeInCurrentUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToHandleChangeInCurrentUser", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown and code
        /// Client-Administration-D4A66DBD. The doubled word is part of the key, and each of its
        /// four uses must spell it identically.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D4A66DBD", "D4A66DBD", "Client", "Administration", "FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-D4A66DBD",
                ResourceKey = "FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToInitializeConfigurationConfigurationPageAfterItHasBeenShown", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToInitializeUserConfigurationPageAfterItHasBeenShown and code
        /// Client-Administration-AEB31E6C, and wraps the supplied exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-AEB31E6C", "AEB31E6C", "Client", "Administration", "FailedToInitializeUserConfigurationPageAfterItHasBeenShown", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToInitializeUserConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToInitializeUserConfigurationPageAfterItHasBeenShown;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-AEB31E6C",
                ResourceKey = "FailedToInitializeUserConfigurationPageAfterItHasBeenShown",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToInitializeUserConfigurationPageAfterItHasBeenShown", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToIntiailseUserGroupsConfigurationPage and code
        /// Client-Administration-C29C2524. The key's spelling is matched exactly by the resource
        /// property, ResourceKey and the GetString argument.
        /// </summary>
        [ExceptionDisplay("Client-Administration-C29C2524", "C29C2524", "Client", "Administration", "FailedToIntiailseUserGroupsConfigurationPage", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToIntiailseUserGroupsConfigurationPage(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToIntiailseUserGroupsConfigurationPage;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-C29C2524",
                ResourceKey = "FailedToIntiailseUserGroupsConfigurationPage",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToIntiailseUserGroupsConfigurationPage", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToManageSelectedUser and code Client-Administration-2CA64789, and wraps
        /// the supplied exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-2CA64789", "2CA64789", "Client", "Administration", "FailedToManageSelectedUser", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToManageSelectedUser(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToManageSelectedUser;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-2CA64789",
                ResourceKey = "FailedToManageSelectedUser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToManageSelectedUser", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToPropogatePeristanceStateInformation and code
        /// Client-Administration-D6F8A88C. The key is spelled as it stands in all four places, so
        /// lookups by this exact spelling resolve.
        /// </summary>
        [ExceptionDisplay("Client-Administration-D6F8A88C", "D6F8A88C", "Client", "Administration", "FailedToPropogatePeristanceStateInformation", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToPropogatePeristanceStateInformation(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToPropogatePeristanceStateInformation;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-D6F8A88C",
                ResourceKey = "FailedToPropogatePeristanceStateInformation",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToPropogatePeristanceStateInformation", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToRemoveUserFromSelectedGroups and code Client-Administration-7CEB44F8,
        /// keeping the caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Client-Administration-7CEB44F8", "7CEB44F8", "Client", "Administration", "FailedToRemoveUserFromSelectedGroups", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToRemoveUserFromSelectedGroups(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToRemoveUserFromSelectedGroups;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-7CEB44F8",
                ResourceKey = "FailedToRemoveUserFromSelectedGroups",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToRemoveUserFromSelectedGroups", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToRetrieveTagsFromServer and code Client-Administration-39768574, and
        /// wraps the supplied exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-39768574", "39768574", "Client", "Administration", "FailedToRetrieveTagsFromServer", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToRetrieveTagsFromServer(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToRetrieveTagsFromServer;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-39768574",
                ResourceKey = "FailedToRetrieveTagsFromServer",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToRetrieveTagsFromServer", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToSaveChanges and code Client-Administration-AD21035C, with the same
        /// lookup, stamping and metadata steps as the other keyed factories.
        /// </summary>
        [ExceptionDisplay("Client-Administration-AD21035C", "AD21035C", "Client", "Administration", "FailedToSaveChanges", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToSaveChanges(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToSaveChanges;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-AD21035C",
                ResourceKey = "FailedToSaveChanges",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToSaveChanges", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToSetGroupDetails and code Client-Administration-B686305F, and wraps the
        /// supplied exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-B686305F", "B686305F", "Client", "Administration", "FailedToSetGroupDetails", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToSetGroupDetails(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToSetGroupDetails;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-B686305F",
                ResourceKey = "FailedToSetGroupDetails",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToSetGroupDetails", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToUpdateEditArea and code Client-Administration-C4D5527A, keeping the
        /// caught exception as inner.
        /// </summary>
        [ExceptionDisplay("Client-Administration-C4D5527A", "C4D5527A", "Client", "Administration", "FailedToUpdateEditArea", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToUpdateEditArea(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToUpdateEditArea;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-C4D5527A",
                ResourceKey = "FailedToUpdateEditArea",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToUpdateEditArea", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToUpdateListOfPermissionsForCurrentUserGroup and code
        /// Client-Administration-9A48991C, and wraps the supplied exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-9A48991C", "9A48991C", "Client", "Administration", "FailedToUpdateListOfPermissionsForCurrentUserGroup", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToUpdateListOfPermissionsForCurrentUserGroup(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToUpdateListOfPermissionsForCurrentUserGroup;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-9A48991C",
                ResourceKey = "FailedToUpdateListOfPermissionsForCurrentUserGroup",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToUpdateListOfPermissionsForCurrentUserGroup", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToUpdateSelectedDetails and code Client-Administration-95DA7258, with the
        /// same four-property initializer as the other factories.
        /// </summary>
        [ExceptionDisplay("Client-Administration-95DA7258", "95DA7258", "Client", "Administration", "FailedToUpdateSelectedDetails", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToUpdateSelectedDetails(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToUpdateSelectedDetails;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-95DA7258",
                ResourceKey = "FailedToUpdateSelectedDetails",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToUpdateSelectedDetails", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key FailedToUpdateTagsOnServer and code Client-Administration-FBC25F98. This is the
        /// last factory here that takes an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-FBC25F98", "FBC25F98", "Client", "Administration", "FailedToUpdateTagsOnServer", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException FailedToUpdateTagsOnServer(Exception exception)
        {
            string format = PelneRexExceptions.Administration.FailedToUpdateTagsOnServer;

            var ex = new AdministrationPelneRexException(format , exception)
            {
                ExceptionCode = "Client-Administration-FBC25F98",
                ResourceKey = "FailedToUpdateTagsOnServer",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("FailedToUpdateTagsOnServer", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// From here on, the factories take no parameters and report conditions detected without a
        /// caught exception. They use the single-argument constructor, so the instance has no
        /// wrapped cause. This one uses key QueryAfterWhereClauseWithColon and code
        /// Client-Administration-2323FABD.
        /// </summary>
        [ExceptionDisplay("Client-Administration-2323FABD", "2323FABD", "Client", "Administration", "QueryAfterWhereClauseWithColon", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException QueryAfterWhereClauseWithColon()
        {
            string format = PelneRexExceptions.Administration.QueryAfterWhereClauseWithColon;

            // With no inner exception to pass, only the resource text reaches the base
            // constructor; the initializer then replaces the default code and key just as in the
            // wrapping factories.
            var ex = new AdministrationPelneRexException(format )
            {
                ExceptionCode = "Client-Administration-2323FABD",
                ResourceKey = "QueryAfterWhereClauseWithColon",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("QueryAfterWhereClauseWithColon", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser and code
        /// Client-Administration-4776C07C. It takes no argument, because the failure it reports
        /// arrives without an exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-4776C07C", "4776C07C", "Client", "Administration", "UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser()
        {
            string format = PelneRexExceptions.Administration.UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser;

            var ex = new AdministrationPelneRexException(format )
            {
                ExceptionCode = "Client-Administration-4776C07C",
                ResourceKey = "UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails and code
        /// Client-Administration-93DAB080. It has no parameters, so the message is the resource
        /// text alone.
        /// </summary>
        [ExceptionDisplay("Client-Administration-93DAB080", "93DAB080", "Client", "Administration", "UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails()
        {
            string format = PelneRexExceptions.Administration.UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails;

            var ex = new AdministrationPelneRexException(format )
            {
                ExceptionCode = "Client-Administration-93DAB080",
                ResourceKey = "UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup and code
        /// Client-Administration-BE179003, with no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Administration-BE179003", "BE179003", "Client", "Administration", "UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup()
        {
            string format = PelneRexExceptions.Administration.UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup;

            var ex = new AdministrationPelneRexException(format )
            {
                ExceptionCode = "Client-Administration-BE179003",
                ResourceKey = "UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses key UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated. The code in the
        /// attribute and the ExceptionCode assigned below are the same string, so both report one
        /// identifier for this case.
        /// </summary>
        [ExceptionDisplay("Client-Administration-44470EC", "44470EC", "Client", "Administration", "UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated", "AdministrationPelneRexException")]
        public static AdministrationPelneRexException UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated()
        {
            string format = PelneRexExceptions.Administration.UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated;

            var ex = new AdministrationPelneRexException(format )
            {
                ExceptionCode = "Client-Administration-44470EC",
                ResourceKey = "UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated",
                ResourceFileName = "Administration",
                ResourceGroupName = "Client",
            };

            // As in every keyed factory, the invariant copy is fetched only for a non-invariant
            // resource culture, before AddMetadata completes the instance.
            if (!PelneRexExceptions.Administration.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Administration.ResourceManager
                    .GetString("UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated", CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }
    }
}
