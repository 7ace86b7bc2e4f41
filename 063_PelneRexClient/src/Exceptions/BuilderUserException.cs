/*
 * Builds the exceptions that the attribute and criterion builder raises, each carrying a localized
 * message plus the identifiers needed to find that message again. The three constructors stamp a
 * generic identity, and the static factories then overwrite it through object initializers with a
 * specific code and resource key. Each factory reads the localized text from the Builder resource
 * class and, when that class's culture is not invariant, fetches the same key again with the
 * invariant culture into InvariantMessage. Factories taking arg0 format it into both texts, and
 * factories taking an Exception chain it as the inner exception. Every factory returns the
 * instance from AddMetadata instead of throwing it, so the caller must throw it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Carries the user-facing errors for the attribute and criterion builder. Every instance has
    /// an exception code, a resource key, a resource file name and a resource group name. When the
    /// resource culture is not the invariant UI culture, a copy of the message from the
    /// invariant-culture resource lookup is kept as well.
    /// </summary>
    public class BuilderUserException : UserException
    {
        /// <summary>
        /// Sets the generic identity: resource file Builder, group Client, key DynamicMessage and
        /// the default code that WithMessage's attribute also names. The factories rely on these
        /// assignments running first, because an object initializer executes after the constructor
        /// body and so its values replace these. An instance built here and never passed through a
        /// factory keeps these values and has no InvariantMessage.
        /// </summary>
        public BuilderUserException() 
        {
            ResourceFileName = "Builder";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Builder-0000000";
        }
        /// <summary>
        /// Passes the message to the base class, then sets the same four defaults as the
        /// parameterless constructor. Every factory without an Exception parameter goes through
        /// this overload. A default changed here only shows on paths that do not override it, which
        /// among the factories means the one-argument WithMessage.
        /// </summary>
        public BuilderUserException(string message ) : base(message)
        {
            ResourceFileName = "Builder";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Builder-0000000";
        }
        /// <summary>
        /// Chaining overload: the message and inner exception go to the base constructor, then the
        /// same defaults are set. Every factory with an Exception parameter routes through it,
        /// including the two-argument WithMessage.
        /// </summary>
        public BuilderUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Builder";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Builder-0000000";
        }

        /// <summary>
        /// Wraps a message the caller supplies, with no resource lookup. The key stays
        /// DynamicMessage and the code stays the constructor default, which matches the attribute's
        /// first argument. InvariantMessage is never set here, whatever the resource culture,
        /// because no key exists to look up in the invariant resources. The caller's text is stored
        /// exactly as given, with no string.Format, so braces in it are not parsed. The result of
        /// the non-generic AddMetadata call is returned directly.
        /// </summary>
        [ExceptionDisplay("Client-Builder-0000000", "0000000", "Client", "Builder", "WithMessage", "BuilderUserException")]
        public static BuilderUserException WithMessage(string message)
        {
            return (new BuilderUserException(message)).AddMetadata();
        }
        /// <summary>
        /// Same as the one-argument WithMessage, with an inner exception chained through the third
        /// constructor. Unlike its sibling it carries no ExceptionDisplay attribute, although both
        /// produce the same default code and DynamicMessage key. A null message or exception is
        /// handed to the base constructor unchanged.
        /// </summary>
        public static BuilderUserException WithMessage(string message, Exception exception)
        {
            return (new BuilderUserException(message, exception)).AddMetadata();
        }

        /// <summary>
        /// The attribute arguments mirror the body. The first is the full ExceptionCode set below,
        /// the second is the part after Client-Builder-, then come the group, the file, the key
        /// (which is also the method name) and the class name. If the code is changed in only one
        /// of the two places, the attribute and the thrown instance disagree.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5BAF7A8", "5BAF7A8", "Client", "Builder", "ArgumentAtIndexWasNotSupplied", "BuilderUserException")]
        public static BuilderUserException ArgumentAtIndexWasNotSupplied(object arg0)
        {
            // string.Format gets no provider, so arg0 is rendered with the current thread culture.
            // A null arg0 becomes an empty string. The template must be a valid composite format
            // for one argument: a placeholder such as {1} makes string.Format throw
            // FormatException before any exception object exists.
            var str = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ArgumentAtIndexWasNotSupplied, arg0);
            // The initializer replaces the constructor's DynamicMessage key with this method's own
            // key, so any later lookup by ResourceKey finds this template and not the generic one.
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-5BAF7A8",
                ResourceKey = "ArgumentAtIndexWasNotSupplied",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            // The test is made on the resource class's Culture property, not on the thread's UI
            // culture. When IsInvariantUICulture reports true for it, InvariantMessage is left
            // unset.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // This calls GetString with the invariant culture, so the text comes from the
                // invariant resources and not from the Culture property used above.
                // The same arg0 is formatted in, so both messages describe the same item.
                ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ArgumentAtIndexWasNotSupplied", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The generic AddMetadata keeps the result typed as BuilderUserException. The instance
            // is returned, not thrown, so a call whose result is discarded raises nothing.
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// One of the four factories that take arg0. The value is formatted into the template keyed
        /// AttributeIsNotValidForFollowingReasons, and the same value goes into the invariant copy,
        /// so both texts name the same reasons. arg0 is typed object, so its string form is what
        /// appears. An arg0 that is itself a long joined list is inserted whole, without
        /// truncation.
        /// </summary>
        [ExceptionDisplay("Client-Builder-1E952382", "1E952382", "Client", "Builder", "AttributeIsNotValidForFollowingReasons", "BuilderUserException")]
        public static BuilderUserException AttributeIsNotValidForFollowingReasons(object arg0)
        {
            // If the template has no placeholder, string.Format ignores arg0 without error and the
            // text is the plain template. If the template holds {0}, an arg0 of "name missing"
            // appears at that spot.
            var str = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.AttributeIsNotValidForFollowingReasons, arg0);
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-1E952382",
                ResourceKey = "AttributeIsNotValidForFollowingReasons",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // GetString returns null when the invariant resources lack the key, and
                // string.Format then throws ArgumentNullException. The key literal must therefore
                // match an entry in the neutral resources for non-invariant cultures to work.
                ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("AttributeIsNotValidForFollowingReasons", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// No argument and no inner exception: the message is the resource text verbatim, with no
        /// string.Format. Braces in that text are shown as written rather than parsed, and a
        /// missing invariant entry only leaves InvariantMessage null instead of throwing.
        /// </summary>
        [ExceptionDisplay("Client-Builder-6E89A9B2", "6E89A9B2", "Client", "Builder", "CannotEditSelectionRuleCriterionThroughBuilder", "BuilderUserException")]
        public static BuilderUserException CannotEditSelectionRuleCriterionThroughBuilder()
        {
            // The resource property read here and the key literals below must name the same entry.
            // The property supplies the localized text and the literal drives the invariant
            // lookup, so if only one is renamed the two messages come from different entries.
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.CannotEditSelectionRuleCriterionThroughBuilder;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-6E89A9B2",
                ResourceKey = "CannotEditSelectionRuleCriterionThroughBuilder",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("CannotEditSelectionRuleCriterionThroughBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory built like the previous one. ResourceFileName and ResourceGroupName
        /// repeat the constructor defaults, so from the base state only ExceptionCode and
        /// ResourceKey actually change.
        /// </summary>
        [ExceptionDisplay("Client-Builder-D644EEAC", "D644EEAC", "Client", "Builder", "ConfigurationOfThisAttributeIsNotCurrentlySupported", "BuilderUserException")]
        public static BuilderUserException ConfigurationOfThisAttributeIsNotCurrentlySupported()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ConfigurationOfThisAttributeIsNotCurrentlySupported;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-D644EEAC",
                ResourceKey = "ConfigurationOfThisAttributeIsNotCurrentlySupported",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ConfigurationOfThisAttributeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. The code in the initializer equals the attribute's first argument,
        /// and the key equals both the attribute's fifth argument and the resource property read
        /// into str.
        /// </summary>
        [ExceptionDisplay("Client-Builder-39710F4A", "39710F4A", "Client", "Builder", "ExistsCriterionCannotBeEdited", "BuilderUserException")]
        public static BuilderUserException ExistsCriterionCannotBeEdited()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ExistsCriterionCannotBeEdited;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-39710F4A",
                ResourceKey = "ExistsCriterionCannotBeEdited",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ExistsCriterionCannotBeEdited", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// First of the factories that wrap a caught exception. The Exception goes to the
        /// two-argument constructor, so the localized text becomes the message and the argument is
        /// passed on as the inner exception. Nothing from the inner exception enters either text,
        /// so its details are reachable only through the chain. A null exception is passed on
        /// unchanged.
        /// </summary>
        [ExceptionDisplay("Client-Builder-F3661ACC", "F3661ACC", "Client", "Builder", "FailedToAddNewCustomValueToListOfSelectedValues", "BuilderUserException")]
        public static BuilderUserException FailedToAddNewCustomValueToListOfSelectedValues(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToAddNewCustomValueToListOfSelectedValues;
            // The inner exception is fixed at construction; the initializer that follows only
            // changes the identity properties and cannot replace it.
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-F3661ACC",
                ResourceKey = "FailedToAddNewCustomValueToListOfSelectedValues",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToAddNewCustomValueToListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Wraps an exception under its own code and key, like the factory above. Both the
        /// localized and the invariant texts are fixed resource strings with no details of the
        /// cause, so diagnostics must come from the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Builder-50E75D2D", "50E75D2D", "Client", "Builder", "FailedToAddSelectedValuesToList", "BuilderUserException")]
        public static BuilderUserException FailedToAddSelectedValuesToList(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToAddSelectedValuesToList;
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-50E75D2D",
                ResourceKey = "FailedToAddSelectedValuesToList",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToAddSelectedValuesToList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Same wrap pattern. The invariant copy, when made, is the bare invariant text and, like
        /// the localized message, holds nothing taken from the exception argument.
        /// </summary>
        [ExceptionDisplay("Client-Builder-C5A263B3", "C5A263B3", "Client", "Builder", "FailedToCopySelectedValuesToClipboard", "BuilderUserException")]
        public static BuilderUserException FailedToCopySelectedValuesToClipboard(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToCopySelectedValuesToClipboard;
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-C5A263B3",
                ResourceKey = "FailedToCopySelectedValuesToClipboard",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToCopySelectedValuesToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Wraps an exception under this key. The method takes only the exception, so the text
        /// cannot name which value or list was involved, whatever the failure was.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3C71B497", "3C71B497", "Client", "Builder", "FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", "BuilderUserException")]
        public static BuilderUserException FailedToDisplayPopupToAddCustomValueToListOfSelectedValues(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToDisplayPopupToAddCustomValueToListOfSelectedValues;
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-3C71B497",
                ResourceKey = "FailedToDisplayPopupToAddCustomValueToListOfSelectedValues",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Same wrap pattern under its own code. Whatever exception type arrives is stored as the
        /// inner exception without being inspected or filtered, so a caller catching this type
        /// still sees the original type in the chain.
        /// </summary>
        [ExceptionDisplay("Client-Builder-AC047D16", "AC047D16", "Client", "Builder", "FailedToPasteClipboardAsSelectedValues", "BuilderUserException")]
        public static BuilderUserException FailedToPasteClipboardAsSelectedValues(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToPasteClipboardAsSelectedValues;
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-AC047D16",
                ResourceKey = "FailedToPasteClipboardAsSelectedValues",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Wraps an exception under the FailedToRemoveSelectedBands key. The text is not formatted,
        /// so the number or names of the items being removed are not part of the message.
        /// </summary>
        [ExceptionDisplay("Client-Builder-C8E53A51", "C8E53A51", "Client", "Builder", "FailedToRemoveSelectedBands", "BuilderUserException")]
        public static BuilderUserException FailedToRemoveSelectedBands(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToRemoveSelectedBands;
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-C8E53A51",
                ResourceKey = "FailedToRemoveSelectedBands",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToRemoveSelectedBands", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Same wrap pattern as the other FailedTo factories. The resource file and group stay at
        /// the constructor defaults, so only code, key and inner exception distinguish it from its
        /// siblings.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3751A0FF", "3751A0FF", "Client", "Builder", "FailedToRemoveSelectedValuesFromList", "BuilderUserException")]
        public static BuilderUserException FailedToRemoveSelectedValuesFromList(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToRemoveSelectedValuesFromList;
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-3751A0FF",
                ResourceKey = "FailedToRemoveSelectedValuesFromList",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToRemoveSelectedValuesFromList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Wraps an exception under this key. As with every exception-taking factory here, the
        /// message is chosen only by the key and is identical for every cause; only the inner
        /// exception varies between occurrences.
        /// </summary>
        [ExceptionDisplay("Client-Builder-7CE3FDE9", "7CE3FDE9", "Client", "Builder", "FailedToRetrieveValuesForAttribute", "BuilderUserException")]
        public static BuilderUserException FailedToRetrieveValuesForAttribute(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToRetrieveValuesForAttribute;
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-7CE3FDE9",
                ResourceKey = "FailedToRetrieveValuesForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToRetrieveValuesForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Last of the exception-wrapping factories. Its pattern matches the others: the
        /// two-argument constructor, then an initializer setting code and key, then the optional
        /// invariant copy, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FB31194C", "FB31194C", "Client", "Builder", "FailedToStartCreatingAttributes", "BuilderUserException")]
        public static BuilderUserException FailedToStartCreatingAttributes(Exception exception)
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToStartCreatingAttributes;
            var ex = new BuilderUserException(str, exception)
            {
                ExceptionCode = "Client-Builder-FB31194C",
                ResourceKey = "FailedToStartCreatingAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToStartCreatingAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Takes no parameter, so the text cannot say which folder was meant. WithMessage is the
        /// only route in this class that puts caller-built text, such as a path, into the message,
        /// and it carries the generic code instead of this one.
        /// </summary>
        [ExceptionDisplay("Client-Builder-4C4F81BF", "4C4F81BF", "Client", "Builder", "FolderSpecifiedDoesNotExist", "BuilderUserException")]
        public static BuilderUserException FolderSpecifiedDoesNotExist()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FolderSpecifiedDoesNotExist;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-4C4F81BF",
                ResourceKey = "FolderSpecifiedDoesNotExist",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FolderSpecifiedDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory with no parameter. The data type and column are not passed in, so the
        /// caller decides when the condition holds and this method only builds the exception.
        /// </summary>
        [ExceptionDisplay("Client-Builder-4709FED0", "4709FED0", "Client", "Builder", "FunctionColumnCannotHaveStringDataType", "BuilderUserException")]
        public static BuilderUserException FunctionColumnCannotHaveStringDataType()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FunctionColumnCannotHaveStringDataType;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-4709FED0",
                ResourceKey = "FunctionColumnCannotHaveStringDataType",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FunctionColumnCannotHaveStringDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. The comparison mode is not a parameter, so the same text is produced
        /// for every invalid mode.
        /// </summary>
        [ExceptionDisplay("Client-Builder-79C1559E", "79C1559E", "Client", "Builder", "ModeIsInvalidForThisDateComparison", "BuilderUserException")]
        public static BuilderUserException ModeIsInvalidForThisDateComparison()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ModeIsInvalidForThisDateComparison;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-79C1559E",
                ResourceKey = "ModeIsInvalidForThisDateComparison",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ModeIsInvalidForThisDateComparison", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Formatted counterpart of OneOfValuesCouldNotBeConvertedToCorrectDataType below: this one
        /// takes arg0 and formats it into both texts, the other has fixed text. If the template
        /// holds {0}, an arg0 of 3 appears there as 3, written with the current thread culture's
        /// number format in both the localized and the invariant copy.
        /// </summary>
        [ExceptionDisplay("Client-Builder-F8CD9A54", "F8CD9A54", "Client", "Builder", "OfTheValuesCouldNotBeConvertedToCorrectDataType", "BuilderUserException")]
        public static BuilderUserException OfTheValuesCouldNotBeConvertedToCorrectDataType(object arg0)
        {
            var str = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.OfTheValuesCouldNotBeConvertedToCorrectDataType, arg0);
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-F8CD9A54",
                ResourceKey = "OfTheValuesCouldNotBeConvertedToCorrectDataType",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted a second time here, so a value whose string form changes
                // between calls could differ between Message and InvariantMessage.
                ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("OfTheValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text variant of the value-conversion error. Because no count or value is passed,
        /// it differs from the arg0 variant above only in wording, code and key.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3A19D911", "3A19D911", "Client", "Builder", "OneOfValuesCouldNotBeConvertedToCorrectDataType", "BuilderUserException")]
        public static BuilderUserException OneOfValuesCouldNotBeConvertedToCorrectDataType()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.OneOfValuesCouldNotBeConvertedToCorrectDataType;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-3A19D911",
                ResourceKey = "OneOfValuesCouldNotBeConvertedToCorrectDataType",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("OneOfValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// The key keeps the spelling Targetting. The key literal, the attribute argument and the
        /// resource property must match it character for character, or the invariant lookup misses.
        /// </summary>
        [ExceptionDisplay("Client-Builder-E8298975", "E8298975", "Client", "Builder", "OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext", "BuilderUserException")]
        public static BuilderUserException OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-E8298975",
                ResourceKey = "OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text validation factory. Its parameter list is empty, so the check for how many
        /// columns were chosen happens in the caller.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FBBED9C3", "FBBED9C3", "Client", "Builder", "PleaseChooseAtLeastOneColumnToCreateNewAttributes", "BuilderUserException")]
        public static BuilderUserException PleaseChooseAtLeastOneColumnToCreateNewAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseAtLeastOneColumnToCreateNewAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-FBBED9C3",
                ResourceKey = "PleaseChooseAtLeastOneColumnToCreateNewAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseAtLeastOneColumnToCreateNewAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory under the PleaseChooseColumnForAttribute key. The message comes
        /// straight from the resource property, and the invariant copy from GetString with the same
        /// key.
        /// </summary>
        [ExceptionDisplay("Client-Builder-EAE989B2", "EAE989B2", "Client", "Builder", "PleaseChooseColumnForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseChooseColumnForAttribute()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseColumnForAttribute;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-EAE989B2",
                ResourceKey = "PleaseChooseColumnForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseColumnForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text validation factory. As with the other parameterless factories, a null
        /// localized resource string would be passed to the base constructor as the message without
        /// any check here.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A37AF9DC", "A37AF9DC", "Client", "Builder", "PleaseChooseFolderToSaveNewAttributes", "BuilderUserException")]
        public static BuilderUserException PleaseChooseFolderToSaveNewAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseFolderToSaveNewAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-A37AF9DC",
                ResourceKey = "PleaseChooseFolderToSaveNewAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseFolderToSaveNewAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text validation factory. The 0 in the name is part of the key and the method name
        /// as written; no length value is passed or formatted into the text.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A04C1DE7", "A04C1DE7", "Client", "Builder", "PleaseChooseLengthGreaterThan0ForStringAttributes", "BuilderUserException")]
        public static BuilderUserException PleaseChooseLengthGreaterThan0ForStringAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseLengthGreaterThan0ForStringAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-A04C1DE7",
                ResourceKey = "PleaseChooseLengthGreaterThan0ForStringAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseLengthGreaterThan0ForStringAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory under the PleaseChooseSelectionRule key; the pattern is the same as
        /// the neighbouring Please factories.
        /// </summary>
        [ExceptionDisplay("Client-Builder-297C4409", "297C4409", "Client", "Builder", "PleaseChooseSelectionRule", "BuilderUserException")]
        public static BuilderUserException PleaseChooseSelectionRule()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseSelectionRule;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-297C4409",
                ResourceKey = "PleaseChooseSelectionRule",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. Its key differs from the next factory's only by the word
        /// Translation, so the two must keep distinct resource entries and codes.
        /// </summary>
        [ExceptionDisplay("Client-Builder-F8BB6054", "F8BB6054", "Client", "Builder", "PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion", "BuilderUserException")]
        public static BuilderUserException PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-F8BB6054",
                ResourceKey = "PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text counterpart of the factory above without Translation in the key. It has its
        /// own code, so the two remain distinguishable even if their resource texts were identical.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FED24C85", "FED24C85", "Client", "Builder", "PleaseLoadValuesBeforeMakingChangesToThisCriterion", "BuilderUserException")]
        public static BuilderUserException PleaseLoadValuesBeforeMakingChangesToThisCriterion()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseLoadValuesBeforeMakingChangesToThisCriterion;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-FED24C85",
                ResourceKey = "PleaseLoadValuesBeforeMakingChangesToThisCriterion",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseLoadValuesBeforeMakingChangesToThisCriterion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Last of the four arg0 factories. arg0 is formatted into the localized template and, for
        /// a non-invariant resource culture, into the invariant template too, so both texts name
        /// the same argument. An arg0 of "Start" would appear wherever the template places {0}.
        /// </summary>
        [ExceptionDisplay("Client-Builder-133A9BBE", "133A9BBE", "Client", "Builder", "PleaseProvideAnAttributeForArgument", "BuilderUserException")]
        public static BuilderUserException PleaseProvideAnAttributeForArgument(object arg0)
        {
            // As in the other formatted factories, a template whose placeholders exceed one
            // argument throws FormatException here, before the exception object is built.
            var str = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideAnAttributeForArgument, arg0);
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-133A9BBE",
                ResourceKey = "PleaseProvideAnAttributeForArgument",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideAnAttributeForArgument", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. It takes nothing describing the comparison, so one text serves every
        /// criterion that lacks an attribute to compare to.
        /// </summary>
        [ExceptionDisplay("Client-Builder-E4A5DE04", "E4A5DE04", "Client", "Builder", "PleaseProvideAttributeToCompareTo", "BuilderUserException")]
        public static BuilderUserException PleaseProvideAttributeToCompareTo()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideAttributeToCompareTo;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-E4A5DE04",
                ResourceKey = "PleaseProvideAttributeToCompareTo",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideAttributeToCompareTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory under the PleaseProvideConstantValueForComparison key, following the
        /// same constructor, initializer and invariant-copy order as its neighbours.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5FAA7AB8", "5FAA7AB8", "Client", "Builder", "PleaseProvideConstantValueForComparison", "BuilderUserException")]
        public static BuilderUserException PleaseProvideConstantValueForComparison()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideConstantValueForComparison;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-5FAA7AB8",
                ResourceKey = "PleaseProvideConstantValueForComparison",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideConstantValueForComparison", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. It pairs by name with PleaseProvideStartValue further down, but the
        /// two are independent: separate codes, keys and resource entries.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FAC5ECD9", "FAC5ECD9", "Client", "Builder", "PleaseProvideEndValue", "BuilderUserException")]
        public static BuilderUserException PleaseProvideEndValue()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideEndValue;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-FAC5ECD9",
                ResourceKey = "PleaseProvideEndValue",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideEndValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory for the interval amount case. No amount is passed, so an empty and an
        /// out-of-range amount would produce the same text.
        /// </summary>
        [ExceptionDisplay("Client-Builder-8C4FA9FC", "8C4FA9FC", "Client", "Builder", "PleaseProvideIntervalAmount", "BuilderUserException")]
        public static BuilderUserException PleaseProvideIntervalAmount()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideIntervalAmount;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-8C4FA9FC",
                ResourceKey = "PleaseProvideIntervalAmount",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideIntervalAmount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory under the PleaseProvideNameForAttribute key. Only the code and key
        /// are set beyond the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-Builder-B9594B29", "B9594B29", "Client", "Builder", "PleaseProvideNameForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseProvideNameForAttribute()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideNameForAttribute;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-B9594B29",
                ResourceKey = "PleaseProvideNameForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideNameForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. The message is taken as is from the resource property; no SQL text
        /// is passed in or embedded.
        /// </summary>
        [ExceptionDisplay("Client-Builder-AC754B34", "AC754B34", "Client", "Builder", "PleaseProvideSqlExpressionForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseProvideSqlExpressionForAttribute()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideSqlExpressionForAttribute;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-AC754B34",
                ResourceKey = "PleaseProvideSqlExpressionForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideSqlExpressionForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory, the start-value partner of PleaseProvideEndValue above, with its own
        /// code and key.
        /// </summary>
        [ExceptionDisplay("Client-Builder-40665184", "40665184", "Client", "Builder", "PleaseProvideStartValue", "BuilderUserException")]
        public static BuilderUserException PleaseProvideStartValue()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideStartValue;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-40665184",
                ResourceKey = "PleaseProvideStartValue",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideStartValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// The code suffix here has seven characters rather than eight. It is stored as written, in
        /// the initializer and in the attribute alike, with no padding added.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5823A96", "5823A96", "Client", "Builder", "PleaseProvideTranslationForComparison", "BuilderUserException")]
        public static BuilderUserException PleaseProvideTranslationForComparison()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideTranslationForComparison;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-5823A96",
                ResourceKey = "PleaseProvideTranslationForComparison",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideTranslationForComparison", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory under the PleaseSelectAggregateFunctionColumn key, built by the same
        /// steps as the other parameterless factories.
        /// </summary>
        [ExceptionDisplay("Client-Builder-B0459063", "B0459063", "Client", "Builder", "PleaseSelectAggregateFunctionColumn", "BuilderUserException")]
        public static BuilderUserException PleaseSelectAggregateFunctionColumn()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectAggregateFunctionColumn;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-B0459063",
                ResourceKey = "PleaseSelectAggregateFunctionColumn",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectAggregateFunctionColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. The list contents are not passed, so the caller checks for an empty
        /// selection and this method only supplies the exception.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5EAF6273", "5EAF6273", "Client", "Builder", "PleaseSelectAtLeastOneValueFromList", "BuilderUserException")]
        public static BuilderUserException PleaseSelectAtLeastOneValueFromList()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectAtLeastOneValueFromList;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-5EAF6273",
                ResourceKey = "PleaseSelectAtLeastOneValueFromList",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectAtLeastOneValueFromList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory under the PleaseSelectFunctionToUse key. Code and key are set
        /// together in the initializer and must stay paired with the attribute's arguments.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A09C054C", "A09C054C", "Client", "Builder", "PleaseSelectFunctionToUse", "BuilderUserException")]
        public static BuilderUserException PleaseSelectFunctionToUse()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectFunctionToUse;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-A09C054C",
                ResourceKey = "PleaseSelectFunctionToUse",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectFunctionToUse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory for a missing aggregation key. Here key names the resource entry
        /// PleaseSelectKeyToAggregateBy; it has nothing to do with any data key the caller holds.
        /// </summary>
        [ExceptionDisplay("Client-Builder-608E2194", "608E2194", "Client", "Builder", "PleaseSelectKeyToAggregateBy", "BuilderUserException")]
        public static BuilderUserException PleaseSelectKeyToAggregateBy()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectKeyToAggregateBy;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-608E2194",
                ResourceKey = "PleaseSelectKeyToAggregateBy",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectKeyToAggregateBy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory under the PleaseSelectLinkedTableForAttribute key.
        /// </summary>
        [ExceptionDisplay("Client-Builder-83D24BB6", "83D24BB6", "Client", "Builder", "PleaseSelectLinkedTableForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseSelectLinkedTableForAttribute()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectLinkedTableForAttribute;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-83D24BB6",
                ResourceKey = "PleaseSelectLinkedTableForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectLinkedTableForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory whose key is long but still a single resource entry. The same literal
        /// appears three times, in the attribute, the ResourceKey and the GetString call, and all
        /// three must agree.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5C2FC5F9", "5C2FC5F9", "Client", "Builder", "PleaseSelectTableFromWhichToAggregateInformation", "BuilderUserException")]
        public static BuilderUserException PleaseSelectTableFromWhichToAggregateInformation()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectTableFromWhichToAggregateInformation;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-5C2FC5F9",
                ResourceKey = "PleaseSelectTableFromWhichToAggregateInformation",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectTableFromWhichToAggregateInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Another seven-character code suffix, kept exactly as written in both the attribute and
        /// the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3C43956", "3C43956", "Client", "Builder", "PleaseSelectTargetTableForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseSelectTargetTableForAttribute()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectTargetTableForAttribute;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-3C43956",
                ResourceKey = "PleaseSelectTargetTableForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectTargetTableForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. The exception only reports the condition; the decision about when
        /// the custom function counts as validated lies with the caller.
        /// </summary>
        [ExceptionDisplay("Client-Builder-AB50A26F", "AB50A26F", "Client", "Builder", "PleaseValidateCustomFunctionBeforeFinishing", "BuilderUserException")]
        public static BuilderUserException PleaseValidateCustomFunctionBeforeFinishing()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseValidateCustomFunctionBeforeFinishing;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-AB50A26F",
                ResourceKey = "PleaseValidateCustomFunctionBeforeFinishing",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseValidateCustomFunctionBeforeFinishing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory under the PleaseValidateSql key; the pattern matches
        /// PleaseValidateCustomFunctionBeforeFinishing above, with a different code and key.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A8B34AA6", "A8B34AA6", "Client", "Builder", "PleaseValidateSql", "BuilderUserException")]
        public static BuilderUserException PleaseValidateSql()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseValidateSql;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-A8B34AA6",
                ResourceKey = "PleaseValidateSql",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseValidateSql", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. It differs from ThisAttributeBelongsToDifferentSourceDatabase below
        /// only in key, code and wording, and neither says which databases were involved.
        /// </summary>
        [ExceptionDisplay("Client-Builder-D562346F", "D562346F", "Client", "Builder", "SpecifiedAttributeIsSourcedFromDifferentDatabase", "BuilderUserException")]
        public static BuilderUserException SpecifiedAttributeIsSourcedFromDifferentDatabase()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.SpecifiedAttributeIsSourcedFromDifferentDatabase;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-D562346F",
                ResourceKey = "SpecifiedAttributeIsSourcedFromDifferentDatabase",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("SpecifiedAttributeIsSourcedFromDifferentDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory. No table names are passed, so the text cannot identify which target
        /// or linked table failed the check.
        /// </summary>
        [ExceptionDisplay("Client-Builder-27C25F51", "27C25F51", "Client", "Builder", "TargetTableAndLinkedTableMustBelongToSameDatabase", "BuilderUserException")]
        public static BuilderUserException TargetTableAndLinkedTableMustBelongToSameDatabase()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.TargetTableAndLinkedTableMustBelongToSameDatabase;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-27C25F51",
                ResourceKey = "TargetTableAndLinkedTableMustBelongToSameDatabase",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("TargetTableAndLinkedTableMustBelongToSameDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Fixed-text factory with its own code, kept separate from
        /// SpecifiedAttributeIsSourcedFromDifferentDatabase so the two cases stay apart in the code
        /// and the key.
        /// </summary>
        [ExceptionDisplay("Client-Builder-B4F50200", "B4F50200", "Client", "Builder", "ThisAttributeBelongsToDifferentSourceDatabase", "BuilderUserException")]
        public static BuilderUserException ThisAttributeBelongsToDifferentSourceDatabase()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ThisAttributeBelongsToDifferentSourceDatabase;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-B4F50200",
                ResourceKey = "ThisAttributeBelongsToDifferentSourceDatabase",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ThisAttributeBelongsToDifferentSourceDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// First of the permission factories. Each one is parameterless and fixed-text, with a key
        /// naming one attribute kind. No permission is checked here; the caller decides and this
        /// method only builds the exception.
        /// </summary>
        [ExceptionDisplay("Client-Builder-2FD164FD", "2FD164FD", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-2FD164FD",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Permission factory for the banding kind. Same construction steps as the aggregate one,
        /// with its own code and key.
        /// </summary>
        [ExceptionDisplay("Client-Builder-CF903C51", "CF903C51", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-CF903C51",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Permission factory for the database column kind. The long key is repeated in three
        /// places and must stay identical in each.
        /// </summary>
        [ExceptionDisplay("Client-Builder-DBF7B09F", "DBF7B09F", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-DBF7B09F",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Permission factory for the database map item kind, with its own code and key; otherwise
        /// identical in structure to its siblings.
        /// </summary>
        [ExceptionDisplay("Client-Builder-56156902", "56156902", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-56156902",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Permission factory for the exists-in-table kind. Like every factory here, it returns the
        /// instance without throwing it.
        /// </summary>
        [ExceptionDisplay("Client-Builder-86A4C941", "86A4C941", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-86A4C941",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Permission factory for the flag kind. The localized text comes from the property and the
        /// invariant text from the key literal.
        /// </summary>
        [ExceptionDisplay("Client-Builder-896F4A8C", "896F4A8C", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-896F4A8C",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Permission factory for the function kind. Its code is distinct from those of the other
        /// permission factories, so each attribute kind can be told apart by code alone.
        /// </summary>
        [ExceptionDisplay("Client-Builder-844095CA", "844095CA", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-844095CA",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Permission factory for the parameter kind, built with the same constructor, initializer,
        /// invariant-copy and AddMetadata steps as the others.
        /// </summary>
        [ExceptionDisplay("Client-Builder-9EB2CB41", "9EB2CB41", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-9EB2CB41",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }

        /// <summary>
        /// Last permission factory, for the SQL kind. Like all the parameterless factories here, it
        /// passes no arguments, so its Message equals the resource text exactly.
        /// </summary>
        [ExceptionDisplay("Client-Builder-49E074A4", "49E074A4", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes()
        {
            string str = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes;
            var ex = new BuilderUserException(str)
            {
                ExceptionCode = "Client-Builder-49E074A4",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BuilderUserException>();
        }
    }
}
