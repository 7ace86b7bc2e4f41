/*
 * Builds the user-facing exceptions for the administration page, each carrying a fixed code and
 * the coordinates of its resource entry. The three constructors give every instance default
 * coordinates and the code Client-AdministrationPage-0000000. The static factories other than
 * WithMessage then read one entry of UserExceptions.AdministrationPage as the message and
 * overwrite the code, key, file name and group name. When the resource culture is not reported as
 * invariant, they also store the same entry read for the invariant culture in InvariantMessage.
 * The ExceptionDisplay attribute on a factory repeats its code, code suffix, group, file, method
 * name and class name, and each static factory returns the result of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Client.Exceptions.Globalization;
    using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Derives from UserException and declares no fields of its own, so ExceptionCode, ResourceKey,
    /// ResourceFileName, ResourceGroupName and InvariantMessage are all inherited members that the
    /// constructors and factories here assign.
    /// </summary>
    public class AdministrationPageUserException : UserException
    {
        /// <summary>
        /// The parameterless form leaves the message to the UserException base and points the
        /// coordinates at the DynamicMessage key in the AdministrationPage file of the Client
        /// group.
        /// </summary>
        public AdministrationPageUserException() : base()
        {
            // These four assignments are the defaults that both WithMessage overloads keep. The
            // named factories overwrite all four straight after construction, so changing the
            // values here affects only WithMessage results and direct constructor callers.
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// The message-only form serves WithMessage(string) and every factory that takes no
        /// exception parameter, and it stamps the same four defaults as the parameterless
        /// constructor.
        /// </summary>
        public AdministrationPageUserException(string message) : base(message)
        {
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// This form passes the causing exception to the UserException base constructor as given.
        /// It serves WithMessage(string, Exception) and every factory that accepts an exception,
        /// including the two that also take a format value.
        /// </summary>
        public AdministrationPageUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// WithMessage(string) carries the caller's text unchanged and keeps the constructor
        /// defaults. Its code therefore stays Client-AdministrationPage-0000000, matching the
        /// attribute's first argument, and its key stays DynamicMessage. No resource entry is read
        /// here, so InvariantMessage is never assigned by this path.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-0000000", "0000000", "Client", "AdministrationPage", "WithMessage", "AdministrationPageUserException")]
        public static AdministrationPageUserException WithMessage(string message)
        {
            // The type argument matches this method's return type, so the value AddMetadata hands
            // back is returned without a cast.
            return new AdministrationPageUserException(message).AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// This overload works like WithMessage(string) but also hands the causing exception to the
        /// base. It has no ExceptionDisplay attribute, unlike the one-argument overload, yet it
        /// yields the same 0000000 code and DynamicMessage key.
        /// </summary>
        public static AdministrationPageUserException WithMessage(string message, Exception exception)
        {
            return new AdministrationPageUserException(message, exception).AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The attribute arguments, in order, are the full code assigned below, its suffix, the
        /// group name, the file name, the factory method name and the class name. For example,
        /// Client + hyphen + AdministrationPage + hyphen + F9846662 gives the first argument. If
        /// any of those assignments changes, the attribute must change with it, or the two will
        /// name different codes.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F9846662", "F9846662", "Client", "AdministrationPage", "ErrorOccurredWhileChoosingSelectedHierarchyNode", "AdministrationPageUserException")]
        public static AdministrationPageUserException ErrorOccurredWhileChoosingSelectedHierarchyNode(Exception exception)
        {
            // The message comes from the UserExceptions.AdministrationPage property of the same
            // name, read for whatever culture that class's Culture selects. The causing exception
            // is handed to the base through the two-argument constructor.
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ErrorOccurredWhileChoosingSelectedHierarchyNode, exception);
            // This overwrites the 0000000 default the constructor has just set. The value must
            // equal the attribute's first argument.
            ret.ExceptionCode = "Client-AdministrationPage-F9846662";
            // ResourceKey must spell the same entry name as the property read above and the string
            // given to GetString below. Otherwise the stored key, the displayed text and the
            // invariant text could refer to different entries.
            ret.ResourceKey = "ErrorOccurredWhileChoosingSelectedHierarchyNode";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            // The invariant copy is fetched only when the resource class's Culture is not reported
            // as the invariant UI culture. When the check reports invariant, the second lookup is
            // skipped and InvariantMessage keeps whatever value the base gives it.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resource entry. It returns null when no entry has this exact name, so a
                // misspelled key here leaves InvariantMessage null rather than failing.
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ErrorOccurredWhileChoosingSelectedHierarchyNode", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every property assignment, so anything it reads from
            // this instance sees the final code, key, file, group and invariant message.
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// This parameterless factory builds its message from the ExternalFolderMustBeSelected
        /// entry through the message-only constructor, so no inner exception is attached here. Its
        /// code Client-AdministrationPage-87EE05E0 and suffix 87EE05E0 match the attribute, whose
        /// fifth argument repeats the method name as a string.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-87EE05E0", "87EE05E0", "Client", "AdministrationPage", "ExternalFolderMustBeSelected", "AdministrationPageUserException")]
        public static AdministrationPageUserException ExternalFolderMustBeSelected()
        {
            // The one-argument constructor stamps the defaults, which the next four statements
            // replace before the object leaves this method.
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ExternalFolderMustBeSelected);
            ret.ExceptionCode = "Client-AdministrationPage-87EE05E0";
            ret.ResourceKey = "ExternalFolderMustBeSelected";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Wraps the given exception under the FailedToAddANewDatabaseValueList text. Message is
        /// that entry read for the resource Culture, ExceptionCode becomes
        /// Client-AdministrationPage-AA580C28 and ResourceKey becomes the same entry name.
        /// InvariantMessage gets the invariant copy only when that Culture is not reported
        /// invariant.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-AA580C28", "AA580C28", "Client", "AdministrationPage", "FailedToAddANewDatabaseValueList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddANewDatabaseValueList(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddANewDatabaseValueList, exception);
            ret.ExceptionCode = "Client-AdministrationPage-AA580C28";
            ret.ResourceKey = "FailedToAddANewDatabaseValueList";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddANewDatabaseValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Matches the database value-list factory above except that it reads the
        /// FailedToAddANewLocalValueList entry and uses suffix A321E422. Copying this method to
        /// make a new factory means replacing the key and the code in the attribute, the property
        /// access, the assignments and the GetString call.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A321E422", "A321E422", "Client", "AdministrationPage", "FailedToAddANewLocalValueList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddANewLocalValueList(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddANewLocalValueList, exception);
            ret.ExceptionCode = "Client-AdministrationPage-A321E422";
            ret.ResourceKey = "FailedToAddANewLocalValueList";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddANewLocalValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The given exception goes to the base unchanged, since nothing here checks it for null.
        /// The key is FailedToAddNewChildStateToSelectedState and the code is
        /// Client-AdministrationPage-67CB7B89, matching the attribute.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-67CB7B89", "67CB7B89", "Client", "AdministrationPage", "FailedToAddNewChildStateToSelectedState", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewChildStateToSelectedState(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewChildStateToSelectedState, exception);
            ret.ExceptionCode = "Client-AdministrationPage-67CB7B89";
            ret.ResourceKey = "FailedToAddNewChildStateToSelectedState";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewChildStateToSelectedState", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The message depends on UserExceptions.AdministrationPage.Culture at call time, so calls
        /// under different cultures give different text. ExceptionCode stays
        /// Client-AdministrationPage-103F5167 and ResourceKey stays
        /// FailedToAddNewCustomerViewAttributeGroup.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-103F5167", "103F5167", "Client", "AdministrationPage", "FailedToAddNewCustomerViewAttributeGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewCustomerViewAttributeGroup(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewCustomerViewAttributeGroup, exception);
            ret.ExceptionCode = "Client-AdministrationPage-103F5167";
            ret.ResourceKey = "FailedToAddNewCustomerViewAttributeGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewCustomerViewAttributeGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The entry name FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup is spelled
        /// out in the attribute, the property access, ResourceKey and the invariant lookup. A typo
        /// only in the GetString string still compiles and leaves InvariantMessage null, because
        /// GetString returns null for an unknown name. The code suffix is 27FADD51.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-27FADD51", "27FADD51", "Client", "AdministrationPage", "FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup, exception);
            ret.ExceptionCode = "Client-AdministrationPage-27FADD51";
            ret.ResourceKey = "FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Builds the wrapped-exception instance for FailedToAddNewDatabaseManagedList with code
        /// Client-AdministrationPage-E67E1207. ResourceFileName and ResourceGroupName are set again
        /// to the values the constructor already gave. As a result, this factory's coordinates do
        /// not depend on the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E67E1207", "E67E1207", "Client", "AdministrationPage", "FailedToAddNewDatabaseManagedList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewDatabaseManagedList(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewDatabaseManagedList, exception);
            ret.ExceptionCode = "Client-AdministrationPage-E67E1207";
            ret.ResourceKey = "FailedToAddNewDatabaseManagedList";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewDatabaseManagedList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The code Client-AdministrationPage-B8A4D008 is written out as group, file and suffix
        /// joined by hyphens. The attribute stores both the whole string and B8A4D008 alone, so
        /// both copies must change together. The given exception is passed to the base.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B8A4D008", "B8A4D008", "Client", "AdministrationPage", "FailedToAddNewJoinKeyPair", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewJoinKeyPair(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewJoinKeyPair, exception);
            ret.ExceptionCode = "Client-AdministrationPage-B8A4D008";
            ret.ResourceKey = "FailedToAddNewJoinKeyPair";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewJoinKeyPair", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// This is the local counterpart of the database managed-list factory, with key
        /// FailedToAddNewLocalManagedList, suffix 657ADCA3 and the cause forwarded. The object
        /// returned is the one AddMetadata hands back, typed as this class.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-657ADCA3", "657ADCA3", "Client", "AdministrationPage", "FailedToAddNewLocalManagedList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewLocalManagedList(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewLocalManagedList, exception);
            ret.ExceptionCode = "Client-AdministrationPage-657ADCA3";
            ret.ResourceKey = "FailedToAddNewLocalManagedList";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewLocalManagedList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Wraps a cause under the FailedToAddNewSeed entry. When the resource culture is reported
        /// invariant, only the property read happens. Otherwise a second GetString call with the
        /// invariant culture fills InvariantMessage. The code suffix is E313C668.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E313C668", "E313C668", "Client", "AdministrationPage", "FailedToAddNewSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewSeed(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewSeed, exception);
            ret.ExceptionCode = "Client-AdministrationPage-E313C668";
            ret.ResourceKey = "FailedToAddNewSeed";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToAddNewSeedAttribute and code Client-AdministrationPage-FCA9AA4C. This
        /// key extends FailedToAddNewSeed, but ResourceManager matches whole names, so each factory
        /// reaches only its own entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-FCA9AA4C", "FCA9AA4C", "Client", "AdministrationPage", "FailedToAddNewSeedAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewSeedAttribute(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewSeedAttribute, exception);
            ret.ExceptionCode = "Client-AdministrationPage-FCA9AA4C";
            ret.ResourceKey = "FailedToAddNewSeedAttribute";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewSeedAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// This group-level sibling of the seed factories uses suffix D247456D and key
        /// FailedToAddNewSeedGroup. The causing exception is forwarded, and the four coordinates
        /// are overwritten in the same order as in the other wrapping factories.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D247456D", "D247456D", "Client", "AdministrationPage", "FailedToAddNewSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewSeedGroup(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewSeedGroup, exception);
            ret.ExceptionCode = "Client-AdministrationPage-D247456D";
            ret.ResourceKey = "FailedToAddNewSeedGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToAddNewStateToSelectedDefinition and code
        /// Client-AdministrationPage-D69364E5. The attribute's last argument names this class as a
        /// string, so moving the factory into another class would also mean editing that argument.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D69364E5", "D69364E5", "Client", "AdministrationPage", "FailedToAddNewStateToSelectedDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewStateToSelectedDefinition(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAddNewStateToSelectedDefinition, exception);
            ret.ExceptionCode = "Client-AdministrationPage-D69364E5";
            ret.ResourceKey = "FailedToAddNewStateToSelectedDefinition";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewStateToSelectedDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix A95AA0C7 and key FailedToAssignSelectedSeedGroupsToSeed. Message and
        /// InvariantMessage are two reads of one entry under two cultures. Through the standard
        /// resource fallback, they match whenever no localized text exists for the selected
        /// Culture.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A95AA0C7", "A95AA0C7", "Client", "AdministrationPage", "FailedToAssignSelectedSeedGroupsToSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAssignSelectedSeedGroupsToSeed(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAssignSelectedSeedGroupsToSeed, exception);
            ret.ExceptionCode = "Client-AdministrationPage-A95AA0C7";
            ret.ResourceKey = "FailedToAssignSelectedSeedGroupsToSeed";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAssignSelectedSeedGroupsToSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Mirrors the previous factory with seeds and group swapped in the key,
        /// FailedToAssignSelectedSeedsToSeedGroup, and uses code
        /// Client-AdministrationPage-27A7D647. The two keys differ only in the middle, so a copy
        /// that keeps the wrong key still compiles.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-27A7D647", "27A7D647", "Client", "AdministrationPage", "FailedToAssignSelectedSeedsToSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAssignSelectedSeedsToSeedGroup(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToAssignSelectedSeedsToSeedGroup, exception);
            ret.ExceptionCode = "Client-AdministrationPage-27A7D647";
            ret.ResourceKey = "FailedToAssignSelectedSeedsToSeedGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAssignSelectedSeedsToSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The long key FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride appears in the
        /// attribute and three times in the body, and the code is
        /// Client-AdministrationPage-CBBBA512. The given exception is passed to the base
        /// constructor.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CBBBA512", "CBBBA512", "Client", "AdministrationPage", "FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride, exception);
            ret.ExceptionCode = "Client-AdministrationPage-CBBBA512";
            ret.ResourceKey = "FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The key FailedToChooseIceonForSelectedProject is used exactly as spelled. It is a
        /// separate entry from FailedToChooseIconForSelectedProject below and has its own suffix,
        /// 59B4FAD8, and the two factories do not refer to each other.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-59B4FAD8", "59B4FAD8", "Client", "AdministrationPage", "FailedToChooseIceonForSelectedProject", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToChooseIceonForSelectedProject(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToChooseIceonForSelectedProject, exception);
            ret.ExceptionCode = "Client-AdministrationPage-59B4FAD8";
            ret.ResourceKey = "FailedToChooseIceonForSelectedProject";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToChooseIceonForSelectedProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-2C66CF61 and key
        /// FailedToChooseIconForSelectedProject. Switching a caller between this factory and the
        /// similarly named one above changes both the text and the code it receives.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2C66CF61", "2C66CF61", "Client", "AdministrationPage", "FailedToChooseIconForSelectedProject", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToChooseIconForSelectedProject(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToChooseIconForSelectedProject, exception);
            ret.ExceptionCode = "Client-AdministrationPage-2C66CF61";
            ret.ResourceKey = "FailedToChooseIconForSelectedProject";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToChooseIconForSelectedProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The suffix C6FAD98 has seven characters, and the code is the literal
        /// Client-AdministrationPage-C6FAD98. The attribute and the assignment copy it character
        /// for character, and nothing here pads or reshapes it.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C6FAD98", "C6FAD98", "Client", "AdministrationPage", "FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey, exception);
            ret.ExceptionCode = "Client-AdministrationPage-C6FAD98";
            ret.ResourceKey = "FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Wraps the cause under key FailedToClearSelectedPrimaryKey with code
        /// Client-AdministrationPage-D3AABA3F. Like every factory here it returns the instance
        /// rather than throwing it, so the caller decides whether to throw.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D3AABA3F", "D3AABA3F", "Client", "AdministrationPage", "FailedToClearSelectedPrimaryKey", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToClearSelectedPrimaryKey(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToClearSelectedPrimaryKey, exception);
            ret.ExceptionCode = "Client-AdministrationPage-D3AABA3F";
            ret.ResourceKey = "FailedToClearSelectedPrimaryKey";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToClearSelectedPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToCloneSelectedAudienceDefinition and suffix 9AE5B533. Each of the clone
        /// factories that follow has its own key and code, so choosing a method chooses the text
        /// and the code together.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9AE5B533", "9AE5B533", "Client", "AdministrationPage", "FailedToCloneSelectedAudienceDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCloneSelectedAudienceDefinition(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCloneSelectedAudienceDefinition, exception);
            ret.ExceptionCode = "Client-AdministrationPage-9AE5B533";
            ret.ResourceKey = "FailedToCloneSelectedAudienceDefinition";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCloneSelectedAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-244031D9. The message is read from
        /// FailedToCloneSelectedChannel for the current resource Culture, and the invariant copy is
        /// read from the same name only when that Culture is not reported invariant.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-244031D9", "244031D9", "Client", "AdministrationPage", "FailedToCloneSelectedChannel", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCloneSelectedChannel(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCloneSelectedChannel, exception);
            ret.ExceptionCode = "Client-AdministrationPage-244031D9";
            ret.ResourceKey = "FailedToCloneSelectedChannel";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCloneSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix CA3A6A97 and key FailedToCloneSelectedCustomerView, and takes a cause.
        /// NoCustomerViewHasBeenSelectedToClone further down takes no exception and has a different
        /// key and code, so the two are independent entries.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CA3A6A97", "CA3A6A97", "Client", "AdministrationPage", "FailedToCloneSelectedCustomerView", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCloneSelectedCustomerView(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCloneSelectedCustomerView, exception);
            ret.ExceptionCode = "Client-AdministrationPage-CA3A6A97";
            ret.ResourceKey = "FailedToCloneSelectedCustomerView";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCloneSelectedCustomerView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-DC8491E, whose seven-character suffix is copied
        /// verbatim into the attribute. The key is FailedToCloneTheSelectedDefinition, and the
        /// cause is forwarded to the base.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DC8491E", "DC8491E", "Client", "AdministrationPage", "FailedToCloneTheSelectedDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCloneTheSelectedDefinition(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCloneTheSelectedDefinition, exception);
            ret.ExceptionCode = "Client-AdministrationPage-DC8491E";
            ret.ResourceKey = "FailedToCloneTheSelectedDefinition";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCloneTheSelectedDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The first of the commit factories, with key FailedToCommitChangesToAttributeLists and
        /// code Client-AdministrationPage-56AA7878. Only the key and code strings set these
        /// factories apart, because their construction steps match.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-56AA7878", "56AA7878", "Client", "AdministrationPage", "FailedToCommitChangesToAttributeLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCommitChangesToAttributeLists(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCommitChangesToAttributeLists, exception);
            ret.ExceptionCode = "Client-AdministrationPage-56AA7878";
            ret.ResourceKey = "FailedToCommitChangesToAttributeLists";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToAttributeLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToCommitChangesToDatabase and suffix BA140A70. When
        /// UserExceptions.AdministrationPage.Culture is reported invariant, this method does not
        /// assign InvariantMessage at all.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BA140A70", "BA140A70", "Client", "AdministrationPage", "FailedToCommitChangesToDatabase", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCommitChangesToDatabase(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCommitChangesToDatabase, exception);
            ret.ExceptionCode = "Client-AdministrationPage-BA140A70";
            ret.ResourceKey = "FailedToCommitChangesToDatabase";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-1349CD5F and key
        /// FailedToCommitChangesToMetadataLists. The cause is handed to the base, but nothing from
        /// it goes into the text, because no format argument is applied.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1349CD5F", "1349CD5F", "Client", "AdministrationPage", "FailedToCommitChangesToMetadataLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCommitChangesToMetadataLists(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCommitChangesToMetadataLists, exception);
            ret.ExceptionCode = "Client-AdministrationPage-1349CD5F";
            ret.ResourceKey = "FailedToCommitChangesToMetadataLists";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToMetadataLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The key FailedToCommitChangesToTheValueLists contains The, unlike the attribute-list and
        /// metadata-list commit keys, so entry names must be copied exactly rather than built from
        /// a pattern. The suffix is 6F79A106.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-6F79A106", "6F79A106", "Client", "AdministrationPage", "FailedToCommitChangesToTheValueLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCommitChangesToTheValueLists(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCommitChangesToTheValueLists, exception);
            ret.ExceptionCode = "Client-AdministrationPage-6F79A106";
            ret.ResourceKey = "FailedToCommitChangesToTheValueLists";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToTheValueLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Wraps the cause under FailedToCopyContactsToClipboard with code
        /// Client-AdministrationPage-4B2D6219. AddMetadata is given the same type as the return
        /// type, so the result needs no cast on return.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4B2D6219", "4B2D6219", "Client", "AdministrationPage", "FailedToCopyContactsToClipboard", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCopyContactsToClipboard(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCopyContactsToClipboard, exception);
            ret.ExceptionCode = "Client-AdministrationPage-4B2D6219";
            ret.ResourceKey = "FailedToCopyContactsToClipboard";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCopyContactsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-8783EC12 and key
        /// FailedToCreateAndAddNewAudienceSnapshot. The four coordinate assignments come before the
        /// culture check, so they are set whether or not InvariantMessage is filled.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8783EC12", "8783EC12", "Client", "AdministrationPage", "FailedToCreateAndAddNewAudienceSnapshot", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateAndAddNewAudienceSnapshot(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateAndAddNewAudienceSnapshot, exception);
            ret.ExceptionCode = "Client-AdministrationPage-8783EC12";
            ret.ResourceKey = "FailedToCreateAndAddNewAudienceSnapshot";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateAndAddNewAudienceSnapshot", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix 36E40F92 and key FailedToCreateANewValueList. This entry is distinct from
        /// the two FailedToAddANew value-list entries near the top, and each of the three has its
        /// own code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-36E40F92", "36E40F92", "Client", "AdministrationPage", "FailedToCreateANewValueList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateANewValueList(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateANewValueList, exception);
            ret.ExceptionCode = "Client-AdministrationPage-36E40F92";
            ret.ResourceKey = "FailedToCreateANewValueList";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateANewValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// One of the two factories that take a format value, where arg0 fills the resource text
        /// for both Message and InvariantMessage. The code is Client-AdministrationPage-775E5AC4,
        /// the key is FailedToCreateFileToExportJoins, and the cause is passed to the base.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-775E5AC4", "775E5AC4", "Client", "AdministrationPage", "FailedToCreateFileToExportJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateFileToExportJoins(Exception exception, object arg0)
        {
            // string.Format inserts arg0 into the resource text, and a null arg0 becomes an empty
            // string. If the text holds a placeholder above index 0, string.Format throws
            // FormatException before the constructor runs.
            AdministrationPageUserException ret = new AdministrationPageUserException(string.Format(UserExceptions.AdministrationPage.FailedToCreateFileToExportJoins, arg0), exception);
            ret.ExceptionCode = "Client-AdministrationPage-775E5AC4";
            ret.ResourceKey = "FailedToCreateFileToExportJoins";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The invariant text gets the same arg0. string.Format without a provider still
                // formats arg0 with the current culture, so a number in arg0 appears the same way
                // in both messages. If GetString returns null here, string.Format throws
                // ArgumentNullException.
                ret.InvariantMessage = string.Format(UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateFileToExportJoins", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToCreateJobToReSubscribeChosenContactKeys and code
        /// Client-AdministrationPage-89D2D3EB. Unlike the file-export factory above, the text is
        /// used as read, so any braces in it appear literally in the message.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-89D2D3EB", "89D2D3EB", "Client", "AdministrationPage", "FailedToCreateJobToReSubscribeChosenContactKeys", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateJobToReSubscribeChosenContactKeys(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateJobToReSubscribeChosenContactKeys, exception);
            ret.ExceptionCode = "Client-AdministrationPage-89D2D3EB";
            ret.ResourceKey = "FailedToCreateJobToReSubscribeChosenContactKeys";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateJobToReSubscribeChosenContactKeys", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix F9BE3321 and reads the FailedToCreateJobToValidateCurrentAudienceDefinitions
        /// entry, with the cause forwarded. The attribute's fifth argument equals this method name,
        /// and its fourth equals the ResourceFileName value.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F9BE3321", "F9BE3321", "Client", "AdministrationPage", "FailedToCreateJobToValidateCurrentAudienceDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateJobToValidateCurrentAudienceDefinitions(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateJobToValidateCurrentAudienceDefinitions, exception);
            ret.ExceptionCode = "Client-AdministrationPage-F9BE3321";
            ret.ResourceKey = "FailedToCreateJobToValidateCurrentAudienceDefinitions";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateJobToValidateCurrentAudienceDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-599561CF and key FailedToCreateNewAdapter, and takes
        /// a cause. SelectedAdapterTypeCouldntBeCreated near the end is a parameterless factory
        /// with another key and code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-599561CF", "599561CF", "Client", "AdministrationPage", "FailedToCreateNewAdapter", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewAdapter(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateNewAdapter, exception);
            ret.ExceptionCode = "Client-AdministrationPage-599561CF";
            ret.ResourceKey = "FailedToCreateNewAdapter";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewAdapter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToCreateNewAttributeList and suffix 906393A4. The name is looked up
        /// twice, once through the typed property and once through ResourceManager.GetString for
        /// the invariant culture.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-906393A4", "906393A4", "Client", "AdministrationPage", "FailedToCreateNewAttributeList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewAttributeList(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateNewAttributeList, exception);
            ret.ExceptionCode = "Client-AdministrationPage-906393A4";
            ret.ResourceKey = "FailedToCreateNewAttributeList";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewAttributeList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Wraps the cause under FailedToCreateNewCustomerView with code
        /// Client-AdministrationPage-C427328D. ResourceGroupName Client matches the first segment
        /// of the code, but neither is derived from the other, because both are literals.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C427328D", "C427328D", "Client", "AdministrationPage", "FailedToCreateNewCustomerView", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewCustomerView(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateNewCustomerView, exception);
            ret.ExceptionCode = "Client-AdministrationPage-C427328D";
            ret.ResourceKey = "FailedToCreateNewCustomerView";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewCustomerView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix ADCBD9E7 and key FailedToCreateNewDocumentDatabaseDefinition. The instance
        /// passes through AddMetadata like every factory result, so this final step applies to all
        /// of them alike.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-ADCBD9E7", "ADCBD9E7", "Client", "AdministrationPage", "FailedToCreateNewDocumentDatabaseDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewDocumentDatabaseDefinition(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateNewDocumentDatabaseDefinition, exception);
            ret.ExceptionCode = "Client-AdministrationPage-ADCBD9E7";
            ret.ResourceKey = "FailedToCreateNewDocumentDatabaseDefinition";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToCreateNewJoin and code Client-AdministrationPage-57083050. Short keys
        /// are still exact names, so an entry named with an extra letter would not be found by the
        /// invariant lookup.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-57083050", "57083050", "Client", "AdministrationPage", "FailedToCreateNewJoin", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewJoin(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateNewJoin, exception);
            ret.ExceptionCode = "Client-AdministrationPage-57083050";
            ret.ResourceKey = "FailedToCreateNewJoin";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewJoin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-DDA19E8B and key FailedToCreateNewManagedList. This
        /// create factory is separate from the database and local managed-list add factories, and
        /// each returns its own code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DDA19E8B", "DDA19E8B", "Client", "AdministrationPage", "FailedToCreateNewManagedList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewManagedList(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateNewManagedList, exception);
            ret.ExceptionCode = "Client-AdministrationPage-DDA19E8B";
            ret.ResourceKey = "FailedToCreateNewManagedList";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewManagedList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToCreateNewMetadataList and suffix 69A73CA7. Because InvariantMessage is
        /// set conditionally, code that reads it later sees the base's default whenever the
        /// resource culture is reported invariant.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-69A73CA7", "69A73CA7", "Client", "AdministrationPage", "FailedToCreateNewMetadataList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewMetadataList(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateNewMetadataList, exception);
            ret.ExceptionCode = "Client-AdministrationPage-69A73CA7";
            ret.ResourceKey = "FailedToCreateNewMetadataList";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewMetadataList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-CC4372B2 and key FailedToCreateNewWebPublishSite.
        /// The cause is forwarded to the base constructor and is not inspected in this method.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CC4372B2", "CC4372B2", "Client", "AdministrationPage", "FailedToCreateNewWebPublishSite", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewWebPublishSite(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateNewWebPublishSite, exception);
            ret.ExceptionCode = "Client-AdministrationPage-CC4372B2";
            ret.ResourceKey = "FailedToCreateNewWebPublishSite";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewWebPublishSite", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix 97E406C1. The key
        /// FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes must match the
        /// resource entry exactly, including case, for the invariant lookup to return text, since
        /// ResourceManager does not ignore case by default.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-97E406C1", "97E406C1", "Client", "AdministrationPage", "FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes, exception);
            ret.ExceptionCode = "Client-AdministrationPage-97E406C1";
            ret.ResourceKey = "FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToCreateTheNewWidgetsDashboardPart and code
        /// Client-AdministrationPage-82745E15. The given exception is handed to the base, and the
        /// built instance is returned rather than thrown.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-82745E15", "82745E15", "Client", "AdministrationPage", "FailedToCreateTheNewWidgetsDashboardPart", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateTheNewWidgetsDashboardPart(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToCreateTheNewWidgetsDashboardPart, exception);
            ret.ExceptionCode = "Client-AdministrationPage-82745E15";
            ret.ResourceKey = "FailedToCreateTheNewWidgetsDashboardPart";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateTheNewWidgetsDashboardPart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The first of the delete factories, with key FailedToDeleteSelectedAudienceDefinitions
        /// and code Client-AdministrationPage-2BE0B408, matching the attribute's first and second
        /// arguments.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2BE0B408", "2BE0B408", "Client", "AdministrationPage", "FailedToDeleteSelectedAudienceDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedAudienceDefinitions(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteSelectedAudienceDefinitions, exception);
            ret.ExceptionCode = "Client-AdministrationPage-2BE0B408";
            ret.ResourceKey = "FailedToDeleteSelectedAudienceDefinitions";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedAudienceDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses the plural key FailedToDeleteSelectedCustomerViews and suffix DABA7B12. The
        /// invariant copy is read only when the Culture check reports a non-invariant culture.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DABA7B12", "DABA7B12", "Client", "AdministrationPage", "FailedToDeleteSelectedCustomerViews", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedCustomerViews(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteSelectedCustomerViews, exception);
            ret.ExceptionCode = "Client-AdministrationPage-DABA7B12";
            ret.ResourceKey = "FailedToDeleteSelectedCustomerViews";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedCustomerViews", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-19CEA926 and key
        /// FailedToDeleteSelectedDocumentDatabaseDefinitions. It differs from the SQL definitions
        /// delete factory below only in its key and code strings.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-19CEA926", "19CEA926", "Client", "AdministrationPage", "FailedToDeleteSelectedDocumentDatabaseDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedDocumentDatabaseDefinitions(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteSelectedDocumentDatabaseDefinitions, exception);
            ret.ExceptionCode = "Client-AdministrationPage-19CEA926";
            ret.ResourceKey = "FailedToDeleteSelectedDocumentDatabaseDefinitions";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedDocumentDatabaseDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToDeleteSelectedJoins and suffix B46C2561, with the cause forwarded to
        /// the base and the four coordinates overwriting the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B46C2561", "B46C2561", "Client", "AdministrationPage", "FailedToDeleteSelectedJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedJoins(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteSelectedJoins, exception);
            ret.ExceptionCode = "Client-AdministrationPage-B46C2561";
            ret.ResourceKey = "FailedToDeleteSelectedJoins";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-8B96F8FE and key FailedToDeleteSelectedManagedLists.
        /// The attribute's third and fourth arguments repeat the ResourceGroupName and
        /// ResourceFileName values assigned below.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8B96F8FE", "8B96F8FE", "Client", "AdministrationPage", "FailedToDeleteSelectedManagedLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedManagedLists(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteSelectedManagedLists, exception);
            ret.ExceptionCode = "Client-AdministrationPage-8B96F8FE";
            ret.ResourceKey = "FailedToDeleteSelectedManagedLists";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedManagedLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The key FailedToDeleteSelectedSQLDatabaseDefinitions keeps SQL in capitals, and the
        /// resource entry must be spelled the same way for GetString to match it. The suffix is
        /// 14CBBE11.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-14CBBE11", "14CBBE11", "Client", "AdministrationPage", "FailedToDeleteSelectedSQLDatabaseDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedSQLDatabaseDefinitions(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteSelectedSQLDatabaseDefinitions, exception);
            ret.ExceptionCode = "Client-AdministrationPage-14CBBE11";
            ret.ResourceKey = "FailedToDeleteSelectedSQLDatabaseDefinitions";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedSQLDatabaseDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses the singular key FailedToDeleteSelectedWebPublishSite and code
        /// Client-AdministrationPage-B95E9382. It stands beside FailedToCreateNewWebPublishSite,
        /// and the two have separate entries.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B95E9382", "B95E9382", "Client", "AdministrationPage", "FailedToDeleteSelectedWebPublishSite", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedWebPublishSite(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteSelectedWebPublishSite, exception);
            ret.ExceptionCode = "Client-AdministrationPage-B95E9382";
            ret.ResourceKey = "FailedToDeleteSelectedWebPublishSite";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedWebPublishSite", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToDeleteTheSelectedAttributeLists and suffix 62C39878. Both Message and
        /// InvariantMessage come from this single entry name under two cultures.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-62C39878", "62C39878", "Client", "AdministrationPage", "FailedToDeleteTheSelectedAttributeLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteTheSelectedAttributeLists(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteTheSelectedAttributeLists, exception);
            ret.ExceptionCode = "Client-AdministrationPage-62C39878";
            ret.ResourceKey = "FailedToDeleteTheSelectedAttributeLists";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteTheSelectedAttributeLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-43763427 and key
        /// FailedToDeleteTheSelectedValueLists. The cause is forwarded, and the coordinates replace
        /// the constructor defaults before AddMetadata runs.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-43763427", "43763427", "Client", "AdministrationPage", "FailedToDeleteTheSelectedValueLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteTheSelectedValueLists(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToDeleteTheSelectedValueLists, exception);
            ret.ExceptionCode = "Client-AdministrationPage-43763427";
            ret.ResourceKey = "FailedToDeleteTheSelectedValueLists";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteTheSelectedValueLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToEditConstrainedValueListForSelectedNodeMetaItem and code
        /// Client-AdministrationPage-8F3F2F1F. The next factory shares this name up to ForSelected,
        /// so each must keep its own full entry name.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8F3F2F1F", "8F3F2F1F", "Client", "AdministrationPage", "FailedToEditConstrainedValueListForSelectedNodeMetaItem", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToEditConstrainedValueListForSelectedNodeMetaItem(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToEditConstrainedValueListForSelectedNodeMetaItem, exception);
            ret.ExceptionCode = "Client-AdministrationPage-8F3F2F1F";
            ret.ResourceKey = "FailedToEditConstrainedValueListForSelectedNodeMetaItem";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToEditConstrainedValueListForSelectedNodeMetaItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix 8A8715CC and key FailedToEditConstrainedValueListForSelectedProjectVariable,
        /// and the cause is handed to the base constructor.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8A8715CC", "8A8715CC", "Client", "AdministrationPage", "FailedToEditConstrainedValueListForSelectedProjectVariable", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToEditConstrainedValueListForSelectedProjectVariable(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToEditConstrainedValueListForSelectedProjectVariable, exception);
            ret.ExceptionCode = "Client-AdministrationPage-8A8715CC";
            ret.ResourceKey = "FailedToEditConstrainedValueListForSelectedProjectVariable";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToEditConstrainedValueListForSelectedProjectVariable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToExportListOfJoinsToFileSpecified and code
        /// Client-AdministrationPage-4DEA4A3D. Unlike FailedToCreateFileToExportJoins, it takes no
        /// format value, so no caller value is inserted into its text.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4DEA4A3D", "4DEA4A3D", "Client", "AdministrationPage", "FailedToExportListOfJoinsToFileSpecified", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToExportListOfJoinsToFileSpecified(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToExportListOfJoinsToFileSpecified, exception);
            ret.ExceptionCode = "Client-AdministrationPage-4DEA4A3D";
            ret.ResourceKey = "FailedToExportListOfJoinsToFileSpecified";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToExportListOfJoinsToFileSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-EDFECBC8 and key FailedToExportSeedsToSelectedFile,
        /// and the causing exception is passed through unchanged.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-EDFECBC8", "EDFECBC8", "Client", "AdministrationPage", "FailedToExportSeedsToSelectedFile", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToExportSeedsToSelectedFile(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToExportSeedsToSelectedFile, exception);
            ret.ExceptionCode = "Client-AdministrationPage-EDFECBC8";
            ret.ResourceKey = "FailedToExportSeedsToSelectedFile";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToExportSeedsToSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix CC7D416F and key FailedToGatherTheUsageDetailsOfTheSelectedItem. Both reads
        /// of the entry happen when the factory runs, so the texts reflect the resource Culture at
        /// that moment.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CC7D416F", "CC7D416F", "Client", "AdministrationPage", "FailedToGatherTheUsageDetailsOfTheSelectedItem", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToGatherTheUsageDetailsOfTheSelectedItem(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToGatherTheUsageDetailsOfTheSelectedItem, exception);
            ret.ExceptionCode = "Client-AdministrationPage-CC7D416F";
            ret.ResourceKey = "FailedToGatherTheUsageDetailsOfTheSelectedItem";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToGatherTheUsageDetailsOfTheSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToGenerateAndSavePelnerexDataManagementProjectStubFile and code
        /// Client-AdministrationPage-E49B82B6. The key is used exactly as written, including its
        /// letter case, in all four places.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E49B82B6", "E49B82B6", "Client", "AdministrationPage", "FailedToGenerateAndSavePelnerexDataManagementProjectStubFile", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToGenerateAndSavePelnerexDataManagementProjectStubFile(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToGenerateAndSavePelnerexDataManagementProjectStubFile, exception);
            ret.ExceptionCode = "Client-AdministrationPage-E49B82B6";
            ret.ResourceKey = "FailedToGenerateAndSavePelnerexDataManagementProjectStubFile";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToGenerateAndSavePelnerexDataManagementProjectStubFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-83D497C and key FailedToImportSeedsFromSelectedFile.
        /// It takes a cause, whereas FailedToOpenFileToImportSeeds below takes none.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-83D497C", "83D497C", "Client", "AdministrationPage", "FailedToImportSeedsFromSelectedFile", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToImportSeedsFromSelectedFile(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToImportSeedsFromSelectedFile, exception);
            ret.ExceptionCode = "Client-AdministrationPage-83D497C";
            ret.ResourceKey = "FailedToImportSeedsFromSelectedFile";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToImportSeedsFromSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown and suffix
        /// 54FACA1E. The three initialize factories that start here differ only in their key and
        /// code strings.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-54FACA1E", "54FACA1E", "Client", "AdministrationPage", "FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown, exception);
            ret.ExceptionCode = "Client-AdministrationPage-54FACA1E";
            ret.ResourceKey = "FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-E4340A1D and key
        /// FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown, with the cause
        /// forwarded to the base.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E4340A1D", "E4340A1D", "Client", "AdministrationPage", "FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown, exception);
            ret.ExceptionCode = "Client-AdministrationPage-E4340A1D";
            ret.ResourceKey = "FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The key FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown contains
        /// The, unlike its two siblings, and the code Client-AdministrationPage-7D59D1E has a
        /// seven-character suffix.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7D59D1E", "7D59D1E", "Client", "AdministrationPage", "FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown, exception);
            ret.ExceptionCode = "Client-AdministrationPage-7D59D1E";
            ret.ResourceKey = "FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// This factory takes no exception and builds its message with the one-argument
        /// constructor, so no cause is attached here. The code is
        /// Client-AdministrationPage-67BAAD8E and the key is FailedToOpenFileToImportSeeds.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-67BAAD8E", "67BAAD8E", "Client", "AdministrationPage", "FailedToOpenFileToImportSeeds", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToOpenFileToImportSeeds()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToOpenFileToImportSeeds);
            ret.ExceptionCode = "Client-AdministrationPage-67BAAD8E";
            ret.ResourceKey = "FailedToOpenFileToImportSeeds";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToOpenFileToImportSeeds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToPasteClipboardAsSelectedValues and suffix AC047D16, with the cause
        /// forwarded. It has its own entry and code, separate from FailedToCopyContactsToClipboard.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-AC047D16", "AC047D16", "Client", "AdministrationPage", "FailedToPasteClipboardAsSelectedValues", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToPasteClipboardAsSelectedValues(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToPasteClipboardAsSelectedValues, exception);
            ret.ExceptionCode = "Client-AdministrationPage-AC047D16";
            ret.ResourceKey = "FailedToPasteClipboardAsSelectedValues";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-130EB4CA and key
        /// FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage, and the given exception is
        /// passed to the base.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-130EB4CA", "130EB4CA", "Client", "AdministrationPage", "FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage, exception);
            ret.ExceptionCode = "Client-AdministrationPage-130EB4CA";
            ret.ResourceKey = "FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToRefreshJsonDocumentDefinition with Json in mixed case, as the entry
        /// must be named, and suffix BBDCBC2B.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BBDCBC2B", "BBDCBC2B", "Client", "AdministrationPage", "FailedToRefreshJsonDocumentDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRefreshJsonDocumentDefinition(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRefreshJsonDocumentDefinition, exception);
            ret.ExceptionCode = "Client-AdministrationPage-BBDCBC2B";
            ret.ResourceKey = "FailedToRefreshJsonDocumentDefinition";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshJsonDocumentDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-459677FB and key FailedToRefreshListOfJoins.
        /// FailedToStartJobToRefreshJoins further down is a separate entry with its own code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-459677FB", "459677FB", "Client", "AdministrationPage", "FailedToRefreshListOfJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRefreshListOfJoins(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRefreshListOfJoins, exception);
            ret.ExceptionCode = "Client-AdministrationPage-459677FB";
            ret.ResourceKey = "FailedToRefreshListOfJoins";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshListOfJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The first of the remove factories, with key FailedToRemoveSelectedAttribute and suffix
        /// 2CA77363. The operational, seed and transactional attribute variants below each have
        /// their own entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2CA77363", "2CA77363", "Client", "AdministrationPage", "FailedToRemoveSelectedAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedAttribute(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedAttribute, exception);
            ret.ExceptionCode = "Client-AdministrationPage-2CA77363";
            ret.ResourceKey = "FailedToRemoveSelectedAttribute";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-1AFE48A0 and key FailedToRemoveSelectedItem, and the
        /// cause is handed to the base unchanged.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1AFE48A0", "1AFE48A0", "Client", "AdministrationPage", "FailedToRemoveSelectedItem", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedItem(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedItem, exception);
            ret.ExceptionCode = "Client-AdministrationPage-1AFE48A0";
            ret.ResourceKey = "FailedToRemoveSelectedItem";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToRemoveSelectedJoinKeyPairs in the plural and code
        /// Client-AdministrationPage-6961A43, whose suffix has seven characters.
        /// FailedToAddNewJoinKeyPair near the top uses the singular.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-6961A43", "6961A43", "Client", "AdministrationPage", "FailedToRemoveSelectedJoinKeyPairs", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedJoinKeyPairs(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedJoinKeyPairs, exception);
            ret.ExceptionCode = "Client-AdministrationPage-6961A43";
            ret.ResourceKey = "FailedToRemoveSelectedJoinKeyPairs";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedJoinKeyPairs", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix 55FCA0E3 and key FailedToRemoveSelectedOperationalAttribute. Message is read
        /// under the resource Culture, and InvariantMessage is read under the invariant culture
        /// when the two differ.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-55FCA0E3", "55FCA0E3", "Client", "AdministrationPage", "FailedToRemoveSelectedOperationalAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedOperationalAttribute(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedOperationalAttribute, exception);
            ret.ExceptionCode = "Client-AdministrationPage-55FCA0E3";
            ret.ResourceKey = "FailedToRemoveSelectedOperationalAttribute";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedOperationalAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-490FA832 and key
        /// FailedToRemoveSelectedSeedAttribute, the remove counterpart of
        /// FailedToAddNewSeedAttribute, with the cause forwarded.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-490FA832", "490FA832", "Client", "AdministrationPage", "FailedToRemoveSelectedSeedAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSeedAttribute(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedSeedAttribute, exception);
            ret.ExceptionCode = "Client-AdministrationPage-490FA832";
            ret.ResourceKey = "FailedToRemoveSelectedSeedAttribute";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSeedAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToRemoveSelectedSeedGroup and suffix 7E011CC7. The returned instance has
        /// already passed through AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7E011CC7", "7E011CC7", "Client", "AdministrationPage", "FailedToRemoveSelectedSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSeedGroup(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedSeedGroup, exception);
            ret.ExceptionCode = "Client-AdministrationPage-7E011CC7";
            ret.ResourceKey = "FailedToRemoveSelectedSeedGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-9201DD7F and key FailedToRemoveSelectedSeeds. The
        /// next factory extends this name with FromSelectedSeedGroup and reads a different entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9201DD7F", "9201DD7F", "Client", "AdministrationPage", "FailedToRemoveSelectedSeeds", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSeeds(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedSeeds, exception);
            ret.ExceptionCode = "Client-AdministrationPage-9201DD7F";
            ret.ResourceKey = "FailedToRemoveSelectedSeeds";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSeeds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToRemoveSelectedSeedsFromSelectedSeedGroup and suffix 1EA0E6F6, and the
        /// given exception goes to the base.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1EA0E6F6", "1EA0E6F6", "Client", "AdministrationPage", "FailedToRemoveSelectedSeedsFromSelectedSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSeedsFromSelectedSeedGroup(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedSeedsFromSelectedSeedGroup, exception);
            ret.ExceptionCode = "Client-AdministrationPage-1EA0E6F6";
            ret.ResourceKey = "FailedToRemoveSelectedSeedsFromSelectedSeedGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSeedsFromSelectedSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-781D882E and key
        /// FailedToRemoveSelectedSimpleJoinsFromMultipleJoin.
        /// OnlySimpleJoinsCanBeAddedToMultipleJoins later is parameterless and has another code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-781D882E", "781D882E", "Client", "AdministrationPage", "FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSimpleJoinsFromMultipleJoin(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedSimpleJoinsFromMultipleJoin, exception);
            ret.ExceptionCode = "Client-AdministrationPage-781D882E";
            ret.ResourceKey = "FailedToRemoveSelectedSimpleJoinsFromMultipleJoin";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToRemoveSelectedTransactionalAttribute and suffix B41F69A8, with the
        /// cause forwarded and the four coordinates set before the culture check.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B41F69A8", "B41F69A8", "Client", "AdministrationPage", "FailedToRemoveSelectedTransactionalAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedTransactionalAttribute(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRemoveSelectedTransactionalAttribute, exception);
            ret.ExceptionCode = "Client-AdministrationPage-B41F69A8";
            ret.ResourceKey = "FailedToRemoveSelectedTransactionalAttribute";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedTransactionalAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-1409555D and key
        /// FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard.
        /// SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration further down is parameterless
        /// and has its own entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1409555D", "1409555D", "Client", "AdministrationPage", "FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard, exception);
            ret.ExceptionCode = "Client-AdministrationPage-1409555D";
            ret.ResourceKey = "FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToSaveChangesToCurrentAudienceDefinitions and code
        /// Client-AdministrationPage-FF11B82, whose suffix has seven characters and is copied as-is
        /// into the attribute.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-FF11B82", "FF11B82", "Client", "AdministrationPage", "FailedToSaveChangesToCurrentAudienceDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToSaveChangesToCurrentAudienceDefinitions(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToSaveChangesToCurrentAudienceDefinitions, exception);
            ret.ExceptionCode = "Client-AdministrationPage-FF11B82";
            ret.ResourceKey = "FailedToSaveChangesToCurrentAudienceDefinitions";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToCurrentAudienceDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix 5315864A and key FailedToSaveChangesToServer, and the causing exception is
        /// passed to the base constructor.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-5315864A", "5315864A", "Client", "AdministrationPage", "FailedToSaveChangesToServer", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToSaveChangesToServer(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToSaveChangesToServer, exception);
            ret.ExceptionCode = "Client-AdministrationPage-5315864A";
            ret.ResourceKey = "FailedToSaveChangesToServer";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-BBB8703C and key
        /// FailedToShowBrowserForAuthentication. The message is the entry's text alone, with no
        /// detail from the cause added to it.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BBB8703C", "BBB8703C", "Client", "AdministrationPage", "FailedToShowBrowserForAuthentication", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToShowBrowserForAuthentication(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToShowBrowserForAuthentication, exception);
            ret.ExceptionCode = "Client-AdministrationPage-BBB8703C";
            ret.ResourceKey = "FailedToShowBrowserForAuthentication";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToShowBrowserForAuthentication", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToShowReSubscribeDialog and code Client-AdministrationPage-FA03A62.
        /// ThisChannelDoesNotSupportReSubscriptions later has its own entry and takes no exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-FA03A62", "FA03A62", "Client", "AdministrationPage", "FailedToShowReSubscribeDialog", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToShowReSubscribeDialog(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToShowReSubscribeDialog, exception);
            ret.ExceptionCode = "Client-AdministrationPage-FA03A62";
            ret.ResourceKey = "FailedToShowReSubscribeDialog";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToShowReSubscribeDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses suffix 89FA73BC and key FailedToShowTheMenuToChooseWhatValueListToAdd, with the
        /// cause forwarded and the invariant copy read when the Culture is not reported invariant.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-89FA73BC", "89FA73BC", "Client", "AdministrationPage", "FailedToShowTheMenuToChooseWhatValueListToAdd", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToShowTheMenuToChooseWhatValueListToAdd(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToShowTheMenuToChooseWhatValueListToAdd, exception);
            ret.ExceptionCode = "Client-AdministrationPage-89FA73BC";
            ret.ResourceKey = "FailedToShowTheMenuToChooseWhatValueListToAdd";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToShowTheMenuToChooseWhatValueListToAdd", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-63F5921B and key
        /// FailedToStartAssigningSeedGroupsToSelectedSeed. This is a separate entry from
        /// FailedToAssignSelectedSeedGroupsToSeed near the top.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-63F5921B", "63F5921B", "Client", "AdministrationPage", "FailedToStartAssigningSeedGroupsToSelectedSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartAssigningSeedGroupsToSelectedSeed(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToStartAssigningSeedGroupsToSelectedSeed, exception);
            ret.ExceptionCode = "Client-AdministrationPage-63F5921B";
            ret.ResourceKey = "FailedToStartAssigningSeedGroupsToSelectedSeed";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartAssigningSeedGroupsToSelectedSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToStartAssigningSeedsToSelectedSeedGroup and code
        /// Client-AdministrationPage-98F4487, whose suffix has seven characters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-98F4487", "98F4487", "Client", "AdministrationPage", "FailedToStartAssigningSeedsToSelectedSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartAssigningSeedsToSelectedSeedGroup(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToStartAssigningSeedsToSelectedSeedGroup, exception);
            ret.ExceptionCode = "Client-AdministrationPage-98F4487";
            ret.ResourceKey = "FailedToStartAssigningSeedsToSelectedSeedGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartAssigningSeedsToSelectedSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The first of three connectivity-start factories, with suffix D6B66154 and key
        /// FailedToStartConnectivityTestForSelectedAdapter. The channel and provider variants
        /// differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D6B66154", "D6B66154", "Client", "AdministrationPage", "FailedToStartConnectivityTestForSelectedAdapter", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartConnectivityTestForSelectedAdapter(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToStartConnectivityTestForSelectedAdapter, exception);
            ret.ExceptionCode = "Client-AdministrationPage-D6B66154";
            ret.ResourceKey = "FailedToStartConnectivityTestForSelectedAdapter";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedAdapter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-22F34FA8 and key
        /// FailedToStartConnectivityTestForSelectedChannel, and the cause is handed to the base.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-22F34FA8", "22F34FA8", "Client", "AdministrationPage", "FailedToStartConnectivityTestForSelectedChannel", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartConnectivityTestForSelectedChannel(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToStartConnectivityTestForSelectedChannel, exception);
            ret.ExceptionCode = "Client-AdministrationPage-22F34FA8";
            ret.ResourceKey = "FailedToStartConnectivityTestForSelectedChannel";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToStartConnectivityTestForSelectedProvider and suffix 32B723A4. The
        /// coordinates replace the constructor defaults before AddMetadata runs.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-32B723A4", "32B723A4", "Client", "AdministrationPage", "FailedToStartConnectivityTestForSelectedProvider", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartConnectivityTestForSelectedProvider(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToStartConnectivityTestForSelectedProvider, exception);
            ret.ExceptionCode = "Client-AdministrationPage-32B723A4";
            ret.ResourceKey = "FailedToStartConnectivityTestForSelectedProvider";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-DC061ECC and key FailedToStartJobToRefreshJoins,
        /// with the given exception forwarded unchanged.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DC061ECC", "DC061ECC", "Client", "AdministrationPage", "FailedToStartJobToRefreshJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartJobToRefreshJoins(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToStartJobToRefreshJoins, exception);
            ret.ExceptionCode = "Client-AdministrationPage-DC061ECC";
            ret.ResourceKey = "FailedToStartJobToRefreshJoins";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartJobToRefreshJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToSubmitJobToAuditTheJoins and suffix DE3FA5B9. The message is read for
        /// the resource Culture, and the invariant copy is added only for a non-invariant culture.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DE3FA5B9", "DE3FA5B9", "Client", "AdministrationPage", "FailedToSubmitJobToAuditTheJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToSubmitJobToAuditTheJoins(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToSubmitJobToAuditTheJoins, exception);
            ret.ExceptionCode = "Client-AdministrationPage-DE3FA5B9";
            ret.ResourceKey = "FailedToSubmitJobToAuditTheJoins";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToSubmitJobToAuditTheJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-7F0857E6 and key
        /// FailedToUnassignSelectedSeedGroupsFromTheSeed. The key ends in FromTheSeed, so it must
        /// be copied whole.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7F0857E6", "7F0857E6", "Client", "AdministrationPage", "FailedToUnassignSelectedSeedGroupsFromTheSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToUnassignSelectedSeedGroupsFromTheSeed(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToUnassignSelectedSeedGroupsFromTheSeed, exception);
            ret.ExceptionCode = "Client-AdministrationPage-7F0857E6";
            ret.ResourceKey = "FailedToUnassignSelectedSeedGroupsFromTheSeed";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToUnassignSelectedSeedGroupsFromTheSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key FailedToUnassignSelectedSeedsToSeedGroup and code
        /// Client-AdministrationPage-666D4F68. The entry name is used exactly as written, with
        /// ToSeedGroup at the end.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-666D4F68", "666D4F68", "Client", "AdministrationPage", "FailedToUnassignSelectedSeedsToSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToUnassignSelectedSeedsToSeedGroup(Exception exception)
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.FailedToUnassignSelectedSeedsToSeedGroup, exception);
            ret.ExceptionCode = "Client-AdministrationPage-666D4F68";
            ret.ResourceKey = "FailedToUnassignSelectedSeedsToSeedGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToUnassignSelectedSeedsToSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// This parameterless factory uses the message-only constructor, so the result carries only
        /// the ImportDestinationCurrentlySupportsFTPConnector text. The code
        /// Client-AdministrationPage-87C0C80 has a seven-character suffix.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-87C0C80", "87C0C80", "Client", "AdministrationPage", "ImportDestinationCurrentlySupportsFTPConnector", "AdministrationPageUserException")]
        public static AdministrationPageUserException ImportDestinationCurrentlySupportsFTPConnector()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ImportDestinationCurrentlySupportsFTPConnector);
            ret.ExceptionCode = "Client-AdministrationPage-87C0C80";
            ret.ResourceKey = "ImportDestinationCurrentlySupportsFTPConnector";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ImportDestinationCurrentlySupportsFTPConnector", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key ImportDestinationMustBeSelected and suffix A2496A3C. It takes no arguments, so
        /// the result depends only on the resource Culture at call time.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A2496A3C", "A2496A3C", "Client", "AdministrationPage", "ImportDestinationMustBeSelected", "AdministrationPageUserException")]
        public static AdministrationPageUserException ImportDestinationMustBeSelected()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ImportDestinationMustBeSelected);
            ret.ExceptionCode = "Client-AdministrationPage-A2496A3C";
            ret.ResourceKey = "ImportDestinationMustBeSelected";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ImportDestinationMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-BF323E53 and key
        /// JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected. It takes no parameters
        /// and passes no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BF323E53", "BF323E53", "Client", "AdministrationPage", "JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected", "AdministrationPageUserException")]
        public static AdministrationPageUserException JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected);
            ret.ExceptionCode = "Client-AdministrationPage-BF323E53";
            ret.ResourceKey = "JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key MetricsCannotBeOverriddenForThisHierarchy and suffix 9C6C7A99. It is
        /// parameterless, and the invariant copy is read under the same Culture condition as in the
        /// wrapping factories.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9C6C7A99", "9C6C7A99", "Client", "AdministrationPage", "MetricsCannotBeOverriddenForThisHierarchy", "AdministrationPageUserException")]
        public static AdministrationPageUserException MetricsCannotBeOverriddenForThisHierarchy()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.MetricsCannotBeOverriddenForThisHierarchy);
            ret.ExceptionCode = "Client-AdministrationPage-9C6C7A99";
            ret.ResourceKey = "MetricsCannotBeOverriddenForThisHierarchy";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("MetricsCannotBeOverriddenForThisHierarchy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-1ADB8123 and key
        /// NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated, built with the one-argument
        /// constructor.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1ADB8123", "1ADB8123", "Client", "AdministrationPage", "NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated);
            ret.ExceptionCode = "Client-AdministrationPage-1ADB8123";
            ret.ResourceKey = "NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key NoCustomerViewHasBeenSelectedToClone and suffix 531EECF7. It has no exception
        /// parameter, unlike FailedToCloneSelectedCustomerView, which has its own code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-531EECF7", "531EECF7", "Client", "AdministrationPage", "NoCustomerViewHasBeenSelectedToClone", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoCustomerViewHasBeenSelectedToClone()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.NoCustomerViewHasBeenSelectedToClone);
            ret.ExceptionCode = "Client-AdministrationPage-531EECF7";
            ret.ResourceKey = "NoCustomerViewHasBeenSelectedToClone";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoCustomerViewHasBeenSelectedToClone", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-A1D3C0A3 and key NoDefinitionHasBeenSelectedToClone.
        /// The attribute's fifth argument repeats the method name as a string.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A1D3C0A3", "A1D3C0A3", "Client", "AdministrationPage", "NoDefinitionHasBeenSelectedToClone", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoDefinitionHasBeenSelectedToClone()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.NoDefinitionHasBeenSelectedToClone);
            ret.ExceptionCode = "Client-AdministrationPage-A1D3C0A3";
            ret.ResourceKey = "NoDefinitionHasBeenSelectedToClone";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoDefinitionHasBeenSelectedToClone", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key NoDesignerCouldBeFoundForChosenProviderTypeCreated and suffix 104AFDA8. The
        /// channel and web adapter designer factories nearby each use their own entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-104AFDA8", "104AFDA8", "Client", "AdministrationPage", "NoDesignerCouldBeFoundForChosenProviderTypeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoDesignerCouldBeFoundForChosenProviderTypeCreated()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.NoDesignerCouldBeFoundForChosenProviderTypeCreated);
            ret.ExceptionCode = "Client-AdministrationPage-104AFDA8";
            ret.ResourceKey = "NoDesignerCouldBeFoundForChosenProviderTypeCreated";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoDesignerCouldBeFoundForChosenProviderTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-A3EEF956 and key NoHierarchyHasBeenSelectedToRemove,
        /// with no cause attached by this code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A3EEF956", "A3EEF956", "Client", "AdministrationPage", "NoHierarchyHasBeenSelectedToRemove", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoHierarchyHasBeenSelectedToRemove()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.NoHierarchyHasBeenSelectedToRemove);
            ret.ExceptionCode = "Client-AdministrationPage-A3EEF956";
            ret.ResourceKey = "NoHierarchyHasBeenSelectedToRemove";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoHierarchyHasBeenSelectedToRemove", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated and suffix
        /// 2A193907. It is parameterless, and its coordinates overwrite the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2A193907", "2A193907", "Client", "AdministrationPage", "NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated);
            ret.ExceptionCode = "Client-AdministrationPage-2A193907";
            ret.ResourceKey = "NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-78AABB5A and key
        /// OnlySimpleJoinsCanBeAddedToMultipleJoins. The message is the entry's text as read, with
        /// nothing formatted into it.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-78AABB5A", "78AABB5A", "Client", "AdministrationPage", "OnlySimpleJoinsCanBeAddedToMultipleJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException OnlySimpleJoinsCanBeAddedToMultipleJoins()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.OnlySimpleJoinsCanBeAddedToMultipleJoins);
            ret.ExceptionCode = "Client-AdministrationPage-78AABB5A";
            ret.ResourceKey = "OnlySimpleJoinsCanBeAddedToMultipleJoins";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("OnlySimpleJoinsCanBeAddedToMultipleJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The first of the PleaseChoose factories, with key PleaseChooseAdapterToTestConnectivity
        /// and suffix 8D3D0FBE. All of them are parameterless and differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8D3D0FBE", "8D3D0FBE", "Client", "AdministrationPage", "PleaseChooseAdapterToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseAdapterToTestConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseChooseAdapterToTestConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-8D3D0FBE";
            ret.ResourceKey = "PleaseChooseAdapterToTestConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseAdapterToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-AAF07FDE and key
        /// PleaseChooseChannelToTestConnectivity, built from the one-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-AAF07FDE", "AAF07FDE", "Client", "AdministrationPage", "PleaseChooseChannelToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseChannelToTestConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseChooseChannelToTestConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-AAF07FDE";
            ret.ResourceKey = "PleaseChooseChannelToTestConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseChannelToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key PleaseChooseConnectorToTestConnectivity and suffix 8FD718A2. The invariant copy
        /// is read only for a non-invariant resource Culture.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8FD718A2", "8FD718A2", "Client", "AdministrationPage", "PleaseChooseConnectorToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseConnectorToTestConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseChooseConnectorToTestConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-8FD718A2";
            ret.ResourceKey = "PleaseChooseConnectorToTestConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseConnectorToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-2D195481 and key PleaseChooseDatabaseToRefreshJoins.
        /// The returned instance has already passed through AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2D195481", "2D195481", "Client", "AdministrationPage", "PleaseChooseDatabaseToRefreshJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseDatabaseToRefreshJoins()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseChooseDatabaseToRefreshJoins);
            ret.ExceptionCode = "Client-AdministrationPage-2D195481";
            ret.ResourceKey = "PleaseChooseDatabaseToRefreshJoins";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseDatabaseToRefreshJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key PleaseChooseFtpLocationToTestConnectivity with Ftp in mixed case, and suffix
        /// 7FE58970.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7FE58970", "7FE58970", "Client", "AdministrationPage", "PleaseChooseFtpLocationToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseFtpLocationToTestConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseChooseFtpLocationToTestConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-7FE58970";
            ret.ResourceKey = "PleaseChooseFtpLocationToTestConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseFtpLocationToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-8F80D932 and key
        /// PleaseChooseProviderToCopyXmlConfigurationToClipboard, separate from the
        /// PleaseChooseProviderToTestConnectivity entry that follows.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8F80D932", "8F80D932", "Client", "AdministrationPage", "PleaseChooseProviderToCopyXmlConfigurationToClipboard", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseProviderToCopyXmlConfigurationToClipboard()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseChooseProviderToCopyXmlConfigurationToClipboard);
            ret.ExceptionCode = "Client-AdministrationPage-8F80D932";
            ret.ResourceKey = "PleaseChooseProviderToCopyXmlConfigurationToClipboard";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseProviderToCopyXmlConfigurationToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key PleaseChooseProviderToTestConnectivity and suffix 102D8E5A. It takes no
        /// parameters and attaches no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-102D8E5A", "102D8E5A", "Client", "AdministrationPage", "PleaseChooseProviderToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseProviderToTestConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseChooseProviderToTestConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-102D8E5A";
            ret.ResourceKey = "PleaseChooseProviderToTestConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseProviderToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-8AD97F3, whose suffix has seven characters, and key
        /// PleaseMakeSureContactKeysProvidedAreNotBlank.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8AD97F3", "8AD97F3", "Client", "AdministrationPage", "PleaseMakeSureContactKeysProvidedAreNotBlank", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseMakeSureContactKeysProvidedAreNotBlank()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseMakeSureContactKeysProvidedAreNotBlank);
            ret.ExceptionCode = "Client-AdministrationPage-8AD97F3";
            ret.ResourceKey = "PleaseMakeSureContactKeysProvidedAreNotBlank";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseMakeSureContactKeysProvidedAreNotBlank", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key PleaseSelectExternalFolder and suffix 40FF396D. ExternalFolderMustBeSelected
        /// near the top is a different entry with a different code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-40FF396D", "40FF396D", "Client", "AdministrationPage", "PleaseSelectExternalFolder", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseSelectExternalFolder()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseSelectExternalFolder);
            ret.ExceptionCode = "Client-AdministrationPage-40FF396D";
            ret.ResourceKey = "PleaseSelectExternalFolder";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseSelectExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-D234FDE9 and key
        /// PleaseSelectImportDestinationFolder. The next factory adds Valid to the name and reads a
        /// separate entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D234FDE9", "D234FDE9", "Client", "AdministrationPage", "PleaseSelectImportDestinationFolder", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseSelectImportDestinationFolder()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseSelectImportDestinationFolder);
            ret.ExceptionCode = "Client-AdministrationPage-D234FDE9";
            ret.ResourceKey = "PleaseSelectImportDestinationFolder";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseSelectImportDestinationFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key PleaseSelectValidImportDestinationFolder and suffix 5FE9A943, built with the
        /// message-only constructor.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-5FE9A943", "5FE9A943", "Client", "AdministrationPage", "PleaseSelectValidImportDestinationFolder", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseSelectValidImportDestinationFolder()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseSelectValidImportDestinationFolder);
            ret.ExceptionCode = "Client-AdministrationPage-5FE9A943";
            ret.ResourceKey = "PleaseSelectValidImportDestinationFolder";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseSelectValidImportDestinationFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-667AB552 and key
        /// PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain. It takes no arguments, and its
        /// text depends only on the resource Culture.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-667AB552", "667AB552", "Client", "AdministrationPage", "PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain);
            ret.ExceptionCode = "Client-AdministrationPage-667AB552";
            ret.ResourceKey = "PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider
        /// and suffix C09F8AE1. The key is long but must match the resource entry exactly.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C09F8AE1", "C09F8AE1", "Client", "AdministrationPage", "PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider", "AdministrationPageUserException")]
        public static AdministrationPageUserException PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider);
            ret.ExceptionCode = "Client-AdministrationPage-C09F8AE1";
            ret.ResourceKey = "PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-692A5128 and key
        /// SelectedAdapterTypeCouldntBeCreated, written with Couldnt and no apostrophe, as the
        /// entry name requires.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-692A5128", "692A5128", "Client", "AdministrationPage", "SelectedAdapterTypeCouldntBeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException SelectedAdapterTypeCouldntBeCreated()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.SelectedAdapterTypeCouldntBeCreated);
            ret.ExceptionCode = "Client-AdministrationPage-692A5128";
            ret.ResourceKey = "SelectedAdapterTypeCouldntBeCreated";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("SelectedAdapterTypeCouldntBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key SelectedChannelTypeCouldntBeCreated and suffix 5CD0E9DC, and it is
        /// parameterless.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-5CD0E9DC", "5CD0E9DC", "Client", "AdministrationPage", "SelectedChannelTypeCouldntBeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException SelectedChannelTypeCouldntBeCreated()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.SelectedChannelTypeCouldntBeCreated);
            ret.ExceptionCode = "Client-AdministrationPage-5CD0E9DC";
            ret.ResourceKey = "SelectedChannelTypeCouldntBeCreated";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("SelectedChannelTypeCouldntBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-1526FB37 and key
        /// SelectedProviderTypeCouldNotBeCreated. This key spells CouldNot in full, unlike the
        /// adapter and channel variants.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1526FB37", "1526FB37", "Client", "AdministrationPage", "SelectedProviderTypeCouldNotBeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException SelectedProviderTypeCouldNotBeCreated()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.SelectedProviderTypeCouldNotBeCreated);
            ret.ExceptionCode = "Client-AdministrationPage-1526FB37";
            ret.ResourceKey = "SelectedProviderTypeCouldNotBeCreated";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("SelectedProviderTypeCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration and suffix 47A4B59D,
        /// built with the one-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-47A4B59D", "47A4B59D", "Client", "AdministrationPage", "SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration", "AdministrationPageUserException")]
        public static AdministrationPageUserException SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration);
            ret.ExceptionCode = "Client-AdministrationPage-47A4B59D";
            ret.ResourceKey = "SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The second factory that takes a format value besides a cause. arg0 fills the
        /// TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation text,
        /// and the code is Client-AdministrationPage-7C0C2BAB.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7C0C2BAB", "7C0C2BAB", "Client", "AdministrationPage", "TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation", "AdministrationPageUserException")]
        public static AdministrationPageUserException TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation(Exception exception, object arg0)
        {
            // Formatting happens before construction, so a FormatException from an unexpected
            // placeholder escapes from this factory instead of any instance being returned.
            AdministrationPageUserException ret = new AdministrationPageUserException(string.Format(UserExceptions.AdministrationPage.TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation, arg0), exception);
            ret.ExceptionCode = "Client-AdministrationPage-7C0C2BAB";
            ret.ResourceKey = "TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The same arg0 formats the invariant text, and the current culture governs how
                // that value is rendered. A null from GetString makes string.Format throw
                // ArgumentNullException.
                ret.InvariantMessage = string.Format(UserExceptions.AdministrationPage.ResourceManager.GetString("TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-658521A, whose suffix has seven characters, and key
        /// ThereAreNoMetricSwitchesCurrentlyDefined. It is parameterless.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-658521A", "658521A", "Client", "AdministrationPage", "ThereAreNoMetricSwitchesCurrentlyDefined", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThereAreNoMetricSwitchesCurrentlyDefined()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThereAreNoMetricSwitchesCurrentlyDefined);
            ret.ExceptionCode = "Client-AdministrationPage-658521A";
            ret.ResourceKey = "ThereAreNoMetricSwitchesCurrentlyDefined";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThereAreNoMetricSwitchesCurrentlyDefined", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key ThereAreNoSeedGroupsToAssignToSeed and suffix 74DC97E4. The next factory swaps
        /// seeds and groups in the key and reads its own entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-74DC97E4", "74DC97E4", "Client", "AdministrationPage", "ThereAreNoSeedGroupsToAssignToSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThereAreNoSeedGroupsToAssignToSeed()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThereAreNoSeedGroupsToAssignToSeed);
            ret.ExceptionCode = "Client-AdministrationPage-74DC97E4";
            ret.ResourceKey = "ThereAreNoSeedGroupsToAssignToSeed";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThereAreNoSeedGroupsToAssignToSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-79C34DC0 and key ThereAreNoSeedsToAssignToSeedGroup,
        /// with no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-79C34DC0", "79C34DC0", "Client", "AdministrationPage", "ThereAreNoSeedsToAssignToSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThereAreNoSeedsToAssignToSeedGroup()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThereAreNoSeedsToAssignToSeedGroup);
            ret.ExceptionCode = "Client-AdministrationPage-79C34DC0";
            ret.ResourceKey = "ThereAreNoSeedsToAssignToSeedGroup";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThereAreNoSeedsToAssignToSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The first of the DoesNotSupport factories, with key
        /// ThisAdapterDoesNotSupportTestingConnectivity and suffix 418494C9. The channel, FTP
        /// location and provider variants follow with their own codes.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-418494C9", "418494C9", "Client", "AdministrationPage", "ThisAdapterDoesNotSupportTestingConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisAdapterDoesNotSupportTestingConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThisAdapterDoesNotSupportTestingConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-418494C9";
            ret.ResourceKey = "ThisAdapterDoesNotSupportTestingConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisAdapterDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-E51E5065 and key
        /// ThisChannelDoesNotSupportReSubscriptions, built with the message-only constructor.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E51E5065", "E51E5065", "Client", "AdministrationPage", "ThisChannelDoesNotSupportReSubscriptions", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisChannelDoesNotSupportReSubscriptions()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThisChannelDoesNotSupportReSubscriptions);
            ret.ExceptionCode = "Client-AdministrationPage-E51E5065";
            ret.ResourceKey = "ThisChannelDoesNotSupportReSubscriptions";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisChannelDoesNotSupportReSubscriptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key ThisChannelDoesNotSupportTestingConnectivity and suffix 2D2B5DC1. It is
        /// separate from the ReSubscriptions entry just above.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2D2B5DC1", "2D2B5DC1", "Client", "AdministrationPage", "ThisChannelDoesNotSupportTestingConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisChannelDoesNotSupportTestingConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThisChannelDoesNotSupportTestingConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-2D2B5DC1";
            ret.ResourceKey = "ThisChannelDoesNotSupportTestingConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisChannelDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-B9ECD3D2 and key
        /// ThisChannelTypeIsNotCurrentlySupported. The invariant copy is read only for a
        /// non-invariant resource Culture.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B9ECD3D2", "B9ECD3D2", "Client", "AdministrationPage", "ThisChannelTypeIsNotCurrentlySupported", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisChannelTypeIsNotCurrentlySupported()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThisChannelTypeIsNotCurrentlySupported);
            ret.ExceptionCode = "Client-AdministrationPage-B9ECD3D2";
            ret.ResourceKey = "ThisChannelTypeIsNotCurrentlySupported";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisChannelTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key ThisFtpLocationDoesNotSupportTestingConnectivity and suffix 9360626D, and it
        /// takes no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9360626D", "9360626D", "Client", "AdministrationPage", "ThisFtpLocationDoesNotSupportTestingConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisFtpLocationDoesNotSupportTestingConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThisFtpLocationDoesNotSupportTestingConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-9360626D";
            ret.ResourceKey = "ThisFtpLocationDoesNotSupportTestingConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisFtpLocationDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses code Client-AdministrationPage-25044ED3 and key
        /// ThisProviderDoesNotSupportTestingConnectivity, and its result is returned through
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-25044ED3", "25044ED3", "Client", "AdministrationPage", "ThisProviderDoesNotSupportTestingConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisProviderDoesNotSupportTestingConnectivity()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThisProviderDoesNotSupportTestingConnectivity);
            ret.ExceptionCode = "Client-AdministrationPage-25044ED3";
            ret.ResourceKey = "ThisProviderDoesNotSupportTestingConnectivity";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisProviderDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Uses key ThisProviderTypeIsNotCurrentlySupported and suffix 861F9D28, which pairs with
        /// the channel-type factory above. The code Client-AdministrationPage-861F9D28 matches the
        /// attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-861F9D28", "861F9D28", "Client", "AdministrationPage", "ThisProviderTypeIsNotCurrentlySupported", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisProviderTypeIsNotCurrentlySupported()
        {
            AdministrationPageUserException ret = new AdministrationPageUserException(UserExceptions.AdministrationPage.ThisProviderTypeIsNotCurrentlySupported);
            ret.ExceptionCode = "Client-AdministrationPage-861F9D28";
            ret.ResourceKey = "ThisProviderTypeIsNotCurrentlySupported";
            ret.ResourceFileName = "AdministrationPage";
            ret.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisProviderTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<AdministrationPageUserException>();
        }
    }
}
