/*
 * Creates the exceptions that the administration page raises so that a user sees an error. Apart
 * from the two WithMessage overloads, each static factory reads a localized text from the
 * UserExceptions.AdministrationPage resources. It builds the exception from that text and wraps
 * the caller's exception when one is given. It then overwrites the four identifying fields that
 * every constructor first fills with generic defaults: a code made of group, file and a short
 * suffix, plus the resource key, file name and group name. When the resource culture is not
 * invariant, it also stores the invariant-culture text, and it returns whatever AddMetadata gives
 * back.
 */
using PelneRex.Shared;
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Localization;
using PelneRex.Client.Exceptions.Globalization;
using System.Resources;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Single exception type for the administration page, deriving from UserException. The static
    /// factories below give each case its own code and key. The public constructors alone give only
    /// the DynamicMessage key and the default code ending in 0000000, which the factories
    /// overwrite.
    /// </summary>
    public class AdministrationPageUserException : UserException
    {
        /// <summary>
        /// Parameterless constructor. The message is left to the base constructor, but the same
        /// four defaults are still stored, so an instance built here reports the generic code and
        /// the DynamicMessage key.
        /// </summary>
        public AdministrationPageUserException() : base()
        {
            // These assignments run after the base constructor has finished, so they replace
            // whatever UserException stored for these properties. Every keyed factory assigns them
            // again afterwards, which is why the constructor values matter only to callers using
            // the constructors or WithMessage directly.
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// Used by the factories that take no inner exception. The message argument goes to the
        /// base constructor unchanged, and the same four defaults are applied after it.
        /// </summary>
        public AdministrationPageUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// Used by the factories that wrap a caught exception. Both the message and the inner
        /// exception are handed to the base constructor unchanged before the defaults are applied.
        /// </summary>
        public AdministrationPageUserException(string message, Exception inner)
            : base(message, inner)
        {
            // These defaults match the other two constructors exactly. If one set is edited, the
            // others need the same edit, or an exception's default code would depend on which
            // constructor built it.
            this.ResourceFileName = "AdministrationPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-AdministrationPage-0000000";
        }

        /// <summary>
        /// The attribute literals repeat the constructor defaults: the full default code, then its
        /// suffix alone, the group, the file, the member name and the type name. This keeps the
        /// free-text overload listed under the same code that its instances carry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-0000000", "0000000", "Client", "AdministrationPage", "WithMessage", "AdministrationPageUserException")]
        public static AdministrationPageUserException WithMessage(string message)
        {
            // The caller's text is used as given, so no resource lookup happens and
            // InvariantMessage is not set. The DynamicMessage key and default code from the
            // constructor stay in place, and AddMetadata is applied to the new instance last.
            return new AdministrationPageUserException(message).AddMetadata<AdministrationPageUserException>();
        }
        
        /// <summary>
        /// Same as the one-argument overload but also wraps an inner exception. It has no
        /// ExceptionDisplay attribute of its own, and the default code and key it leaves in place
        /// are the ones listed on the other overload.
        /// </summary>
        public static AdministrationPageUserException WithMessage(string message, Exception exception)
        {
            // The inner exception is passed through the two-argument constructor, so the defaults
            // set there are what AddMetadata sees.
            return new AdministrationPageUserException(message, exception).AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// The attribute's first argument is the ExceptionCode assigned below, its second is that
        /// code's suffix, and its fifth is both the ResourceKey and the name of the UserExceptions
        /// property read. Here the code 'Client-AdministrationPage-F9846662' is 'Client',
        /// 'AdministrationPage' and 'F9846662' joined with hyphens.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F9846662", "F9846662", "Client", "AdministrationPage", "ErrorOccurredWhileChoosingSelectedHierarchyNode", "AdministrationPageUserException")]
        public static AdministrationPageUserException ErrorOccurredWhileChoosingSelectedHierarchyNode(Exception exception)
        {
            // The property is read when the factory runs. The message is fixed then, in whatever
            // culture the resource class resolves at that moment, and does not change if the
            // culture changes before the exception is shown.
            var message = UserExceptions.AdministrationPage.ErrorOccurredWhileChoosingSelectedHierarchyNode;
            // The caught exception becomes the inner exception, so its type and stack trace stay
            // reachable beneath the localized text.
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the constructor default ending in 0000000. Without this line the
            // exception would report the generic code while the attribute lists F9846662.
            result.ExceptionCode = "Client-AdministrationPage-F9846662";
            result.ResourceKey = "ErrorOccurredWhileChoosingSelectedHierarchyNode";
            // File and group get the same values the constructor already stored, matching the
            // attribute's fourth and third arguments.
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // When IsInvariantUICulture returns true for the resource class's Culture, the second
            // lookup is skipped and this method leaves InvariantMessage unassigned.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture uses the invariant resources, not the
                // Culture property checked just above or the thread culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ErrorOccurredWhileChoosingSelectedHierarchyNode", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after all four fields hold their final values, so anything it
            // records sees code F9846662 and this key. Its result, typed by the generic argument,
            // is what the caller receives.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 87EE05E0, key ExternalFolderMustBeSelected. This factory takes no parameters, so
        /// it builds from the message-only constructor and carries no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-87EE05E0", "87EE05E0", "Client", "AdministrationPage", "ExternalFolderMustBeSelected", "AdministrationPageUserException")]
        public static AdministrationPageUserException ExternalFolderMustBeSelected()
        {
            var message = UserExceptions.AdministrationPage.ExternalFolderMustBeSelected;
            // Without an inner exception, the localized text is the only detail this exception
            // carries. For a given culture, every call produces the same message.
            var result = new AdministrationPageUserException(message);
            // The full code repeats the attribute's first argument verbatim. Changing the suffix
            // means editing both places together.
            result.ExceptionCode = "Client-AdministrationPage-87EE05E0";
            result.ResourceKey = "ExternalFolderMustBeSelected";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // GetString returns null when the key is missing from the neutral resources, in
                // which case InvariantMessage ends up null rather than falling back to the
                // localized text.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix AA580C28, key FailedToAddANewDatabaseValueList. It takes the exception that
        /// caused the failure and nests it beneath the localized text.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-AA580C28", "AA580C28", "Client", "AdministrationPage", "FailedToAddANewDatabaseValueList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddANewDatabaseValueList(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddANewDatabaseValueList;
            // The exception argument is forwarded untouched to the two-argument constructor and
            // becomes the inner exception.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-AA580C28";
            result.ResourceKey = "FailedToAddANewDatabaseValueList";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddANewDatabaseValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Called after the fields are final, so the metadata reflects code AA580C28 rather
            // than the constructor default.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix A321E422, key FailedToAddANewLocalValueList, built like the database value-list
        /// case just above but with its own code and resource entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A321E422", "A321E422", "Client", "AdministrationPage", "FailedToAddANewLocalValueList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddANewLocalValueList(Exception exception)
        {
            // The localized text is taken from the resource property of the same name as this
            // method.
            var message = UserExceptions.AdministrationPage.FailedToAddANewLocalValueList;
            var result = new AdministrationPageUserException(message, exception);
            // Replaces 'Client-AdministrationPage-0000000' from the constructor with
            // 'Client-AdministrationPage-A321E422'.
            result.ExceptionCode = "Client-AdministrationPage-A321E422";
            result.ResourceKey = "FailedToAddANewLocalValueList";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // The invariant copy is fetched only when the resource culture is not invariant, so
            // InvariantMessage is assigned here only in that case.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddANewLocalValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 67CB7B89, key FailedToAddNewChildStateToSelectedState. It takes the caught
        /// exception as its only argument.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-67CB7B89", "67CB7B89", "Client", "AdministrationPage", "FailedToAddNewChildStateToSelectedState", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewChildStateToSelectedState(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddNewChildStateToSelectedState;
            // The inner exception keeps the technical cause, while Message carries only the
            // resource text.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-67CB7B89";
            result.ResourceKey = "FailedToAddNewChildStateToSelectedState";
            // Same file and group as the constructor defaults. These two lines repeat them so the
            // body lists every field the attribute names.
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Uses CultureInfo.InvariantCulture explicitly, so the text comes from the neutral
                // resources whatever the thread's UI culture is.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewChildStateToSelectedState", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 103F5167, key FailedToAddNewCustomerViewAttributeGroup. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-103F5167", "103F5167", "Client", "AdministrationPage", "FailedToAddNewCustomerViewAttributeGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewCustomerViewAttributeGroup(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddNewCustomerViewAttributeGroup;
            var result = new AdministrationPageUserException(message, exception);
            // The literal must equal the attribute's first argument. Both end in 103F5167.
            result.ExceptionCode = "Client-AdministrationPage-103F5167";
            result.ResourceKey = "FailedToAddNewCustomerViewAttributeGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // The condition is evaluated on every call, so a culture change between two calls
            // changes whether InvariantMessage gets filled.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewCustomerViewAttributeGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The instance returned is whatever AddMetadata gives back, typed as
            // AdministrationPageUserException by its generic argument.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 27FADD51, key FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup. Note
        /// that this long key appears four times: attribute, property, ResourceKey and lookup.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-27FADD51", "27FADD51", "Client", "AdministrationPage", "FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup;
            // The message and inner exception are set by the constructor, which cannot change them
            // afterwards. Only the four identity fields are reassigned below.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-27FADD51";
            result.ResourceKey = "FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the string key rather than the property, so a mismatch
                // between this literal and the property name would go unnoticed at compile time.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewCustomerViewAttributeToSelectedAttributeGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix E67E1207, key FailedToAddNewDatabaseManagedList. It wraps the exception that
        /// caused the failure.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E67E1207", "E67E1207", "Client", "AdministrationPage", "FailedToAddNewDatabaseManagedList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewDatabaseManagedList(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddNewDatabaseManagedList;
            // Forwarding the exception keeps it available through InnerException for anyone
            // inspecting the error beyond its message.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-E67E1207";
            // Overwrites the DynamicMessage default. Any logic that branches on ResourceKey sees
            // this specific name instead.
            result.ResourceKey = "FailedToAddNewDatabaseManagedList";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewDatabaseManagedList", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the final step, after the invariant text has been stored when it
            // applies.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix B8A4D008, key FailedToAddNewJoinKeyPair, built in the same sequence as the
        /// factories around it.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B8A4D008", "B8A4D008", "Client", "AdministrationPage", "FailedToAddNewJoinKeyPair", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewJoinKeyPair(Exception exception)
        {
            // The value comes from the resource class at call time. Example: with the resource
            // culture set to a non-invariant culture, this is that culture's text for
            // FailedToAddNewJoinKeyPair.
            var message = UserExceptions.AdministrationPage.FailedToAddNewJoinKeyPair;
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-B8A4D008";
            result.ResourceKey = "FailedToAddNewJoinKeyPair";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stores the neutral-resource text alongside the localized message, so both
                // versions travel with the exception.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewJoinKeyPair", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 657ADCA3, key FailedToAddNewLocalManagedList. It takes the caught exception to
        /// wrap.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-657ADCA3", "657ADCA3", "Client", "AdministrationPage", "FailedToAddNewLocalManagedList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewLocalManagedList(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddNewLocalManagedList;
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-657ADCA3";
            // This key pairs with suffix 657ADCA3. Reusing it with another suffix would give two
            // codes for one resource entry.
            result.ResourceKey = "FailedToAddNewLocalManagedList";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewLocalManagedList", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the result of AddMetadata rather than the local variable directly, so
            // whatever that call produces is what callers throw.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix E313C668, key FailedToAddNewSeed. It wraps the exception passed in.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E313C668", "E313C668", "Client", "AdministrationPage", "FailedToAddNewSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewSeed(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddNewSeed;
            var result = new AdministrationPageUserException(message, exception);
            // Without this assignment the constructor's default code would remain, even though the
            // attribute lists E313C668 for this member.
            result.ExceptionCode = "Client-AdministrationPage-E313C668";
            result.ResourceKey = "FailedToAddNewSeed";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // If the neutral resources lacked FailedToAddNewSeed, GetString would return null
                // and InvariantMessage would be null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix FCA9AA4C, key FailedToAddNewSeedAttribute, a separate entry from
        /// FailedToAddNewSeed above with its own code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-FCA9AA4C", "FCA9AA4C", "Client", "AdministrationPage", "FailedToAddNewSeedAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewSeedAttribute(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddNewSeedAttribute;
            // The exception parameter becomes InnerException. The factory does not inspect it.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-FCA9AA4C";
            // The key differs from the neighbouring seed factory only by its ending, so both the
            // property and the lookup string must carry the full name.
            result.ResourceKey = "FailedToAddNewSeedAttribute";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewSeedAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The final code FCA9AA4C and key are in place before AddMetadata runs.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix D247456D, key FailedToAddNewSeedGroup. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D247456D", "D247456D", "Client", "AdministrationPage", "FailedToAddNewSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewSeedGroup(Exception exception)
        {
            // The message is captured once here and passed into the constructor. Later culture
            // changes do not alter it.
            var message = UserExceptions.AdministrationPage.FailedToAddNewSeedGroup;
            var result = new AdministrationPageUserException(message, exception);
            // Full code 'Client-AdministrationPage-D247456D', identical to the attribute's first
            // argument.
            result.ExceptionCode = "Client-AdministrationPage-D247456D";
            result.ResourceKey = "FailedToAddNewSeedGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // InvariantMessage is set only on the non-invariant branch. On the other branch this
            // method leaves it untouched.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix D69364E5, key FailedToAddNewStateToSelectedDefinition. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D69364E5", "D69364E5", "Client", "AdministrationPage", "FailedToAddNewStateToSelectedDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAddNewStateToSelectedDefinition(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAddNewStateToSelectedDefinition;
            // The inner exception is attached at construction, before any identity field is
            // changed.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-D69364E5";
            // The constructor's DynamicMessage key is replaced by this entry name.
            result.ResourceKey = "FailedToAddNewStateToSelectedDefinition";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The invariant text is fetched by the same key as ResourceKey above, so the two
                // always name the same entry.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAddNewStateToSelectedDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix A95AA0C7, key FailedToAssignSelectedSeedGroupsToSeed. It wraps the failure it
        /// reports.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A95AA0C7", "A95AA0C7", "Client", "AdministrationPage", "FailedToAssignSelectedSeedGroupsToSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAssignSelectedSeedGroupsToSeed(Exception exception)
        {
            // The text is localized through the resource class property of the same name.
            var message = UserExceptions.AdministrationPage.FailedToAssignSelectedSeedGroupsToSeed;
            var result = new AdministrationPageUserException(message, exception);
            // Code A95AA0C7 must differ from the codes of the other assignment factories, such as
            // 27A7D647 below, so each case can be told apart.
            result.ExceptionCode = "Client-AdministrationPage-A95AA0C7";
            result.ResourceKey = "FailedToAssignSelectedSeedGroupsToSeed";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAssignSelectedSeedGroupsToSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last, once the code and key are final.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 27A7D647, key FailedToAssignSelectedSeedsToSeedGroup, the counterpart to the
        /// factory just above with its own code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-27A7D647", "27A7D647", "Client", "AdministrationPage", "FailedToAssignSelectedSeedsToSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToAssignSelectedSeedsToSeedGroup(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToAssignSelectedSeedsToSeedGroup;
            // Forwards the exception as InnerException so the underlying cause is kept with the
            // user message.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-27A7D647";
            // The key is the method name verbatim. It matches the attribute's fifth argument.
            result.ResourceKey = "FailedToAssignSelectedSeedsToSeedGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Looks up the neutral-resource text. This is skipped when the resource culture is
                // invariant.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToAssignSelectedSeedsToSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix CBBBA512, key FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride. It
        /// takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CBBBA512", "CBBBA512", "Client", "AdministrationPage", "FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride;
            // The inner exception is the parameter passed by the caller, unchanged.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-CBBBA512";
            result.ResourceKey = "FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCallUpListOfFulfillmentDefinitionsToChooseOverride", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns what AddMetadata yields after the final code CBBBA512 is set.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 59B4FAD8, key FailedToChooseIceonForSelectedProject. This is a separate entry
        /// from the factory that follows, with its own code and resource key, and the two must not
        /// be merged or renamed into one another.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-59B4FAD8", "59B4FAD8", "Client", "AdministrationPage", "FailedToChooseIceonForSelectedProject", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToChooseIceonForSelectedProject(Exception exception)
        {
            // Reads the property spelled exactly as the key. Changing the spelling here alone
            // would break the build, because the property would no longer be found.
            var message = UserExceptions.AdministrationPage.FailedToChooseIceonForSelectedProject;
            var result = new AdministrationPageUserException(message, exception);
            // Code 59B4FAD8 belongs to this spelling only. The neighbouring factory uses 2C66CF61.
            result.ExceptionCode = "Client-AdministrationPage-59B4FAD8";
            result.ResourceKey = "FailedToChooseIceonForSelectedProject";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToChooseIceonForSelectedProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 2C66CF61, key FailedToChooseIconForSelectedProject. It is distinct from the
        /// factory just above despite the similar name.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2C66CF61", "2C66CF61", "Client", "AdministrationPage", "FailedToChooseIconForSelectedProject", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToChooseIconForSelectedProject(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToChooseIconForSelectedProject;
            // The caller's exception becomes InnerException.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-2C66CF61";
            result.ResourceKey = "FailedToChooseIconForSelectedProject";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToChooseIconForSelectedProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code 2C66CF61 and this key.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix C6FAD98 has seven characters. It is used exactly as written in both the attribute
        /// and the body, so padding it in only one place would make them disagree.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C6FAD98", "C6FAD98", "Client", "AdministrationPage", "FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey;
            // Wraps the caught exception beneath the localized text.
            var result = new AdministrationPageUserException(message, exception);
            // The same seven-character suffix as the attribute, copied verbatim.
            result.ExceptionCode = "Client-AdministrationPage-C6FAD98";
            result.ResourceKey = "FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the
                // FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey key, the same as
                // ResourceKey.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix D3AABA3F, key FailedToClearSelectedPrimaryKey. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D3AABA3F", "D3AABA3F", "Client", "AdministrationPage", "FailedToClearSelectedPrimaryKey", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToClearSelectedPrimaryKey(Exception exception)
        {
            // The message is the resource text alone. Nothing from the inner exception is merged
            // into it.
            var message = UserExceptions.AdministrationPage.FailedToClearSelectedPrimaryKey;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the default so the reported code is D3AABA3F.
            result.ExceptionCode = "Client-AdministrationPage-D3AABA3F";
            result.ResourceKey = "FailedToClearSelectedPrimaryKey";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToClearSelectedPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied after the optional invariant text is stored.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 9AE5B533, key FailedToCloneSelectedAudienceDefinition. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9AE5B533", "9AE5B533", "Client", "AdministrationPage", "FailedToCloneSelectedAudienceDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCloneSelectedAudienceDefinition(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCloneSelectedAudienceDefinition;
            // InnerException is set here and cannot be reassigned later, which is why the
            // exception is passed at construction.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-9AE5B533";
            // The key must match the attribute's fifth argument,
            // FailedToCloneSelectedAudienceDefinition.
            result.ResourceKey = "FailedToCloneSelectedAudienceDefinition";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // Evaluated per call. With the invariant culture active, no second lookup happens.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCloneSelectedAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 244031D9, key FailedToCloneSelectedChannel. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-244031D9", "244031D9", "Client", "AdministrationPage", "FailedToCloneSelectedChannel", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCloneSelectedChannel(Exception exception)
        {
            // The text comes from the resources at the moment of the call.
            var message = UserExceptions.AdministrationPage.FailedToCloneSelectedChannel;
            var result = new AdministrationPageUserException(message, exception);
            // Code 'Client-AdministrationPage-244031D9', the attribute's group, file and suffix
            // joined with hyphens.
            result.ExceptionCode = "Client-AdministrationPage-244031D9";
            result.ResourceKey = "FailedToCloneSelectedChannel";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Retrieves the neutral text. GetString gives null if the entry is absent there.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCloneSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix CA3A6A97, key FailedToCloneSelectedCustomerView. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CA3A6A97", "CA3A6A97", "Client", "AdministrationPage", "FailedToCloneSelectedCustomerView", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCloneSelectedCustomerView(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCloneSelectedCustomerView;
            // The exception passes straight through to the base constructor as the inner
            // exception.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-CA3A6A97";
            result.ResourceKey = "FailedToCloneSelectedCustomerView";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCloneSelectedCustomerView", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the value from AddMetadata with the final fields already in place.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix DC8491E is seven characters long and appears verbatim in both the attribute and
        /// the code assignment.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DC8491E", "DC8491E", "Client", "AdministrationPage", "FailedToCloneTheSelectedDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCloneTheSelectedDefinition(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCloneTheSelectedDefinition;
            // Wraps the caller's exception under the localized message.
            var result = new AdministrationPageUserException(message, exception);
            // The same seven-character suffix as the attribute, kept identical so the code matches
            // its listing.
            result.ExceptionCode = "Client-AdministrationPage-DC8491E";
            result.ResourceKey = "FailedToCloneTheSelectedDefinition";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text for FailedToCloneTheSelectedDefinition, stored only on the
                // non-invariant branch.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCloneTheSelectedDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 56AA7878, key FailedToCommitChangesToAttributeLists. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-56AA7878", "56AA7878", "Client", "AdministrationPage", "FailedToCommitChangesToAttributeLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCommitChangesToAttributeLists(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCommitChangesToAttributeLists;
            // The inner exception keeps the cause, while the message stays user-facing.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-56AA7878";
            // Overwrites the DynamicMessage default with this entry's name.
            result.ResourceKey = "FailedToCommitChangesToAttributeLists";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToAttributeLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The final step. Its result is returned in place of the local instance.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix BA140A70, key FailedToCommitChangesToDatabase. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BA140A70", "BA140A70", "Client", "AdministrationPage", "FailedToCommitChangesToDatabase", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCommitChangesToDatabase(Exception exception)
        {
            // The localized string is fixed into the exception at construction.
            var message = UserExceptions.AdministrationPage.FailedToCommitChangesToDatabase;
            var result = new AdministrationPageUserException(message, exception);
            // Code BA140A70 replaces the generic default.
            result.ExceptionCode = "Client-AdministrationPage-BA140A70";
            result.ResourceKey = "FailedToCommitChangesToDatabase";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The invariant copy uses the same key, so both texts describe one resource entry.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 1349CD5F, key FailedToCommitChangesToMetadataLists. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1349CD5F", "1349CD5F", "Client", "AdministrationPage", "FailedToCommitChangesToMetadataLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCommitChangesToMetadataLists(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCommitChangesToMetadataLists;
            // The exception argument is forwarded unchanged.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-1349CD5F";
            result.ResourceKey = "FailedToCommitChangesToMetadataLists";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToMetadataLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs once all four identity fields are final.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 6F79A106, key FailedToCommitChangesToTheValueLists. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-6F79A106", "6F79A106", "Client", "AdministrationPage", "FailedToCommitChangesToTheValueLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCommitChangesToTheValueLists(Exception exception)
        {
            // Read from the resource class at call time.
            var message = UserExceptions.AdministrationPage.FailedToCommitChangesToTheValueLists;
            var result = new AdministrationPageUserException(message, exception);
            // The full code equals the attribute's first argument, ending in 6F79A106.
            result.ExceptionCode = "Client-AdministrationPage-6F79A106";
            result.ResourceKey = "FailedToCommitChangesToTheValueLists";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // When this is false, InvariantMessage is not assigned by this factory.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCommitChangesToTheValueLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 4B2D6219, key FailedToCopyContactsToClipboard. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4B2D6219", "4B2D6219", "Client", "AdministrationPage", "FailedToCopyContactsToClipboard", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCopyContactsToClipboard(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCopyContactsToClipboard;
            // The cause is attached as InnerException.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-4B2D6219";
            // The key names the resource entry whose text becomes the message.
            result.ResourceKey = "FailedToCopyContactsToClipboard";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCopyContactsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result carrying code 4B2D6219.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 8783EC12, key FailedToCreateAndAddNewAudienceSnapshot. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8783EC12", "8783EC12", "Client", "AdministrationPage", "FailedToCreateAndAddNewAudienceSnapshot", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateAndAddNewAudienceSnapshot(Exception exception)
        {
            // The localized text is resolved once, here.
            var message = UserExceptions.AdministrationPage.FailedToCreateAndAddNewAudienceSnapshot;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the default code with 8783EC12.
            result.ExceptionCode = "Client-AdministrationPage-8783EC12";
            result.ResourceKey = "FailedToCreateAndAddNewAudienceSnapshot";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral-resource lookup by the same key. A missing entry yields null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateAndAddNewAudienceSnapshot", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 36E40F92, key FailedToCreateANewValueList. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-36E40F92", "36E40F92", "Client", "AdministrationPage", "FailedToCreateANewValueList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateANewValueList(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCreateANewValueList;
            // The exception is passed to the base as the inner exception.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-36E40F92";
            // This key must stay equal to the attribute's fifth argument.
            result.ResourceKey = "FailedToCreateANewValueList";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateANewValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added after all fields are set.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 775E5AC4, key FailedToCreateFileToExportJoins. It is one of the two factories
        /// that take an extra arg0, which is substituted into both the localized and the invariant
        /// text.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-775E5AC4", "775E5AC4", "Client", "AdministrationPage", "FailedToCreateFileToExportJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateFileToExportJoins(Exception exception, object arg0)
        {
            // String.Format puts arg0 into the {0} placeholder of the localized template. For a
            // template 'Cannot create {0}' with arg0 'joins.xml', the message is 'Cannot create
            // joins.xml'. A null arg0 becomes an empty string, and a template using {1} or higher
            // throws FormatException.
            var message = String.Format(UserExceptions.AdministrationPage.FailedToCreateFileToExportJoins, arg0);
            // The formatted text, not the raw template, becomes the message. The caught exception
            // is wrapped as inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-775E5AC4";
            // ResourceKey stays the bare entry name without arg0, so anything reading it gets the
            // template key, not the formatted text.
            result.ResourceKey = "FailedToCreateFileToExportJoins";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The same substitution on the invariant template. String.Format without a
                // provider formats arg0 with the current culture, so only the template is
                // invariant. If GetString returned null, String.Format would throw
                // ArgumentNullException here.
                result.InvariantMessage = String.Format(UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateFileToExportJoins", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata receives the instance holding the formatted message and code 775E5AC4.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 89D2D3EB, key FailedToCreateJobToReSubscribeChosenContactKeys. It wraps the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-89D2D3EB", "89D2D3EB", "Client", "AdministrationPage", "FailedToCreateJobToReSubscribeChosenContactKeys", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateJobToReSubscribeChosenContactKeys(Exception exception)
        {
            // Unlike the factory above, this text has no arguments and is used as stored.
            var message = UserExceptions.AdministrationPage.FailedToCreateJobToReSubscribeChosenContactKeys;
            var result = new AdministrationPageUserException(message, exception);
            // The code must match the attribute's first argument exactly.
            result.ExceptionCode = "Client-AdministrationPage-89D2D3EB";
            result.ResourceKey = "FailedToCreateJobToReSubscribeChosenContactKeys";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant copy of the same entry, fetched only for a non-invariant resource
                // culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateJobToReSubscribeChosenContactKeys", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix F9BE3321, key FailedToCreateJobToValidateCurrentAudienceDefinitions. It takes the
        /// caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-F9BE3321", "F9BE3321", "Client", "AdministrationPage", "FailedToCreateJobToValidateCurrentAudienceDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateJobToValidateCurrentAudienceDefinitions(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCreateJobToValidateCurrentAudienceDefinitions;
            // Attaches the caller's exception as InnerException.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-F9BE3321";
            // The long key appears verbatim in four places and must be edited in all of them.
            result.ResourceKey = "FailedToCreateJobToValidateCurrentAudienceDefinitions";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateJobToValidateCurrentAudienceDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result with code F9BE3321.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 599561CF, key FailedToCreateNewAdapter. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-599561CF", "599561CF", "Client", "AdministrationPage", "FailedToCreateNewAdapter", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewAdapter(Exception exception)
        {
            // Localized text read from the resource property of this name.
            var message = UserExceptions.AdministrationPage.FailedToCreateNewAdapter;
            var result = new AdministrationPageUserException(message, exception);
            // Replaces the constructor's default code.
            result.ExceptionCode = "Client-AdministrationPage-599561CF";
            result.ResourceKey = "FailedToCreateNewAdapter";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture for this key. A null result leaves
                // InvariantMessage null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewAdapter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 906393A4, key FailedToCreateNewAttributeList. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-906393A4", "906393A4", "Client", "AdministrationPage", "FailedToCreateNewAttributeList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewAttributeList(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCreateNewAttributeList;
            // The exception parameter becomes InnerException unchanged.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-906393A4";
            // The key matches the attribute's fifth argument and the resource entry.
            result.ResourceKey = "FailedToCreateNewAttributeList";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewAttributeList", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last and its result is returned.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix C427328D, key FailedToCreateNewCustomerView. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C427328D", "C427328D", "Client", "AdministrationPage", "FailedToCreateNewCustomerView", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewCustomerView(Exception exception)
        {
            // The message is captured when the factory runs.
            var message = UserExceptions.AdministrationPage.FailedToCreateNewCustomerView;
            var result = new AdministrationPageUserException(message, exception);
            // Code C427328D, identical to the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-C427328D";
            result.ResourceKey = "FailedToCreateNewCustomerView";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // The branch is skipped for an invariant resource culture, leaving InvariantMessage
            // unassigned here.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewCustomerView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix ADCBD9E7, key FailedToCreateNewDocumentDatabaseDefinition. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-ADCBD9E7", "ADCBD9E7", "Client", "AdministrationPage", "FailedToCreateNewDocumentDatabaseDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewDocumentDatabaseDefinition(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCreateNewDocumentDatabaseDefinition;
            // Wraps the cause beneath the localized text.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-ADCBD9E7";
            // Overwrites DynamicMessage with this entry's key.
            result.ResourceKey = "FailedToCreateNewDocumentDatabaseDefinition";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added once the final fields are in place.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 57083050, key FailedToCreateNewJoin. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-57083050", "57083050", "Client", "AdministrationPage", "FailedToCreateNewJoin", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewJoin(Exception exception)
        {
            // Resource text read at call time.
            var message = UserExceptions.AdministrationPage.FailedToCreateNewJoin;
            var result = new AdministrationPageUserException(message, exception);
            // Replaces the generic default code with 57083050.
            result.ExceptionCode = "Client-AdministrationPage-57083050";
            result.ResourceKey = "FailedToCreateNewJoin";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text for FailedToCreateNewJoin. It is null if the neutral entry is
                // missing.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewJoin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix DDA19E8B, key FailedToCreateNewManagedList. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DDA19E8B", "DDA19E8B", "Client", "AdministrationPage", "FailedToCreateNewManagedList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewManagedList(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCreateNewManagedList;
            // The caller's exception is nested as InnerException.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-DDA19E8B";
            result.ResourceKey = "FailedToCreateNewManagedList";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewManagedList", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns what AddMetadata yields.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 69A73CA7, key FailedToCreateNewMetadataList. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-69A73CA7", "69A73CA7", "Client", "AdministrationPage", "FailedToCreateNewMetadataList", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewMetadataList(Exception exception)
        {
            // The localized message comes from this entry.
            var message = UserExceptions.AdministrationPage.FailedToCreateNewMetadataList;
            var result = new AdministrationPageUserException(message, exception);
            // The code equals the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-69A73CA7";
            result.ResourceKey = "FailedToCreateNewMetadataList";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The second lookup pins the invariant culture, independent of the thread's UI
                // culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewMetadataList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix CC4372B2, key FailedToCreateNewWebPublishSite. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CC4372B2", "CC4372B2", "Client", "AdministrationPage", "FailedToCreateNewWebPublishSite", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateNewWebPublishSite(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCreateNewWebPublishSite;
            // Two-argument constructor with the resource text and the caught exception.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-CC4372B2";
            // Key for this case, replacing DynamicMessage.
            result.ResourceKey = "FailedToCreateNewWebPublishSite";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateNewWebPublishSite", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code CC4372B2.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 97E406C1, key
        /// FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes. It wraps the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-97E406C1", "97E406C1", "Client", "AdministrationPage", "FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes(Exception exception)
        {
            // Text taken from the resource property of the same long name.
            var message = UserExceptions.AdministrationPage.FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the constructor's default code.
            result.ExceptionCode = "Client-AdministrationPage-97E406C1";
            result.ResourceKey = "FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The invariant lookup repeats the long key as a string literal, so it must be
                // kept in step with the property name.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateParameterAttributesFromCurrentListOfDecisionAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 82745E15, key FailedToCreateTheNewWidgetsDashboardPart. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-82745E15", "82745E15", "Client", "AdministrationPage", "FailedToCreateTheNewWidgetsDashboardPart", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToCreateTheNewWidgetsDashboardPart(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToCreateTheNewWidgetsDashboardPart;
            // Wraps the cause as InnerException.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-82745E15";
            // Must equal the attribute's fifth argument.
            result.ResourceKey = "FailedToCreateTheNewWidgetsDashboardPart";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToCreateTheNewWidgetsDashboardPart", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Final call. Its return is what callers get.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 2BE0B408, key FailedToDeleteSelectedAudienceDefinitions. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2BE0B408", "2BE0B408", "Client", "AdministrationPage", "FailedToDeleteSelectedAudienceDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedAudienceDefinitions(Exception exception)
        {
            // Localized text captured at call time.
            var message = UserExceptions.AdministrationPage.FailedToDeleteSelectedAudienceDefinitions;
            var result = new AdministrationPageUserException(message, exception);
            // Code 2BE0B408, matching the attribute.
            result.ExceptionCode = "Client-AdministrationPage-2BE0B408";
            result.ResourceKey = "FailedToDeleteSelectedAudienceDefinitions";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Only reached for a non-invariant resource culture. It stores the neutral text.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedAudienceDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix DABA7B12, key FailedToDeleteSelectedCustomerViews. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DABA7B12", "DABA7B12", "Client", "AdministrationPage", "FailedToDeleteSelectedCustomerViews", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedCustomerViews(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToDeleteSelectedCustomerViews;
            // The exception is forwarded as inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-DABA7B12";
            // Replaces the DynamicMessage default.
            result.ResourceKey = "FailedToDeleteSelectedCustomerViews";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedCustomerViews", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata follows all assignments.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 19CEA926, key FailedToDeleteSelectedDocumentDatabaseDefinitions. It wraps the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-19CEA926", "19CEA926", "Client", "AdministrationPage", "FailedToDeleteSelectedDocumentDatabaseDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedDocumentDatabaseDefinitions(Exception exception)
        {
            // Message from this resource entry.
            var message = UserExceptions.AdministrationPage.FailedToDeleteSelectedDocumentDatabaseDefinitions;
            var result = new AdministrationPageUserException(message, exception);
            // Full code for this case, replacing the default.
            result.ExceptionCode = "Client-AdministrationPage-19CEA926";
            result.ResourceKey = "FailedToDeleteSelectedDocumentDatabaseDefinitions";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Same key looked up in the invariant culture. A null result is possible if the
                // entry is absent.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedDocumentDatabaseDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix B46C2561, key FailedToDeleteSelectedJoins. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B46C2561", "B46C2561", "Client", "AdministrationPage", "FailedToDeleteSelectedJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedJoins(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToDeleteSelectedJoins;
            // Nests the caller's exception.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-B46C2561";
            result.ResourceKey = "FailedToDeleteSelectedJoins";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 8B96F8FE, key FailedToDeleteSelectedManagedLists. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8B96F8FE", "8B96F8FE", "Client", "AdministrationPage", "FailedToDeleteSelectedManagedLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedManagedLists(Exception exception)
        {
            // Resource text read when called.
            var message = UserExceptions.AdministrationPage.FailedToDeleteSelectedManagedLists;
            var result = new AdministrationPageUserException(message, exception);
            // The code must equal the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-8B96F8FE";
            result.ResourceKey = "FailedToDeleteSelectedManagedLists";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // The culture check decides whether InvariantMessage is filled.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedManagedLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 14CBBE11, key FailedToDeleteSelectedSQLDatabaseDefinitions, with the uppercase
        /// SQL kept identical in all four places. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-14CBBE11", "14CBBE11", "Client", "AdministrationPage", "FailedToDeleteSelectedSQLDatabaseDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedSQLDatabaseDefinitions(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToDeleteSelectedSQLDatabaseDefinitions;
            // Wraps the caller's exception.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-14CBBE11";
            result.ResourceKey = "FailedToDeleteSelectedSQLDatabaseDefinitions";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedSQLDatabaseDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the final code 14CBBE11.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix B95E9382, key FailedToDeleteSelectedWebPublishSite. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B95E9382", "B95E9382", "Client", "AdministrationPage", "FailedToDeleteSelectedWebPublishSite", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteSelectedWebPublishSite(Exception exception)
        {
            // Localized text from this entry.
            var message = UserExceptions.AdministrationPage.FailedToDeleteSelectedWebPublishSite;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the constructor default.
            result.ExceptionCode = "Client-AdministrationPage-B95E9382";
            result.ResourceKey = "FailedToDeleteSelectedWebPublishSite";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text fetched by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteSelectedWebPublishSite", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 62C39878, key FailedToDeleteTheSelectedAttributeLists. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-62C39878", "62C39878", "Client", "AdministrationPage", "FailedToDeleteTheSelectedAttributeLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteTheSelectedAttributeLists(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToDeleteTheSelectedAttributeLists;
            // The exception is passed as inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-62C39878";
            // Matches the attribute's fifth argument.
            result.ResourceKey = "FailedToDeleteTheSelectedAttributeLists";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteTheSelectedAttributeLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 43763427, key FailedToDeleteTheSelectedValueLists. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-43763427", "43763427", "Client", "AdministrationPage", "FailedToDeleteTheSelectedValueLists", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToDeleteTheSelectedValueLists(Exception exception)
        {
            // Resource text captured here.
            var message = UserExceptions.AdministrationPage.FailedToDeleteTheSelectedValueLists;
            var result = new AdministrationPageUserException(message, exception);
            // Code 43763427 replaces the default.
            result.ExceptionCode = "Client-AdministrationPage-43763427";
            result.ResourceKey = "FailedToDeleteTheSelectedValueLists";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // Skipped when the resource culture is invariant.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToDeleteTheSelectedValueLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 8F3F2F1F, key FailedToEditConstrainedValueListForSelectedNodeMetaItem. It takes
        /// the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8F3F2F1F", "8F3F2F1F", "Client", "AdministrationPage", "FailedToEditConstrainedValueListForSelectedNodeMetaItem", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToEditConstrainedValueListForSelectedNodeMetaItem(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToEditConstrainedValueListForSelectedNodeMetaItem;
            // Forwards the exception as InnerException.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-8F3F2F1F";
            // Key for this entry, distinct from the project-variable variant below.
            result.ResourceKey = "FailedToEditConstrainedValueListForSelectedNodeMetaItem";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToEditConstrainedValueListForSelectedNodeMetaItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 8A8715CC, key FailedToEditConstrainedValueListForSelectedProjectVariable. It
        /// wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8A8715CC", "8A8715CC", "Client", "AdministrationPage", "FailedToEditConstrainedValueListForSelectedProjectVariable", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToEditConstrainedValueListForSelectedProjectVariable(Exception exception)
        {
            // Text from this resource entry.
            var message = UserExceptions.AdministrationPage.FailedToEditConstrainedValueListForSelectedProjectVariable;
            var result = new AdministrationPageUserException(message, exception);
            // Code 8A8715CC keeps this case apart from 8F3F2F1F above.
            result.ExceptionCode = "Client-AdministrationPage-8A8715CC";
            result.ResourceKey = "FailedToEditConstrainedValueListForSelectedProjectVariable";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral-resource text. It may be null if the entry is missing there.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToEditConstrainedValueListForSelectedProjectVariable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 4DEA4A3D, key FailedToExportListOfJoinsToFileSpecified. It takes the caught
        /// exception, and unlike the file-creation factory it has no format argument.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-4DEA4A3D", "4DEA4A3D", "Client", "AdministrationPage", "FailedToExportListOfJoinsToFileSpecified", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToExportListOfJoinsToFileSpecified(Exception exception)
        {
            // Used as stored, without String.Format.
            var message = UserExceptions.AdministrationPage.FailedToExportListOfJoinsToFileSpecified;
            var result = new AdministrationPageUserException(message, exception);
            // Matches the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-4DEA4A3D";
            result.ResourceKey = "FailedToExportListOfJoinsToFileSpecified";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToExportListOfJoinsToFileSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after all fields are set.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix EDFECBC8, key FailedToExportSeedsToSelectedFile. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-EDFECBC8", "EDFECBC8", "Client", "AdministrationPage", "FailedToExportSeedsToSelectedFile", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToExportSeedsToSelectedFile(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToExportSeedsToSelectedFile;
            // The caught exception becomes inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-EDFECBC8";
            // Replaces DynamicMessage.
            result.ResourceKey = "FailedToExportSeedsToSelectedFile";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text, stored only on the non-invariant branch.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToExportSeedsToSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix CC7D416F, key FailedToGatherTheUsageDetailsOfTheSelectedItem. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-CC7D416F", "CC7D416F", "Client", "AdministrationPage", "FailedToGatherTheUsageDetailsOfTheSelectedItem", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToGatherTheUsageDetailsOfTheSelectedItem(Exception exception)
        {
            // Localized text captured at call time.
            var message = UserExceptions.AdministrationPage.FailedToGatherTheUsageDetailsOfTheSelectedItem;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the generic code.
            result.ExceptionCode = "Client-AdministrationPage-CC7D416F";
            result.ResourceKey = "FailedToGatherTheUsageDetailsOfTheSelectedItem";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToGatherTheUsageDetailsOfTheSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result with code CC7D416F.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix E49B82B6, key FailedToGenerateAndSavePelnerexDataManagementProjectStubFile, kept
        /// with the same spelling and casing in every place it appears. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E49B82B6", "E49B82B6", "Client", "AdministrationPage", "FailedToGenerateAndSavePelnerexDataManagementProjectStubFile", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToGenerateAndSavePelnerexDataManagementProjectStubFile(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToGenerateAndSavePelnerexDataManagementProjectStubFile;
            // Wraps the cause.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-E49B82B6";
            result.ResourceKey = "FailedToGenerateAndSavePelnerexDataManagementProjectStubFile";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The lookup uses this key in the invariant culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToGenerateAndSavePelnerexDataManagementProjectStubFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 83D497C is seven characters and is repeated verbatim in the body.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-83D497C", "83D497C", "Client", "AdministrationPage", "FailedToImportSeedsFromSelectedFile", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToImportSeedsFromSelectedFile(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToImportSeedsFromSelectedFile;
            // Wraps the caller's exception beneath the import message.
            var result = new AdministrationPageUserException(message, exception);
            // The same seven-character suffix as the attribute.
            result.ExceptionCode = "Client-AdministrationPage-83D497C";
            result.ResourceKey = "FailedToImportSeedsFromSelectedFile";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text for FailedToImportSeedsFromSelectedFile. It is null when absent.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToImportSeedsFromSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 54FACA1E, key
        /// FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown. It takes the
        /// caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-54FACA1E", "54FACA1E", "Client", "AdministrationPage", "FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            // Text from the resource entry of this name.
            var message = UserExceptions.AdministrationPage.FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown;
            var result = new AdministrationPageUserException(message, exception);
            // Replaces the default code.
            result.ExceptionCode = "Client-AdministrationPage-54FACA1E";
            result.ResourceKey = "FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeAttributeListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code 54FACA1E.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix E4340A1D, key
        /// FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown. It wraps the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E4340A1D", "E4340A1D", "Client", "AdministrationPage", "FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown;
            // The exception is nested as inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-E4340A1D";
            // Key distinct from the attribute-lists variant above.
            result.ResourceKey = "FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant copy, fetched only for a non-invariant resource culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeMetadataListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 7D59D1E has seven characters and is used verbatim in both places.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7D59D1E", "7D59D1E", "Client", "AdministrationPage", "FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown;
            // Wraps the caller's exception.
            var result = new AdministrationPageUserException(message, exception);
            // Identical seven-character suffix to the attribute.
            result.ExceptionCode = "Client-AdministrationPage-7D59D1E";
            result.ResourceKey = "FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToInitializeTheManagedListsConfigurationPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 67BAAD8E, key FailedToOpenFileToImportSeeds. It has no parameters, unlike the
        /// neighbouring seed-file factories, so there is no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-67BAAD8E", "67BAAD8E", "Client", "AdministrationPage", "FailedToOpenFileToImportSeeds", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToOpenFileToImportSeeds()
        {
            var message = UserExceptions.AdministrationPage.FailedToOpenFileToImportSeeds;
            // The message-only constructor leaves InnerException unset by this factory.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-67BAAD8E";
            // Replaces DynamicMessage with this key.
            result.ResourceKey = "FailedToOpenFileToImportSeeds";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text for this entry, possibly null if missing from the neutral
                // resources.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToOpenFileToImportSeeds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix AC047D16, key FailedToPasteClipboardAsSelectedValues. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-AC047D16", "AC047D16", "Client", "AdministrationPage", "FailedToPasteClipboardAsSelectedValues", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToPasteClipboardAsSelectedValues(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToPasteClipboardAsSelectedValues;
            // Forwards the exception as inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-AC047D16";
            // Matches the attribute's fifth argument.
            result.ResourceKey = "FailedToPasteClipboardAsSelectedValues";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 130EB4CA, key FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage. It
        /// wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-130EB4CA", "130EB4CA", "Client", "AdministrationPage", "FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage(Exception exception)
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-130EB4CA";
            result.ResourceKey = "FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // The culture check decides whether the invariant text is stored.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshDocumentDatabaseDefinitionsConfigurationPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix BBDCBC2B, key FailedToRefreshJsonDocumentDefinition. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BBDCBC2B", "BBDCBC2B", "Client", "AdministrationPage", "FailedToRefreshJsonDocumentDefinition", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRefreshJsonDocumentDefinition(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToRefreshJsonDocumentDefinition;
            // Wraps the cause.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-BBDCBC2B";
            result.ResourceKey = "FailedToRefreshJsonDocumentDefinition";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshJsonDocumentDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 459677FB, key FailedToRefreshListOfJoins. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-459677FB", "459677FB", "Client", "AdministrationPage", "FailedToRefreshListOfJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRefreshListOfJoins(Exception exception)
        {
            // Text from this resource entry.
            var message = UserExceptions.AdministrationPage.FailedToRefreshListOfJoins;
            var result = new AdministrationPageUserException(message, exception);
            // The code equals the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-459677FB";
            result.ResourceKey = "FailedToRefreshListOfJoins";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant lookup for the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRefreshListOfJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 2CA77363, key FailedToRemoveSelectedAttribute. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2CA77363", "2CA77363", "Client", "AdministrationPage", "FailedToRemoveSelectedAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedAttribute(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedAttribute;
            // The caller's exception becomes inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-2CA77363";
            // This key is the general attribute case, separate from the operational, seed and
            // transactional attribute keys below.
            result.ResourceKey = "FailedToRemoveSelectedAttribute";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code 2CA77363.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 1AFE48A0, key FailedToRemoveSelectedItem. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1AFE48A0", "1AFE48A0", "Client", "AdministrationPage", "FailedToRemoveSelectedItem", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedItem(Exception exception)
        {
            // Resource text read at call time.
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedItem;
            var result = new AdministrationPageUserException(message, exception);
            // Replaces the default code.
            result.ExceptionCode = "Client-AdministrationPage-1AFE48A0";
            result.ResourceKey = "FailedToRemoveSelectedItem";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text, or null if the entry is missing.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 6961A43 is seven characters and is repeated exactly in the body.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-6961A43", "6961A43", "Client", "AdministrationPage", "FailedToRemoveSelectedJoinKeyPairs", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedJoinKeyPairs(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedJoinKeyPairs;
            // Wraps the caller's exception.
            var result = new AdministrationPageUserException(message, exception);
            // The same seven-character suffix as the attribute.
            result.ExceptionCode = "Client-AdministrationPage-6961A43";
            result.ResourceKey = "FailedToRemoveSelectedJoinKeyPairs";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedJoinKeyPairs", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added after the fields are final.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 55FCA0E3, key FailedToRemoveSelectedOperationalAttribute. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-55FCA0E3", "55FCA0E3", "Client", "AdministrationPage", "FailedToRemoveSelectedOperationalAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedOperationalAttribute(Exception exception)
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedOperationalAttribute;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the generic default.
            result.ExceptionCode = "Client-AdministrationPage-55FCA0E3";
            result.ResourceKey = "FailedToRemoveSelectedOperationalAttribute";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only for a non-invariant resource culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedOperationalAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 490FA832, key FailedToRemoveSelectedSeedAttribute. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-490FA832", "490FA832", "Client", "AdministrationPage", "FailedToRemoveSelectedSeedAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSeedAttribute(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedSeedAttribute;
            // The exception is nested as inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-490FA832";
            // Must equal the attribute's fifth argument.
            result.ResourceKey = "FailedToRemoveSelectedSeedAttribute";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSeedAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 7E011CC7, key FailedToRemoveSelectedSeedGroup. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7E011CC7", "7E011CC7", "Client", "AdministrationPage", "FailedToRemoveSelectedSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSeedGroup(Exception exception)
        {
            // Localized text captured at call time.
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedSeedGroup;
            var result = new AdministrationPageUserException(message, exception);
            // Code 7E011CC7 replaces the default.
            result.ExceptionCode = "Client-AdministrationPage-7E011CC7";
            result.ResourceKey = "FailedToRemoveSelectedSeedGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant lookup by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 9201DD7F, key FailedToRemoveSelectedSeeds. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9201DD7F", "9201DD7F", "Client", "AdministrationPage", "FailedToRemoveSelectedSeeds", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSeeds(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedSeeds;
            // Wraps the cause.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-9201DD7F";
            // Distinct from the seed-group removal key below.
            result.ResourceKey = "FailedToRemoveSelectedSeeds";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSeeds", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 1EA0E6F6, key FailedToRemoveSelectedSeedsFromSelectedSeedGroup. It takes the
        /// caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1EA0E6F6", "1EA0E6F6", "Client", "AdministrationPage", "FailedToRemoveSelectedSeedsFromSelectedSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSeedsFromSelectedSeedGroup(Exception exception)
        {
            // Text from this resource entry.
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedSeedsFromSelectedSeedGroup;
            var result = new AdministrationPageUserException(message, exception);
            // Matches the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-1EA0E6F6";
            result.ResourceKey = "FailedToRemoveSelectedSeedsFromSelectedSeedGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The neutral text may be null if the entry is absent.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSeedsFromSelectedSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 781D882E, key FailedToRemoveSelectedSimpleJoinsFromMultipleJoin. It wraps the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-781D882E", "781D882E", "Client", "AdministrationPage", "FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedSimpleJoinsFromMultipleJoin(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedSimpleJoinsFromMultipleJoin;
            // Forwards the exception as inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-781D882E";
            // Replaces DynamicMessage.
            result.ResourceKey = "FailedToRemoveSelectedSimpleJoinsFromMultipleJoin";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedSimpleJoinsFromMultipleJoin", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix B41F69A8, key FailedToRemoveSelectedTransactionalAttribute. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B41F69A8", "B41F69A8", "Client", "AdministrationPage", "FailedToRemoveSelectedTransactionalAttribute", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRemoveSelectedTransactionalAttribute(Exception exception)
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.FailedToRemoveSelectedTransactionalAttribute;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-B41F69A8";
            result.ResourceKey = "FailedToRemoveSelectedTransactionalAttribute";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only on the non-invariant branch.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRemoveSelectedTransactionalAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 1409555D, key
        /// FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard. It wraps
        /// the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1409555D", "1409555D", "Client", "AdministrationPage", "FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard;
            // Wraps the cause.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-1409555D";
            // This long key must match the property and the lookup string.
            result.ResourceKey = "FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToRetrieveXmlConfigurationForSelectedQueueProviderAndCopyItToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code 1409555D.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix FF11B82 has seven characters and is used verbatim in both places.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-FF11B82", "FF11B82", "Client", "AdministrationPage", "FailedToSaveChangesToCurrentAudienceDefinitions", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToSaveChangesToCurrentAudienceDefinitions(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToSaveChangesToCurrentAudienceDefinitions;
            // Wraps the caller's exception.
            var result = new AdministrationPageUserException(message, exception);
            // The same seven-character suffix as the attribute.
            result.ExceptionCode = "Client-AdministrationPage-FF11B82";
            result.ResourceKey = "FailedToSaveChangesToCurrentAudienceDefinitions";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text for this entry, possibly null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToCurrentAudienceDefinitions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 5315864A, key FailedToSaveChangesToServer. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-5315864A", "5315864A", "Client", "AdministrationPage", "FailedToSaveChangesToServer", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToSaveChangesToServer(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToSaveChangesToServer;
            // The exception becomes inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-5315864A";
            // Replaces DynamicMessage.
            result.ResourceKey = "FailedToSaveChangesToServer";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToSaveChangesToServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix BBB8703C, key FailedToShowBrowserForAuthentication. It wraps the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BBB8703C", "BBB8703C", "Client", "AdministrationPage", "FailedToShowBrowserForAuthentication", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToShowBrowserForAuthentication(Exception exception)
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.FailedToShowBrowserForAuthentication;
            var result = new AdministrationPageUserException(message, exception);
            // The code equals the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-BBB8703C";
            result.ResourceKey = "FailedToShowBrowserForAuthentication";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            // Evaluated on each call.
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToShowBrowserForAuthentication", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix FA03A62 has seven characters and is repeated verbatim in the body.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-FA03A62", "FA03A62", "Client", "AdministrationPage", "FailedToShowReSubscribeDialog", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToShowReSubscribeDialog(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToShowReSubscribeDialog;
            // Wraps the caller's exception.
            var result = new AdministrationPageUserException(message, exception);
            // The same seven-character suffix as the attribute.
            result.ExceptionCode = "Client-AdministrationPage-FA03A62";
            result.ResourceKey = "FailedToShowReSubscribeDialog";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToShowReSubscribeDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 89FA73BC, key FailedToShowTheMenuToChooseWhatValueListToAdd. It takes the caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-89FA73BC", "89FA73BC", "Client", "AdministrationPage", "FailedToShowTheMenuToChooseWhatValueListToAdd", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToShowTheMenuToChooseWhatValueListToAdd(Exception exception)
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.FailedToShowTheMenuToChooseWhatValueListToAdd;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-89FA73BC";
            result.ResourceKey = "FailedToShowTheMenuToChooseWhatValueListToAdd";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToShowTheMenuToChooseWhatValueListToAdd", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 63F5921B, key FailedToStartAssigningSeedGroupsToSelectedSeed. It wraps the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-63F5921B", "63F5921B", "Client", "AdministrationPage", "FailedToStartAssigningSeedGroupsToSelectedSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartAssigningSeedGroupsToSelectedSeed(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToStartAssigningSeedGroupsToSelectedSeed;
            // Wraps the cause.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-63F5921B";
            // Distinct from the FailedToAssign keys above, with its own code.
            result.ResourceKey = "FailedToStartAssigningSeedGroupsToSelectedSeed";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartAssigningSeedGroupsToSelectedSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 98F4487 has seven characters and is kept identical in the attribute and the body.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-98F4487", "98F4487", "Client", "AdministrationPage", "FailedToStartAssigningSeedsToSelectedSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartAssigningSeedsToSelectedSeedGroup(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToStartAssigningSeedsToSelectedSeedGroup;
            // Wraps the caller's exception.
            var result = new AdministrationPageUserException(message, exception);
            // The same seven-character suffix as the attribute.
            result.ExceptionCode = "Client-AdministrationPage-98F4487";
            result.ResourceKey = "FailedToStartAssigningSeedsToSelectedSeedGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only for a non-invariant resource culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartAssigningSeedsToSelectedSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix D6B66154, key FailedToStartConnectivityTestForSelectedAdapter. It takes the
        /// caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-D6B66154", "D6B66154", "Client", "AdministrationPage", "FailedToStartConnectivityTestForSelectedAdapter", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartConnectivityTestForSelectedAdapter(Exception exception)
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.FailedToStartConnectivityTestForSelectedAdapter;
            var result = new AdministrationPageUserException(message, exception);
            // Replaces the default code.
            result.ExceptionCode = "Client-AdministrationPage-D6B66154";
            result.ResourceKey = "FailedToStartConnectivityTestForSelectedAdapter";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedAdapter", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code D6B66154.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 22F34FA8, key FailedToStartConnectivityTestForSelectedChannel. It wraps the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-22F34FA8", "22F34FA8", "Client", "AdministrationPage", "FailedToStartConnectivityTestForSelectedChannel", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartConnectivityTestForSelectedChannel(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToStartConnectivityTestForSelectedChannel;
            // The exception becomes inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-22F34FA8";
            // Distinct from the adapter and provider variants.
            result.ResourceKey = "FailedToStartConnectivityTestForSelectedChannel";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant lookup, possibly null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 32B723A4, key FailedToStartConnectivityTestForSelectedProvider. It takes the
        /// caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-32B723A4", "32B723A4", "Client", "AdministrationPage", "FailedToStartConnectivityTestForSelectedProvider", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartConnectivityTestForSelectedProvider(Exception exception)
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.FailedToStartConnectivityTestForSelectedProvider;
            var result = new AdministrationPageUserException(message, exception);
            // Matches the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-32B723A4";
            result.ResourceKey = "FailedToStartConnectivityTestForSelectedProvider";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix DC061ECC, key FailedToStartJobToRefreshJoins. It wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DC061ECC", "DC061ECC", "Client", "AdministrationPage", "FailedToStartJobToRefreshJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToStartJobToRefreshJoins(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToStartJobToRefreshJoins;
            // Wraps the cause.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-DC061ECC";
            // Replaces DynamicMessage.
            result.ResourceKey = "FailedToStartJobToRefreshJoins";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only on the non-invariant branch.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToStartJobToRefreshJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix DE3FA5B9, key FailedToSubmitJobToAuditTheJoins. It takes the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-DE3FA5B9", "DE3FA5B9", "Client", "AdministrationPage", "FailedToSubmitJobToAuditTheJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToSubmitJobToAuditTheJoins(Exception exception)
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.FailedToSubmitJobToAuditTheJoins;
            var result = new AdministrationPageUserException(message, exception);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-DE3FA5B9";
            result.ResourceKey = "FailedToSubmitJobToAuditTheJoins";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToSubmitJobToAuditTheJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 7F0857E6, key FailedToUnassignSelectedSeedGroupsFromTheSeed. It wraps the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7F0857E6", "7F0857E6", "Client", "AdministrationPage", "FailedToUnassignSelectedSeedGroupsFromTheSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToUnassignSelectedSeedGroupsFromTheSeed(Exception exception)
        {
            var message = UserExceptions.AdministrationPage.FailedToUnassignSelectedSeedGroupsFromTheSeed;
            // The exception becomes inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-7F0857E6";
            // Must equal the attribute's fifth argument.
            result.ResourceKey = "FailedToUnassignSelectedSeedGroupsFromTheSeed";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToUnassignSelectedSeedGroupsFromTheSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 666D4F68, key FailedToUnassignSelectedSeedsToSeedGroup. It takes the caught
        /// exception and is the last factory that wraps one without a format argument.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-666D4F68", "666D4F68", "Client", "AdministrationPage", "FailedToUnassignSelectedSeedsToSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException FailedToUnassignSelectedSeedsToSeedGroup(Exception exception)
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.FailedToUnassignSelectedSeedsToSeedGroup;
            var result = new AdministrationPageUserException(message, exception);
            // Code 666D4F68 replaces the default.
            result.ExceptionCode = "Client-AdministrationPage-666D4F68";
            result.ResourceKey = "FailedToUnassignSelectedSeedsToSeedGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("FailedToUnassignSelectedSeedsToSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix BF323E53, key JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected. It
        /// takes no parameters and builds without an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-BF323E53", "BF323E53", "Client", "AdministrationPage", "JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected", "AdministrationPageUserException")]
        public static AdministrationPageUserException JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected()
        {
            var message = UserExceptions.AdministrationPage.JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected;
            // The message-only constructor is used, so no cause is attached.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-BF323E53";
            // Replaces DynamicMessage with this key.
            result.ResourceKey = "JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text, stored only for a non-invariant resource culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("JoinsCanOnlyBeAddedWhenOnlyOneMultipleJoinIsCurrentlySelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 9C6C7A99, key MetricsCannotBeOverriddenForThisHierarchy. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9C6C7A99", "9C6C7A99", "Client", "AdministrationPage", "MetricsCannotBeOverriddenForThisHierarchy", "AdministrationPageUserException")]
        public static AdministrationPageUserException MetricsCannotBeOverriddenForThisHierarchy()
        {
            var message = UserExceptions.AdministrationPage.MetricsCannotBeOverriddenForThisHierarchy;
            // No inner exception. The text alone is the content.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-9C6C7A99";
            result.ResourceKey = "MetricsCannotBeOverriddenForThisHierarchy";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("MetricsCannotBeOverriddenForThisHierarchy", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code 9C6C7A99.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 1ADB8123, key NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1ADB8123", "1ADB8123", "Client", "AdministrationPage", "NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated()
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated;
            var result = new AdministrationPageUserException(message);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-1ADB8123";
            result.ResourceKey = "NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text, possibly null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 531EECF7, key NoCustomerViewHasBeenSelectedToClone. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-531EECF7", "531EECF7", "Client", "AdministrationPage", "NoCustomerViewHasBeenSelectedToClone", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoCustomerViewHasBeenSelectedToClone()
        {
            var message = UserExceptions.AdministrationPage.NoCustomerViewHasBeenSelectedToClone;
            // Message-only construction, with no inner exception.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-531EECF7";
            // Distinct from the definition-clone key below.
            result.ResourceKey = "NoCustomerViewHasBeenSelectedToClone";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoCustomerViewHasBeenSelectedToClone", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix A1D3C0A3, key NoDefinitionHasBeenSelectedToClone. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A1D3C0A3", "A1D3C0A3", "Client", "AdministrationPage", "NoDefinitionHasBeenSelectedToClone", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoDefinitionHasBeenSelectedToClone()
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.NoDefinitionHasBeenSelectedToClone;
            var result = new AdministrationPageUserException(message);
            // Matches the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-A1D3C0A3";
            result.ResourceKey = "NoDefinitionHasBeenSelectedToClone";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only on the non-invariant branch.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoDefinitionHasBeenSelectedToClone", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 104AFDA8, key NoDesignerCouldBeFoundForChosenProviderTypeCreated. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-104AFDA8", "104AFDA8", "Client", "AdministrationPage", "NoDesignerCouldBeFoundForChosenProviderTypeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoDesignerCouldBeFoundForChosenProviderTypeCreated()
        {
            var message = UserExceptions.AdministrationPage.NoDesignerCouldBeFoundForChosenProviderTypeCreated;
            // No inner exception is attached.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-104AFDA8";
            // Replaces DynamicMessage.
            result.ResourceKey = "NoDesignerCouldBeFoundForChosenProviderTypeCreated";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoDesignerCouldBeFoundForChosenProviderTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix A3EEF956, key NoHierarchyHasBeenSelectedToRemove. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-A3EEF956", "A3EEF956", "Client", "AdministrationPage", "NoHierarchyHasBeenSelectedToRemove", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoHierarchyHasBeenSelectedToRemove()
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.NoHierarchyHasBeenSelectedToRemove;
            var result = new AdministrationPageUserException(message);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-A3EEF956";
            result.ResourceKey = "NoHierarchyHasBeenSelectedToRemove";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoHierarchyHasBeenSelectedToRemove", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 2A193907, key NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated. It has
        /// no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2A193907", "2A193907", "Client", "AdministrationPage", "NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated()
        {
            var message = UserExceptions.AdministrationPage.NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated;
            // Message-only construction.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-2A193907";
            // Must equal the attribute's fifth argument.
            result.ResourceKey = "NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("NoWebAdapterDesignerCouldBeFoundForChosenAdapterTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 78AABB5A, key OnlySimpleJoinsCanBeAddedToMultipleJoins. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-78AABB5A", "78AABB5A", "Client", "AdministrationPage", "OnlySimpleJoinsCanBeAddedToMultipleJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException OnlySimpleJoinsCanBeAddedToMultipleJoins()
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.OnlySimpleJoinsCanBeAddedToMultipleJoins;
            var result = new AdministrationPageUserException(message);
            // Code 78AABB5A replaces the default.
            result.ExceptionCode = "Client-AdministrationPage-78AABB5A";
            result.ResourceKey = "OnlySimpleJoinsCanBeAddedToMultipleJoins";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text, possibly null if the entry is missing.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("OnlySimpleJoinsCanBeAddedToMultipleJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 8D3D0FBE, key PleaseChooseAdapterToTestConnectivity. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8D3D0FBE", "8D3D0FBE", "Client", "AdministrationPage", "PleaseChooseAdapterToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseAdapterToTestConnectivity()
        {
            var message = UserExceptions.AdministrationPage.PleaseChooseAdapterToTestConnectivity;
            // No inner exception.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-8D3D0FBE";
            // One of several PleaseChoose keys, each with its own code.
            result.ResourceKey = "PleaseChooseAdapterToTestConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseAdapterToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code 8D3D0FBE.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix AAF07FDE, key PleaseChooseChannelToTestConnectivity. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-AAF07FDE", "AAF07FDE", "Client", "AdministrationPage", "PleaseChooseChannelToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseChannelToTestConnectivity()
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.PleaseChooseChannelToTestConnectivity;
            var result = new AdministrationPageUserException(message);
            // Matches the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-AAF07FDE";
            result.ResourceKey = "PleaseChooseChannelToTestConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only for a non-invariant resource culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseChannelToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 8FD718A2, key PleaseChooseConnectorToTestConnectivity. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8FD718A2", "8FD718A2", "Client", "AdministrationPage", "PleaseChooseConnectorToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseConnectorToTestConnectivity()
        {
            var message = UserExceptions.AdministrationPage.PleaseChooseConnectorToTestConnectivity;
            // Message-only construction.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-8FD718A2";
            // Replaces DynamicMessage.
            result.ResourceKey = "PleaseChooseConnectorToTestConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseConnectorToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 2D195481, key PleaseChooseDatabaseToRefreshJoins. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2D195481", "2D195481", "Client", "AdministrationPage", "PleaseChooseDatabaseToRefreshJoins", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseDatabaseToRefreshJoins()
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.PleaseChooseDatabaseToRefreshJoins;
            var result = new AdministrationPageUserException(message);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-2D195481";
            result.ResourceKey = "PleaseChooseDatabaseToRefreshJoins";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseDatabaseToRefreshJoins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 7FE58970, key PleaseChooseFtpLocationToTestConnectivity. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7FE58970", "7FE58970", "Client", "AdministrationPage", "PleaseChooseFtpLocationToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseFtpLocationToTestConnectivity()
        {
            var message = UserExceptions.AdministrationPage.PleaseChooseFtpLocationToTestConnectivity;
            // No inner exception.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-7FE58970";
            result.ResourceKey = "PleaseChooseFtpLocationToTestConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseFtpLocationToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 8F80D932, key PleaseChooseProviderToCopyXmlConfigurationToClipboard. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8F80D932", "8F80D932", "Client", "AdministrationPage", "PleaseChooseProviderToCopyXmlConfigurationToClipboard", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseProviderToCopyXmlConfigurationToClipboard()
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.PleaseChooseProviderToCopyXmlConfigurationToClipboard;
            var result = new AdministrationPageUserException(message);
            // Distinct from the provider-connectivity code 102D8E5A below.
            result.ExceptionCode = "Client-AdministrationPage-8F80D932";
            result.ResourceKey = "PleaseChooseProviderToCopyXmlConfigurationToClipboard";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text, possibly null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseProviderToCopyXmlConfigurationToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 102D8E5A, key PleaseChooseProviderToTestConnectivity. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-102D8E5A", "102D8E5A", "Client", "AdministrationPage", "PleaseChooseProviderToTestConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseChooseProviderToTestConnectivity()
        {
            var message = UserExceptions.AdministrationPage.PleaseChooseProviderToTestConnectivity;
            // Message-only construction.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-102D8E5A";
            // Replaces DynamicMessage.
            result.ResourceKey = "PleaseChooseProviderToTestConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseChooseProviderToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 8AD97F3 has seven characters and is used verbatim in both places. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-8AD97F3", "8AD97F3", "Client", "AdministrationPage", "PleaseMakeSureContactKeysProvidedAreNotBlank", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseMakeSureContactKeysProvidedAreNotBlank()
        {
            var message = UserExceptions.AdministrationPage.PleaseMakeSureContactKeysProvidedAreNotBlank;
            // No inner exception.
            var result = new AdministrationPageUserException(message);
            // The same seven-character suffix as the attribute.
            result.ExceptionCode = "Client-AdministrationPage-8AD97F3";
            result.ResourceKey = "PleaseMakeSureContactKeysProvidedAreNotBlank";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only on the non-invariant branch.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseMakeSureContactKeysProvidedAreNotBlank", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 40FF396D, key PleaseSelectExternalFolder. It is separate from
        /// ExternalFolderMustBeSelected at the top, with its own code and entry.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-40FF396D", "40FF396D", "Client", "AdministrationPage", "PleaseSelectExternalFolder", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseSelectExternalFolder()
        {
            // Text from this entry, not from ExternalFolderMustBeSelected.
            var message = UserExceptions.AdministrationPage.PleaseSelectExternalFolder;
            var result = new AdministrationPageUserException(message);
            // Code 40FF396D versus 87EE05E0 for the other external-folder factory.
            result.ExceptionCode = "Client-AdministrationPage-40FF396D";
            result.ResourceKey = "PleaseSelectExternalFolder";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseSelectExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code 40FF396D.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 667AB552, key PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-667AB552", "667AB552", "Client", "AdministrationPage", "PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain", "AdministrationPageUserException")]
        public static AdministrationPageUserException PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain()
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain;
            var result = new AdministrationPageUserException(message);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-667AB552";
            result.ResourceKey = "PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix C09F8AE1, key
        /// PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider. It has
        /// no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-C09F8AE1", "C09F8AE1", "Client", "AdministrationPage", "PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider", "AdministrationPageUserException")]
        public static AdministrationPageUserException PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider()
        {
            var message = UserExceptions.AdministrationPage.PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider;
            // Message-only construction.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-C09F8AE1";
            // This long key must match both the property and the lookup string.
            result.ResourceKey = "PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("PubliclyAccessibleFileSharingFeatureIsNotSupportedByThisExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 692A5128, key SelectedAdapterTypeCouldntBeCreated, spelled without an apostrophe
        /// in every place. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-692A5128", "692A5128", "Client", "AdministrationPage", "SelectedAdapterTypeCouldntBeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException SelectedAdapterTypeCouldntBeCreated()
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.SelectedAdapterTypeCouldntBeCreated;
            var result = new AdministrationPageUserException(message);
            // Matches the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-692A5128";
            result.ResourceKey = "SelectedAdapterTypeCouldntBeCreated";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text, possibly null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("SelectedAdapterTypeCouldntBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 5CD0E9DC, key SelectedChannelTypeCouldntBeCreated. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-5CD0E9DC", "5CD0E9DC", "Client", "AdministrationPage", "SelectedChannelTypeCouldntBeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException SelectedChannelTypeCouldntBeCreated()
        {
            var message = UserExceptions.AdministrationPage.SelectedChannelTypeCouldntBeCreated;
            // No inner exception.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-5CD0E9DC";
            // Replaces DynamicMessage.
            result.ResourceKey = "SelectedChannelTypeCouldntBeCreated";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("SelectedChannelTypeCouldntBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 1526FB37, key SelectedProviderTypeCouldNotBeCreated, which uses CouldNot where
        /// the two factories above use Couldnt, so each spelling must be kept as is.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-1526FB37", "1526FB37", "Client", "AdministrationPage", "SelectedProviderTypeCouldNotBeCreated", "AdministrationPageUserException")]
        public static AdministrationPageUserException SelectedProviderTypeCouldNotBeCreated()
        {
            // Reads the property with this exact spelling.
            var message = UserExceptions.AdministrationPage.SelectedProviderTypeCouldNotBeCreated;
            var result = new AdministrationPageUserException(message);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-1526FB37";
            result.ResourceKey = "SelectedProviderTypeCouldNotBeCreated";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only for a non-invariant resource culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("SelectedProviderTypeCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 47A4B59D, key SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-47A4B59D", "47A4B59D", "Client", "AdministrationPage", "SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration", "AdministrationPageUserException")]
        public static AdministrationPageUserException SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration()
        {
            var message = UserExceptions.AdministrationPage.SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration;
            // Message-only construction.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-47A4B59D";
            // Must equal the attribute's fifth argument.
            result.ResourceKey = "SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("SelectedQueueProviderDoesntHaveAnyValidXmlConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 7C0C2BAB. Like FailedToCreateFileToExportJoins, this factory takes both the
        /// caught exception and an arg0 substituted into the text.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-7C0C2BAB", "7C0C2BAB", "Client", "AdministrationPage", "TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation", "AdministrationPageUserException")]
        public static AdministrationPageUserException TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation(Exception exception, object arg0)
        {
            // arg0 fills {0} of the localized template. For a template 'Check {0}' with arg0
            // 'ftp-a', the message is 'Check ftp-a'. A null arg0 yields an empty substitution, and
            // any placeholder above {0} throws FormatException.
            var message = String.Format(UserExceptions.AdministrationPage.TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation, arg0);
            // The formatted text becomes Message and the caught exception becomes inner.
            var result = new AdministrationPageUserException(message, exception);
            result.ExceptionCode = "Client-AdministrationPage-7C0C2BAB";
            // The key stays the template's entry name. The argument value is not part of it.
            result.ResourceKey = "TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // The invariant template gets the same arg0, formatted with the current culture
                // because no provider is given. A null template from GetString would make
                // String.Format throw ArgumentNullException.
                result.InvariantMessage = String.Format(UserExceptions.AdministrationPage.ResourceManager.GetString("TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata sees the formatted message and code 7C0C2BAB.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 658521A has seven characters and is repeated verbatim in the body. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-658521A", "658521A", "Client", "AdministrationPage", "ThereAreNoMetricSwitchesCurrentlyDefined", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThereAreNoMetricSwitchesCurrentlyDefined()
        {
            var message = UserExceptions.AdministrationPage.ThereAreNoMetricSwitchesCurrentlyDefined;
            // No inner exception.
            var result = new AdministrationPageUserException(message);
            // The same seven-character suffix as the attribute.
            result.ExceptionCode = "Client-AdministrationPage-658521A";
            result.ResourceKey = "ThereAreNoMetricSwitchesCurrentlyDefined";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThereAreNoMetricSwitchesCurrentlyDefined", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 74DC97E4, key ThereAreNoSeedGroupsToAssignToSeed. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-74DC97E4", "74DC97E4", "Client", "AdministrationPage", "ThereAreNoSeedGroupsToAssignToSeed", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThereAreNoSeedGroupsToAssignToSeed()
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.ThereAreNoSeedGroupsToAssignToSeed;
            var result = new AdministrationPageUserException(message);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-74DC97E4";
            result.ResourceKey = "ThereAreNoSeedGroupsToAssignToSeed";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThereAreNoSeedGroupsToAssignToSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 79C34DC0, key ThereAreNoSeedsToAssignToSeedGroup, the mirror of the factory above
        /// with its own code.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-79C34DC0", "79C34DC0", "Client", "AdministrationPage", "ThereAreNoSeedsToAssignToSeedGroup", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThereAreNoSeedsToAssignToSeedGroup()
        {
            var message = UserExceptions.AdministrationPage.ThereAreNoSeedsToAssignToSeedGroup;
            // Message-only construction.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-79C34DC0";
            // Replaces DynamicMessage.
            result.ResourceKey = "ThereAreNoSeedsToAssignToSeedGroup";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only on the non-invariant branch.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThereAreNoSeedsToAssignToSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 418494C9, key ThisAdapterDoesNotSupportTestingConnectivity. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-418494C9", "418494C9", "Client", "AdministrationPage", "ThisAdapterDoesNotSupportTestingConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisAdapterDoesNotSupportTestingConnectivity()
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.ThisAdapterDoesNotSupportTestingConnectivity;
            var result = new AdministrationPageUserException(message);
            // Matches the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-418494C9";
            result.ResourceKey = "ThisAdapterDoesNotSupportTestingConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisAdapterDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix E51E5065, key ThisChannelDoesNotSupportReSubscriptions. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-E51E5065", "E51E5065", "Client", "AdministrationPage", "ThisChannelDoesNotSupportReSubscriptions", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisChannelDoesNotSupportReSubscriptions()
        {
            var message = UserExceptions.AdministrationPage.ThisChannelDoesNotSupportReSubscriptions;
            // No inner exception.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-E51E5065";
            result.ResourceKey = "ThisChannelDoesNotSupportReSubscriptions";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Invariant text, possibly null.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisChannelDoesNotSupportReSubscriptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 2D2B5DC1, key ThisChannelDoesNotSupportTestingConnectivity. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-2D2B5DC1", "2D2B5DC1", "Client", "AdministrationPage", "ThisChannelDoesNotSupportTestingConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisChannelDoesNotSupportTestingConnectivity()
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.ThisChannelDoesNotSupportTestingConnectivity;
            var result = new AdministrationPageUserException(message);
            // Overwrites the default code.
            result.ExceptionCode = "Client-AdministrationPage-2D2B5DC1";
            result.ResourceKey = "ThisChannelDoesNotSupportTestingConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisChannelDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix B9ECD3D2, key ThisChannelTypeIsNotCurrentlySupported. It has no parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-B9ECD3D2", "B9ECD3D2", "Client", "AdministrationPage", "ThisChannelTypeIsNotCurrentlySupported", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisChannelTypeIsNotCurrentlySupported()
        {
            var message = UserExceptions.AdministrationPage.ThisChannelTypeIsNotCurrentlySupported;
            // Message-only construction.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-B9ECD3D2";
            // Replaces DynamicMessage.
            result.ResourceKey = "ThisChannelTypeIsNotCurrentlySupported";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only for a non-invariant resource culture.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisChannelTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 9360626D, key ThisFtpLocationDoesNotSupportTestingConnectivity. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-9360626D", "9360626D", "Client", "AdministrationPage", "ThisFtpLocationDoesNotSupportTestingConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisFtpLocationDoesNotSupportTestingConnectivity()
        {
            // Localized text captured here.
            var message = UserExceptions.AdministrationPage.ThisFtpLocationDoesNotSupportTestingConnectivity;
            var result = new AdministrationPageUserException(message);
            // Matches the attribute's first argument.
            result.ExceptionCode = "Client-AdministrationPage-9360626D";
            result.ResourceKey = "ThisFtpLocationDoesNotSupportTestingConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisFtpLocationDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added last.
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 25044ED3, key ThisProviderDoesNotSupportTestingConnectivity. It has no
        /// parameters.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-25044ED3", "25044ED3", "Client", "AdministrationPage", "ThisProviderDoesNotSupportTestingConnectivity", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisProviderDoesNotSupportTestingConnectivity()
        {
            var message = UserExceptions.AdministrationPage.ThisProviderDoesNotSupportTestingConnectivity;
            // No inner exception.
            var result = new AdministrationPageUserException(message);
            result.ExceptionCode = "Client-AdministrationPage-25044ED3";
            // Must equal the attribute's fifth argument.
            result.ResourceKey = "ThisProviderDoesNotSupportTestingConnectivity";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Neutral text by the same key.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisProviderDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AdministrationPageUserException>();
        }

        /// <summary>
        /// Suffix 861F9D28, key ThisProviderTypeIsNotCurrentlySupported. It has no parameters and
        /// follows the same build sequence as the factories above it.
        /// </summary>
        [ExceptionDisplay("Client-AdministrationPage-861F9D28", "861F9D28", "Client", "AdministrationPage", "ThisProviderTypeIsNotCurrentlySupported", "AdministrationPageUserException")]
        public static AdministrationPageUserException ThisProviderTypeIsNotCurrentlySupported()
        {
            // Text from this entry.
            var message = UserExceptions.AdministrationPage.ThisProviderTypeIsNotCurrentlySupported;
            var result = new AdministrationPageUserException(message);
            // Overwrites the constructor's default code with 861F9D28.
            result.ExceptionCode = "Client-AdministrationPage-861F9D28";
            result.ResourceKey = "ThisProviderTypeIsNotCurrentlySupported";
            result.ResourceFileName = "AdministrationPage";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.AdministrationPage.Culture.IsInvariantUICulture())
            {
                // Stored only on the non-invariant branch. It is null if the neutral entry is
                // missing.
                result.InvariantMessage = UserExceptions.AdministrationPage.ResourceManager.GetString("ThisProviderTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result with the final code and key.
            return result.AddMetadata<AdministrationPageUserException>();
        }
    }
}
