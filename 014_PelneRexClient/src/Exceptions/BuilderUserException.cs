/*
 * Builds the exceptions raised by the Client group's Builder area, each carrying its message along
 * with an exception code, a resource key and resource group and file names. Most named static
 * factories read the text from the Builder resource class and either use it as is, format one
 * argument into it, or wrap a causing exception. Each factory then sets the identifying properties
 * in an object initializer and, unless the resource class's Culture is the invariant UI culture,
 * also stores the invariant-culture text in InvariantMessage. Every factory returns the result of
 * AddMetadata, and its ExceptionDisplay attribute repeats its code, code suffix, group, file,
 * entry name and type name.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Subclass of UserException whose own code only sets four identifying properties. The public
    /// constructors give each instance the generic DynamicMessage key and the
    /// Client-Builder-0000000 code. The named factories replace these through object initializers,
    /// which run after the constructor body, so the factory values always win over the defaults.
    /// </summary>
    public class BuilderUserException : UserException
    {
        /// <summary>
        /// Parameterless form. The base constructor runs first and the four assignments below run
        /// afterwards, so they replace any values UserException might have given these properties.
        /// No message text is supplied here.
        /// </summary>
        public BuilderUserException()
            : base()
        {
            // These four values are the defaults shared by all three constructors. The group and
            // file names match the third and fourth ExceptionDisplay arguments used throughout the
            // class, and the code prefix "Client-Builder-" is built from the same two names.
            this.ResourceFileName = "Builder";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Builder-0000000";
        }

        /// <summary>
        /// Passes the caller's text to the base as the message without any resource lookup. That is
        /// why the key stays DynamicMessage rather than naming a Builder resource entry.
        /// </summary>
        public BuilderUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Builder";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Builder-0000000";
        }

        /// <summary>
        /// Same defaults as the other two constructors. Both message and inner are handed to the
        /// base in one call, so the causing failure travels with this instance from the start.
        /// </summary>
        public BuilderUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Builder";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Builder-0000000";
        }

        /// <summary>
        /// Wraps free text without reading the resource class. InvariantMessage is never assigned
        /// on this path, and the instance keeps the constructor's DynamicMessage key and 0000000
        /// code. The attribute records that same pair under the entry name WithMessage. A null
        /// message is passed on to the base constructor unchanged.
        /// </summary>
        [ExceptionDisplay("Client-Builder-0000000", "0000000", "Client", "Builder", "WithMessage", "BuilderUserException")]
        public static BuilderUserException WithMessage(string message)
        {
            return new BuilderUserException(message).AddMetadata();
        }

        /// <summary>
        /// Overload that also keeps a causing exception by going through the two-argument
        /// constructor. It shares the 0000000 code and DynamicMessage key with the single-argument
        /// form, but carries no ExceptionDisplay attribute of its own.
        /// </summary>
        public static BuilderUserException WithMessage(string message, Exception exception)
        {
            return new BuilderUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// First of four factories that format one argument into the resource text. string.Format
        /// puts arg0 wherever the template has {0}, and a null arg0 is rendered as empty text. A
        /// template that used an index above 0 would make string.Format throw FormatException
        /// before any exception object exists.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5BAF7A8", "5BAF7A8", "Client", "Builder", "ArgumentAtIndexWasNotSupplied", "BuilderUserException")]
        public static BuilderUserException ArgumentAtIndexWasNotSupplied(object arg0)
        {
            // The initializer runs after the constructor body and replaces all four defaults.
            // ResourceKey repeats the resource property name and the GetString key below, so all
            // three must be renamed together with the resource entry.
            var exception = new BuilderUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ArgumentAtIndexWasNotSupplied, arg0))
            {
                ExceptionCode = "Client-Builder-5BAF7A8",
                ResourceKey = "ArgumentAtIndexWasNotSupplied",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            // The invariant-culture text is looked up separately only when Culture is not reported
            // as the invariant UI culture. In the invariant case InvariantMessage is not assigned
            // here and keeps whatever value UserException starts it with.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same arg0, so both texts describe the
                // same value: with arg0 = 3, both get "3" at their {0}. If GetString returns null
                // for this name, string.Format throws ArgumentNullException at this point.
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ArgumentAtIndexWasNotSupplied", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs last, after every identifying property is set. The caller receives
            // its return value, not the local variable.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes the reasons as one object, and string.Format turns it into text through its
        /// ToString, or its IFormattable implementation. Code 1E952382 and the entry name appear in
        /// the attribute, in the initializer and in GetString, and all of them must change
        /// together.
        /// </summary>
        [ExceptionDisplay("Client-Builder-1E952382", "1E952382", "Client", "Builder", "AttributeIsNotValidForFollowingReasons", "BuilderUserException")]
        public static BuilderUserException AttributeIsNotValidForFollowingReasons(object arg0)
        {
            var exception = new BuilderUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.AttributeIsNotValidForFollowingReasons, arg0))
            {
                ExceptionCode = "Client-Builder-1E952382",
                ResourceKey = "AttributeIsNotValidForFollowingReasons",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("AttributeIsNotValidForFollowingReasons", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless factories such as this one use the resource text verbatim, with no
        /// string.Format call, so any braces in the text are left as they are. Code 6E89A9B2 is
        /// written twice, once as the full code and once as the bare suffix in the second attribute
        /// argument.
        /// </summary>
        [ExceptionDisplay("Client-Builder-6E89A9B2", "6E89A9B2", "Client", "Builder", "CannotEditSelectionRuleCriterionThroughBuilder", "BuilderUserException")]
        public static BuilderUserException CannotEditSelectionRuleCriterionThroughBuilder()
        {
            // The resource property is read when the factory runs, not when the exception is later
            // shown or logged. Message therefore keeps the text from the moment of construction.
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.CannotEditSelectionRuleCriterionThroughBuilder)
            {
                ExceptionCode = "Client-Builder-6E89A9B2",
                ResourceKey = "CannotEditSelectionRuleCriterionThroughBuilder",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // Because there is no string.Format here, a null from GetString just leaves
                // InvariantMessage null. The formatted factories would throw in that case instead.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("CannotEditSelectionRuleCriterionThroughBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds the D644EEAC exception from the resource entry of the same name. Nothing about
        /// the attribute in question is passed in, so the message cannot name it.
        /// </summary>
        [ExceptionDisplay("Client-Builder-D644EEAC", "D644EEAC", "Client", "Builder", "ConfigurationOfThisAttributeIsNotCurrentlySupported", "BuilderUserException")]
        public static BuilderUserException ConfigurationOfThisAttributeIsNotCurrentlySupported()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ConfigurationOfThisAttributeIsNotCurrentlySupported)
            {
                ExceptionCode = "Client-Builder-D644EEAC",
                ResourceKey = "ConfigurationOfThisAttributeIsNotCurrentlySupported",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ConfigurationOfThisAttributeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 39710F4A. The message has no inserted values, so for a given resource culture every
        /// call produces the same Message and InvariantMessage. Instances can differ only in what
        /// AddMetadata attaches.
        /// </summary>
        [ExceptionDisplay("Client-Builder-39710F4A", "39710F4A", "Client", "Builder", "ExistsCriterionCannotBeEdited", "BuilderUserException")]
        public static BuilderUserException ExistsCriterionCannotBeEdited()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ExistsCriterionCannotBeEdited)
            {
                ExceptionCode = "Client-Builder-39710F4A",
                ResourceKey = "ExistsCriterionCannotBeEdited",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ExistsCriterionCannotBeEdited", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// First of nine factories that take the causing exception. The local is named result
        /// because the parameter already uses the name exception. The cause becomes the inner
        /// exception, and its own message is not copied into this text.
        /// </summary>
        [ExceptionDisplay("Client-Builder-F3661ACC", "F3661ACC", "Client", "Builder", "FailedToAddNewCustomValueToListOfSelectedValues", "BuilderUserException")]
        public static BuilderUserException FailedToAddNewCustomValueToListOfSelectedValues(System.Exception exception)
        {
            // The cause goes through the two-argument constructor, whose defaults the initializer
            // then replaces, just as in the message-only factories. A null cause is passed on as
            // it is.
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToAddNewCustomValueToListOfSelectedValues, exception)
            {
                ExceptionCode = "Client-Builder-F3661ACC",
                ResourceKey = "FailedToAddNewCustomValueToListOfSelectedValues",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            // The Culture check and the invariant lookup match the pattern of the parameterless
            // factories. Only the identity and the inner exception make this group different.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToAddNewCustomValueToListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Wraps a cause under code 50E75D2D. Message holds only the resource text, while the
        /// original failure stays reachable as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Builder-50E75D2D", "50E75D2D", "Client", "Builder", "FailedToAddSelectedValuesToList", "BuilderUserException")]
        public static BuilderUserException FailedToAddSelectedValuesToList(System.Exception exception)
        {
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToAddSelectedValuesToList, exception)
            {
                ExceptionCode = "Client-Builder-50E75D2D",
                ResourceKey = "FailedToAddSelectedValuesToList",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToAddSelectedValuesToList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Cause-wrapping factory with code C5A263B3. When the invariant copy is taken, it is the
        /// unformatted resource string, because none of the nine cause-wrapping factories call
        /// string.Format.
        /// </summary>
        [ExceptionDisplay("Client-Builder-C5A263B3", "C5A263B3", "Client", "Builder", "FailedToCopySelectedValuesToClipboard", "BuilderUserException")]
        public static BuilderUserException FailedToCopySelectedValuesToClipboard(System.Exception exception)
        {
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToCopySelectedValuesToClipboard, exception)
            {
                ExceptionCode = "Client-Builder-C5A263B3",
                ResourceKey = "FailedToCopySelectedValuesToClipboard",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToCopySelectedValuesToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 3C71B497. The long name is used verbatim as the resource property, the ResourceKey,
        /// the GetString key and the attribute's entry name. A spelling difference in the GetString
        /// key would make it look up a different entry than the property read above.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3C71B497", "3C71B497", "Client", "Builder", "FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", "BuilderUserException")]
        public static BuilderUserException FailedToDisplayPopupToAddCustomValueToListOfSelectedValues(System.Exception exception)
        {
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToDisplayPopupToAddCustomValueToListOfSelectedValues, exception)
            {
                ExceptionCode = "Client-Builder-3C71B497",
                ResourceKey = "FailedToDisplayPopupToAddCustomValueToListOfSelectedValues",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code AC047D16. It follows the same steps as the other cause-wrapping factories:
        /// localized text plus inner exception, identity from the initializer, then invariant text
        /// only outside the invariant UI culture.
        /// </summary>
        [ExceptionDisplay("Client-Builder-AC047D16", "AC047D16", "Client", "Builder", "FailedToPasteClipboardAsSelectedValues", "BuilderUserException")]
        public static BuilderUserException FailedToPasteClipboardAsSelectedValues(System.Exception exception)
        {
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToPasteClipboardAsSelectedValues, exception)
            {
                ExceptionCode = "Client-Builder-AC047D16",
                ResourceKey = "FailedToPasteClipboardAsSelectedValues",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code C8E53A51. The returned object is not thrown here, so its stack trace is filled in
        /// only where the caller throws it.
        /// </summary>
        [ExceptionDisplay("Client-Builder-C8E53A51", "C8E53A51", "Client", "Builder", "FailedToRemoveSelectedBands", "BuilderUserException")]
        public static BuilderUserException FailedToRemoveSelectedBands(System.Exception exception)
        {
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToRemoveSelectedBands, exception)
            {
                ExceptionCode = "Client-Builder-C8E53A51",
                ResourceKey = "FailedToRemoveSelectedBands",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToRemoveSelectedBands", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 3751A0FF. Each call creates a new instance and nothing is cached, so no two throws
        /// ever share one exception object.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3751A0FF", "3751A0FF", "Client", "Builder", "FailedToRemoveSelectedValuesFromList", "BuilderUserException")]
        public static BuilderUserException FailedToRemoveSelectedValuesFromList(System.Exception exception)
        {
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToRemoveSelectedValuesFromList, exception)
            {
                ExceptionCode = "Client-Builder-3751A0FF",
                ResourceKey = "FailedToRemoveSelectedValuesFromList",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToRemoveSelectedValuesFromList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 7CE3FDE9. The cause is kept as the inner exception rather than rethrown, so
        /// whatever went wrong is preserved under this one code.
        /// </summary>
        [ExceptionDisplay("Client-Builder-7CE3FDE9", "7CE3FDE9", "Client", "Builder", "FailedToRetrieveValuesForAttribute", "BuilderUserException")]
        public static BuilderUserException FailedToRetrieveValuesForAttribute(System.Exception exception)
        {
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToRetrieveValuesForAttribute, exception)
            {
                ExceptionCode = "Client-Builder-7CE3FDE9",
                ResourceKey = "FailedToRetrieveValuesForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToRetrieveValuesForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code FB31194C, the last of the nine cause-wrapping factories. Like the others, it puts
        /// no text from the cause into Message or InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FB31194C", "FB31194C", "Client", "Builder", "FailedToStartCreatingAttributes", "BuilderUserException")]
        public static BuilderUserException FailedToStartCreatingAttributes(System.Exception exception)
        {
            var result = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FailedToStartCreatingAttributes, exception)
            {
                ExceptionCode = "Client-Builder-FB31194C",
                ResourceKey = "FailedToStartCreatingAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FailedToStartCreatingAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Code 4C4F81BF. It is parameterless, so the message cannot include the folder path. Text
        /// that needs the path can only come through WithMessage, which uses the generic 0000000
        /// code instead.
        /// </summary>
        [ExceptionDisplay("Client-Builder-4C4F81BF", "4C4F81BF", "Client", "Builder", "FolderSpecifiedDoesNotExist", "BuilderUserException")]
        public static BuilderUserException FolderSpecifiedDoesNotExist()
        {
            // Only the initializer gives this instance its specific identity. If the initializer
            // were removed, it would fall back to DynamicMessage and 0000000 while still carrying
            // the specific text.
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FolderSpecifiedDoesNotExist)
            {
                ExceptionCode = "Client-Builder-4C4F81BF",
                ResourceKey = "FolderSpecifiedDoesNotExist",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FolderSpecifiedDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 4709FED0. The data-type rule in the name is not checked here; this factory only
        /// builds the exception once the caller has found the problem.
        /// </summary>
        [ExceptionDisplay("Client-Builder-4709FED0", "4709FED0", "Client", "Builder", "FunctionColumnCannotHaveStringDataType", "BuilderUserException")]
        public static BuilderUserException FunctionColumnCannotHaveStringDataType()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.FunctionColumnCannotHaveStringDataType)
            {
                ExceptionCode = "Client-Builder-4709FED0",
                ResourceKey = "FunctionColumnCannotHaveStringDataType",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("FunctionColumnCannotHaveStringDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 79C1559E. No mode or comparison value is passed in, so the message stays generic.
        /// </summary>
        [ExceptionDisplay("Client-Builder-79C1559E", "79C1559E", "Client", "Builder", "ModeIsInvalidForThisDateComparison", "BuilderUserException")]
        public static BuilderUserException ModeIsInvalidForThisDateComparison()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ModeIsInvalidForThisDateComparison)
            {
                ExceptionCode = "Client-Builder-79C1559E",
                ResourceKey = "ModeIsInvalidForThisDateComparison",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ModeIsInvalidForThisDateComparison", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Formatted counterpart of OneOfValuesCouldNotBeConvertedToCorrectDataType just below,
        /// with its own code, F8CD9A54. arg0 goes into {0} of both templates, for example arg0 = 2
        /// replaces {0} with 2.
        /// </summary>
        [ExceptionDisplay("Client-Builder-F8CD9A54", "F8CD9A54", "Client", "Builder", "OfTheValuesCouldNotBeConvertedToCorrectDataType", "BuilderUserException")]
        public static BuilderUserException OfTheValuesCouldNotBeConvertedToCorrectDataType(object arg0)
        {
            // No IFormatProvider is passed, so string.Format renders arg0 using the current
            // culture. A value such as 1.5 becomes "1,5" under a culture that uses a decimal
            // comma.
            var exception = new BuilderUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.OfTheValuesCouldNotBeConvertedToCorrectDataType, arg0))
            {
                ExceptionCode = "Client-Builder-F8CD9A54",
                ResourceKey = "OfTheValuesCouldNotBeConvertedToCorrectDataType",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // The same current-culture formatting applies here. Only the template is taken
                // from the invariant culture, so a culture-sensitive arg0 can appear in its local
                // form even inside InvariantMessage.
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("OfTheValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Argument-free counterpart, code 3A19D911. It keeps a separate resource entry and code,
        /// so the formatted and unformatted forms can be told apart by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3A19D911", "3A19D911", "Client", "Builder", "OneOfValuesCouldNotBeConvertedToCorrectDataType", "BuilderUserException")]
        public static BuilderUserException OneOfValuesCouldNotBeConvertedToCorrectDataType()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.OneOfValuesCouldNotBeConvertedToCorrectDataType)
            {
                ExceptionCode = "Client-Builder-3A19D911",
                ResourceKey = "OneOfValuesCouldNotBeConvertedToCorrectDataType",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("OneOfValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code E8298975. The spelling "Targetting" is part of the entry name, so it must stay
        /// identical in the property, ResourceKey, GetString and the attribute to keep pointing at
        /// the same resource.
        /// </summary>
        [ExceptionDisplay("Client-Builder-E8298975", "E8298975", "Client", "Builder", "OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext", "BuilderUserException")]
        public static BuilderUserException OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext)
            {
                ExceptionCode = "Client-Builder-E8298975",
                ResourceKey = "OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code FBBED9C3. Whether any column was chosen is decided by the caller; this factory only
        /// supplies the text and identity.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FBBED9C3", "FBBED9C3", "Client", "Builder", "PleaseChooseAtLeastOneColumnToCreateNewAttributes", "BuilderUserException")]
        public static BuilderUserException PleaseChooseAtLeastOneColumnToCreateNewAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseAtLeastOneColumnToCreateNewAttributes)
            {
                ExceptionCode = "Client-Builder-FBBED9C3",
                ResourceKey = "PleaseChooseAtLeastOneColumnToCreateNewAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseAtLeastOneColumnToCreateNewAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code EAE989B2. It differs from the factory above only in its entry name and code; the
        /// construction steps are the same.
        /// </summary>
        [ExceptionDisplay("Client-Builder-EAE989B2", "EAE989B2", "Client", "Builder", "PleaseChooseColumnForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseChooseColumnForAttribute()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseColumnForAttribute)
            {
                ExceptionCode = "Client-Builder-EAE989B2",
                ResourceKey = "PleaseChooseColumnForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseColumnForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code A37AF9DC. Like the other parameterless factories, it reads two resource strings at
        /// most, the current one always and the invariant one only outside the invariant UI
        /// culture.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A37AF9DC", "A37AF9DC", "Client", "Builder", "PleaseChooseFolderToSaveNewAttributes", "BuilderUserException")]
        public static BuilderUserException PleaseChooseFolderToSaveNewAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseFolderToSaveNewAttributes)
            {
                ExceptionCode = "Client-Builder-A37AF9DC",
                ResourceKey = "PleaseChooseFolderToSaveNewAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseFolderToSaveNewAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code A04C1DE7. The 0 in the name is part of the resource entry name. No length value is
        /// received or compared here.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A04C1DE7", "A04C1DE7", "Client", "Builder", "PleaseChooseLengthGreaterThan0ForStringAttributes", "BuilderUserException")]
        public static BuilderUserException PleaseChooseLengthGreaterThan0ForStringAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseLengthGreaterThan0ForStringAttributes)
            {
                ExceptionCode = "Client-Builder-A04C1DE7",
                ResourceKey = "PleaseChooseLengthGreaterThan0ForStringAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseLengthGreaterThan0ForStringAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 297C4409. The attribute's fifth and sixth arguments give the entry name and the
        /// type name "BuilderUserException", which would both need updating if either were renamed.
        /// </summary>
        [ExceptionDisplay("Client-Builder-297C4409", "297C4409", "Client", "Builder", "PleaseChooseSelectionRule", "BuilderUserException")]
        public static BuilderUserException PleaseChooseSelectionRule()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseChooseSelectionRule)
            {
                ExceptionCode = "Client-Builder-297C4409",
                ResourceKey = "PleaseChooseSelectionRule",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseChooseSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code F8BB6054. It is a separate entry from
        /// PleaseLoadValuesBeforeMakingChangesToThisCriterion below, so each condition gets its own
        /// code.
        /// </summary>
        [ExceptionDisplay("Client-Builder-F8BB6054", "F8BB6054", "Client", "Builder", "PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion", "BuilderUserException")]
        public static BuilderUserException PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion)
            {
                ExceptionCode = "Client-Builder-F8BB6054",
                ResourceKey = "PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code FED24C85. Its construction matches the translation-values factory above; only the
        /// entry name and code differ.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FED24C85", "FED24C85", "Client", "Builder", "PleaseLoadValuesBeforeMakingChangesToThisCriterion", "BuilderUserException")]
        public static BuilderUserException PleaseLoadValuesBeforeMakingChangesToThisCriterion()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseLoadValuesBeforeMakingChangesToThisCriterion)
            {
                ExceptionCode = "Client-Builder-FED24C85",
                ResourceKey = "PleaseLoadValuesBeforeMakingChangesToThisCriterion",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseLoadValuesBeforeMakingChangesToThisCriterion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 133A9BBE. It is the last of the four one-argument factories. arg0 is inserted into
        /// both the current-culture and the invariant text, and a null arg0 yields an empty
        /// insertion in each.
        /// </summary>
        [ExceptionDisplay("Client-Builder-133A9BBE", "133A9BBE", "Client", "Builder", "PleaseProvideAnAttributeForArgument", "BuilderUserException")]
        public static BuilderUserException PleaseProvideAnAttributeForArgument(object arg0)
        {
            var exception = new BuilderUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideAnAttributeForArgument, arg0))
            {
                ExceptionCode = "Client-Builder-133A9BBE",
                ResourceKey = "PleaseProvideAnAttributeForArgument",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideAnAttributeForArgument", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code E4A5DE04. It takes no arguments and uses no string.Format, so no FormatException
        /// can come from this factory.
        /// </summary>
        [ExceptionDisplay("Client-Builder-E4A5DE04", "E4A5DE04", "Client", "Builder", "PleaseProvideAttributeToCompareTo", "BuilderUserException")]
        public static BuilderUserException PleaseProvideAttributeToCompareTo()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideAttributeToCompareTo)
            {
                ExceptionCode = "Client-Builder-E4A5DE04",
                ResourceKey = "PleaseProvideAttributeToCompareTo",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideAttributeToCompareTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 5FAA7AB8. No comparison value is passed in; the message is the resource text alone.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5FAA7AB8", "5FAA7AB8", "Client", "Builder", "PleaseProvideConstantValueForComparison", "BuilderUserException")]
        public static BuilderUserException PleaseProvideConstantValueForComparison()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideConstantValueForComparison)
            {
                ExceptionCode = "Client-Builder-5FAA7AB8",
                ResourceKey = "PleaseProvideConstantValueForComparison",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideConstantValueForComparison", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code FAC5ECD9. It pairs with PleaseProvideStartValue further down, and the two have
        /// different codes, so the missing end can be told apart from the missing start by
        /// ExceptionCode alone.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FAC5ECD9", "FAC5ECD9", "Client", "Builder", "PleaseProvideEndValue", "BuilderUserException")]
        public static BuilderUserException PleaseProvideEndValue()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideEndValue)
            {
                ExceptionCode = "Client-Builder-FAC5ECD9",
                ResourceKey = "PleaseProvideEndValue",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideEndValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 8C4FA9FC. As with the other parameterless factories, InvariantMessage is assigned
        /// here only when Culture is not the invariant UI culture.
        /// </summary>
        [ExceptionDisplay("Client-Builder-8C4FA9FC", "8C4FA9FC", "Client", "Builder", "PleaseProvideIntervalAmount", "BuilderUserException")]
        public static BuilderUserException PleaseProvideIntervalAmount()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideIntervalAmount)
            {
                ExceptionCode = "Client-Builder-8C4FA9FC",
                ResourceKey = "PleaseProvideIntervalAmount",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideIntervalAmount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code B9594B29. Whether the name is empty or missing is decided before this call; the
        /// factory itself receives nothing to inspect.
        /// </summary>
        [ExceptionDisplay("Client-Builder-B9594B29", "B9594B29", "Client", "Builder", "PleaseProvideNameForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseProvideNameForAttribute()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideNameForAttribute)
            {
                ExceptionCode = "Client-Builder-B9594B29",
                ResourceKey = "PleaseProvideNameForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideNameForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code AC754B34. It is distinct from PleaseValidateSql below, which carries its own code.
        /// </summary>
        [ExceptionDisplay("Client-Builder-AC754B34", "AC754B34", "Client", "Builder", "PleaseProvideSqlExpressionForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseProvideSqlExpressionForAttribute()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideSqlExpressionForAttribute)
            {
                ExceptionCode = "Client-Builder-AC754B34",
                ResourceKey = "PleaseProvideSqlExpressionForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideSqlExpressionForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 40665184, the start-value partner of PleaseProvideEndValue.
        /// </summary>
        [ExceptionDisplay("Client-Builder-40665184", "40665184", "Client", "Builder", "PleaseProvideStartValue", "BuilderUserException")]
        public static BuilderUserException PleaseProvideStartValue()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideStartValue)
            {
                ExceptionCode = "Client-Builder-40665184",
                ResourceKey = "PleaseProvideStartValue",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideStartValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The code suffix 5823A96 has seven characters while most others have eight. It is written
        /// identically in the attribute and in ExceptionCode and must stay that way in both places.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5823A96", "5823A96", "Client", "Builder", "PleaseProvideTranslationForComparison", "BuilderUserException")]
        public static BuilderUserException PleaseProvideTranslationForComparison()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseProvideTranslationForComparison)
            {
                ExceptionCode = "Client-Builder-5823A96",
                ResourceKey = "PleaseProvideTranslationForComparison",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseProvideTranslationForComparison", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code B0459063. It is one of several PleaseSelect factories that build their exceptions
        /// in exactly the same way and differ only in entry name and code.
        /// </summary>
        [ExceptionDisplay("Client-Builder-B0459063", "B0459063", "Client", "Builder", "PleaseSelectAggregateFunctionColumn", "BuilderUserException")]
        public static BuilderUserException PleaseSelectAggregateFunctionColumn()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectAggregateFunctionColumn)
            {
                ExceptionCode = "Client-Builder-B0459063",
                ResourceKey = "PleaseSelectAggregateFunctionColumn",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectAggregateFunctionColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 5EAF6273. It is a separate entry from
        /// PleaseChooseAtLeastOneColumnToCreateNewAttributes, though both use the same
        /// parameterless construction.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5EAF6273", "5EAF6273", "Client", "Builder", "PleaseSelectAtLeastOneValueFromList", "BuilderUserException")]
        public static BuilderUserException PleaseSelectAtLeastOneValueFromList()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectAtLeastOneValueFromList)
            {
                ExceptionCode = "Client-Builder-5EAF6273",
                ResourceKey = "PleaseSelectAtLeastOneValueFromList",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectAtLeastOneValueFromList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code A09C054C. The resource property read here and the GetString key below name the same
        /// entry, so Message and InvariantMessage are versions of one text.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A09C054C", "A09C054C", "Client", "Builder", "PleaseSelectFunctionToUse", "BuilderUserException")]
        public static BuilderUserException PleaseSelectFunctionToUse()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectFunctionToUse)
            {
                ExceptionCode = "Client-Builder-A09C054C",
                ResourceKey = "PleaseSelectFunctionToUse",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectFunctionToUse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 608E2194. It has no inputs, so every call yields an equivalent exception apart from
        /// what AddMetadata adds.
        /// </summary>
        [ExceptionDisplay("Client-Builder-608E2194", "608E2194", "Client", "Builder", "PleaseSelectKeyToAggregateBy", "BuilderUserException")]
        public static BuilderUserException PleaseSelectKeyToAggregateBy()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectKeyToAggregateBy)
            {
                ExceptionCode = "Client-Builder-608E2194",
                ResourceKey = "PleaseSelectKeyToAggregateBy",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectKeyToAggregateBy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 83D24BB6. It pairs with PleaseSelectTargetTableForAttribute below as two separate
        /// table-selection conditions with their own codes.
        /// </summary>
        [ExceptionDisplay("Client-Builder-83D24BB6", "83D24BB6", "Client", "Builder", "PleaseSelectLinkedTableForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseSelectLinkedTableForAttribute()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectLinkedTableForAttribute)
            {
                ExceptionCode = "Client-Builder-83D24BB6",
                ResourceKey = "PleaseSelectLinkedTableForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectLinkedTableForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 5C2FC5F9. This factory only builds the exception; nothing about the table is
        /// received or checked here.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5C2FC5F9", "5C2FC5F9", "Client", "Builder", "PleaseSelectTableFromWhichToAggregateInformation", "BuilderUserException")]
        public static BuilderUserException PleaseSelectTableFromWhichToAggregateInformation()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectTableFromWhichToAggregateInformation)
            {
                ExceptionCode = "Client-Builder-5C2FC5F9",
                ResourceKey = "PleaseSelectTableFromWhichToAggregateInformation",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectTableFromWhichToAggregateInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code suffix 3C43956, another seven-character suffix that appears unchanged in both the
        /// attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3C43956", "3C43956", "Client", "Builder", "PleaseSelectTargetTableForAttribute", "BuilderUserException")]
        public static BuilderUserException PleaseSelectTargetTableForAttribute()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseSelectTargetTableForAttribute)
            {
                ExceptionCode = "Client-Builder-3C43956",
                ResourceKey = "PleaseSelectTargetTableForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseSelectTargetTableForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code AB50A26F. It is separate from PleaseValidateSql below, so the two validation
        /// prompts have distinct codes.
        /// </summary>
        [ExceptionDisplay("Client-Builder-AB50A26F", "AB50A26F", "Client", "Builder", "PleaseValidateCustomFunctionBeforeFinishing", "BuilderUserException")]
        public static BuilderUserException PleaseValidateCustomFunctionBeforeFinishing()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseValidateCustomFunctionBeforeFinishing)
            {
                ExceptionCode = "Client-Builder-AB50A26F",
                ResourceKey = "PleaseValidateCustomFunctionBeforeFinishing",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseValidateCustomFunctionBeforeFinishing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code A8B34AA6. It has the shortest entry name of the parameterless factories, but every
        /// step matches the rest.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A8B34AA6", "A8B34AA6", "Client", "Builder", "PleaseValidateSql", "BuilderUserException")]
        public static BuilderUserException PleaseValidateSql()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.PleaseValidateSql)
            {
                ExceptionCode = "Client-Builder-A8B34AA6",
                ResourceKey = "PleaseValidateSql",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("PleaseValidateSql", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code D562346F. It is a separate entry from ThisAttributeBelongsToDifferentSourceDatabase
        /// below, so the two similar conditions keep distinct codes and keys.
        /// </summary>
        [ExceptionDisplay("Client-Builder-D562346F", "D562346F", "Client", "Builder", "SpecifiedAttributeIsSourcedFromDifferentDatabase", "BuilderUserException")]
        public static BuilderUserException SpecifiedAttributeIsSourcedFromDifferentDatabase()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.SpecifiedAttributeIsSourcedFromDifferentDatabase)
            {
                ExceptionCode = "Client-Builder-D562346F",
                ResourceKey = "SpecifiedAttributeIsSourcedFromDifferentDatabase",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("SpecifiedAttributeIsSourcedFromDifferentDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 27C25F51. The same-database rule in the name is not checked here; the caller raises
        /// this after detecting the mismatch.
        /// </summary>
        [ExceptionDisplay("Client-Builder-27C25F51", "27C25F51", "Client", "Builder", "TargetTableAndLinkedTableMustBelongToSameDatabase", "BuilderUserException")]
        public static BuilderUserException TargetTableAndLinkedTableMustBelongToSameDatabase()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.TargetTableAndLinkedTableMustBelongToSameDatabase)
            {
                ExceptionCode = "Client-Builder-27C25F51",
                ResourceKey = "TargetTableAndLinkedTableMustBelongToSameDatabase",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("TargetTableAndLinkedTableMustBelongToSameDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code B4F50200, the second of the two different-database factories.
        /// </summary>
        [ExceptionDisplay("Client-Builder-B4F50200", "B4F50200", "Client", "Builder", "ThisAttributeBelongsToDifferentSourceDatabase", "BuilderUserException")]
        public static BuilderUserException ThisAttributeBelongsToDifferentSourceDatabase()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ThisAttributeBelongsToDifferentSourceDatabase)
            {
                ExceptionCode = "Client-Builder-B4F50200",
                ResourceKey = "ThisAttributeBelongsToDifferentSourceDatabase",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("ThisAttributeBelongsToDifferentSourceDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// First of nine permission factories, starting with code 2FD164FD. All nine are
        /// parameterless and built identically, so each kind of attribute is distinguished only by
        /// its entry name and code.
        /// </summary>
        [ExceptionDisplay("Client-Builder-2FD164FD", "2FD164FD", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes)
            {
                ExceptionCode = "Client-Builder-2FD164FD",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code CF903C51, for the banding variant of the permission message.
        /// </summary>
        [ExceptionDisplay("Client-Builder-CF903C51", "CF903C51", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes)
            {
                ExceptionCode = "Client-Builder-CF903C51",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code DBF7B09F. The long entry name is used verbatim in all four places, so the property,
        /// ResourceKey, GetString key and attribute must change together.
        /// </summary>
        [ExceptionDisplay("Client-Builder-DBF7B09F", "DBF7B09F", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes)
            {
                ExceptionCode = "Client-Builder-DBF7B09F",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 56156902, the map-item variant. The permission itself is not checked here; only the
        /// exception is built.
        /// </summary>
        [ExceptionDisplay("Client-Builder-56156902", "56156902", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes)
            {
                ExceptionCode = "Client-Builder-56156902",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 86A4C941, the exists-in-table variant of the permission message.
        /// </summary>
        [ExceptionDisplay("Client-Builder-86A4C941", "86A4C941", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes)
            {
                ExceptionCode = "Client-Builder-86A4C941",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 896F4A8C, the flag variant. As in every factory, InvariantMessage is set only when
        /// Culture is not the invariant UI culture.
        /// </summary>
        [ExceptionDisplay("Client-Builder-896F4A8C", "896F4A8C", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes)
            {
                ExceptionCode = "Client-Builder-896F4A8C",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 844095CA, the function variant of the permission message.
        /// </summary>
        [ExceptionDisplay("Client-Builder-844095CA", "844095CA", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes)
            {
                ExceptionCode = "Client-Builder-844095CA",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 9EB2CB41, the parameter variant of the permission message.
        /// </summary>
        [ExceptionDisplay("Client-Builder-9EB2CB41", "9EB2CB41", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes)
            {
                ExceptionCode = "Client-Builder-9EB2CB41",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code 49E074A4, the SQL variant and the last factory in the class. Like all the others,
        /// it returns the result of AddMetadata rather than the instance it built.
        /// </summary>
        [ExceptionDisplay("Client-Builder-49E074A4", "49E074A4", "Client", "Builder", "YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes", "BuilderUserException")]
        public static BuilderUserException YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes()
        {
            var exception = new BuilderUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes)
            {
                ExceptionCode = "Client-Builder-49E074A4",
                ResourceKey = "YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder.ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
	}
}
