/*
 * Builds user exceptions for the cell list template designer area, following the same pattern as
 * the other client exception classes. Each factory picks one resource key from the
 * CellListTemplateDesigner accessor and tags the exception with group "Client", file
 * "CellListTemplateDesigner" and a code laid out as group-file-suffix. It then returns the
 * exception after AddMetadata. Factories for a failed user action take the caught exception and
 * nest it as the inner exception; those for a condition found while handling values take no
 * argument. The constructors set only a generic "DynamicMessage" identity, which every factory
 * except WithMessage overwrites in its object initializer.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;

    using System;

    /// <summary>
    /// The exception that is thrown when a(n) UserException_CellListTemplateDesignerUserException error occurs.
    /// </summary>
    
    public class CellListTemplateDesignerUserException : PelneRex.Shared.Exceptions.UserException
    {
        /// <inheritdoc />
        public CellListTemplateDesignerUserException()
            : base()
        {
            // These are set after the base constructor, so they take precedence over base
            // defaults. A factory's object initializer runs later still and replaces them in turn.
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // Worked example: "Client" + "-" + "CellListTemplateDesigner" + "-" + "0000000" gives
            // this code. The keyed factories below use the same layout with their own suffix.
            this.ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        /// <inheritdoc />
        public CellListTemplateDesignerUserException(String message)
            : base(message)
        {
            // The caller's message goes to the base as is. ResourceKey stays "DynamicMessage"
            // because this text is not looked up in resources.
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        /// <inheritdoc />
        public CellListTemplateDesignerUserException(String message, Exception inner)
            : base(message, inner)
        {
            // The inner exception goes to the base unchanged, so the underlying failure stays
            // available to whoever handles this one.
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        /// <summary>
        /// Creates a new instance of <see cref="CellListTemplateDesignerUserException"/> with the given custom message <paramref name="message"/>.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-0000000", "0000000", "Client", "CellListTemplateDesigner", "WithMessage", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException WithMessage(String message)
        {
            // Used where no specific resource key fits. The result keeps the constructor's generic
            // identity and has AddMetadata applied before it is returned.
            return new CellListTemplateDesignerUserException(message).AddMetadata();
        }

        /// <summary>
        /// Creates a new instance of <see cref="CellListTemplateDesignerUserException"/> with the given custom message <paramref name="message"/> and given inner <paramref name="exception"/>.
        /// </summary>
        public static CellListTemplateDesignerUserException WithMessage(String message, Exception exception)
        {
            // Like the one-argument WithMessage, but the caught exception is kept as the inner
            // exception; the identity stays generic.
            return new CellListTemplateDesignerUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Unable to accept the changes made to the selected dimension.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-B336F3C2", "B336F3C2", "Client", "CellListTemplateDesigner", "FailedToAcceptChangesMadeToSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToAcceptChangesMadeToSelectedDimension(Exception exception)
        {
            // The accessor property here and the ResourceKey string below name the same entry. If
            // one is renamed without the other, defaultMessage and InvariantMessage come from
            // different resources.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToAcceptChangesMadeToSelectedDimension;
            // The initializer changes ResourceKey from "DynamicMessage" to
            // "FailedToAcceptChangesMadeToSelectedDimension". It also changes ExceptionCode from
            // the 0000000 code to "Client-CellListTemplateDesigner-B336F3C2", the same string as
            // in the ExceptionDisplay attribute.
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-B336F3C2",
                ResourceKey = "FailedToAcceptChangesMadeToSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // The test uses the CellListTemplateDesigner accessor's Culture property, not a
            // culture passed in by the caller.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // Reads the same key under CultureInfo.InvariantCulture, so the exception carries
                // a culture-neutral copy next to the Message chosen by the accessor's culture.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToAcceptChangesMadeToSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs on the fully populated exception, and its return value is what the
            // caller receives.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unable to add all values to the selected dimension.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-455962CA", "455962CA", "Client", "CellListTemplateDesigner", "FailedToAddAllValuesToSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToAddAllValuesToSelectedDimension(Exception exception)
        {
            // Covers the add-all path. The caught exception from that operation becomes the inner
            // exception.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToAddAllValuesToSelectedDimension;
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-455962CA",
                ResourceKey = "FailedToAddAllValuesToSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // If the accessor's culture is invariant, InvariantMessage is not assigned here.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // The key string must match the ResourceKey set in the initializer above, or the
                // two texts describe different entries.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToAddAllValuesToSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result keeps the code "Client-CellListTemplateDesigner-455962CA" set in the
            // initializer.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unable to add the custom selected value to the selected dimension.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-607E6D70", "607E6D70", "Client", "CellListTemplateDesigner", "FailedToAddCustomSelectedValueToSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToAddCustomSelectedValueToSelectedDimension(Exception exception)
        {
            // Covers adding a custom value rather than one picked from the dimension's existing
            // values; the caught exception is nested.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToAddCustomSelectedValueToSelectedDimension;
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-607E6D70",
                ResourceKey = "FailedToAddCustomSelectedValueToSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // GetString yields null when the invariant resources lack this key, and
                // InvariantMessage then ends up null.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToAddCustomSelectedValueToSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unable to add the selected value to the selected dimension.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-9CE4905D", "9CE4905D", "Client", "CellListTemplateDesigner", "FailedToAddSelectedValueToSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToAddSelectedValueToSelectedDimension(Exception exception)
        {
            // Covers adding a selected existing value, the counterpart of the custom-value factory
            // above, with the caught exception as inner.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToAddSelectedValueToSelectedDimension;
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-9CE4905D",
                ResourceKey = "FailedToAddSelectedValueToSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // The invariant lookup repeats the key as a literal, so renaming the key means
                // changing it here, in the initializer and in the attribute.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToAddSelectedValueToSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata comes after the optional invariant lookup, so it sees InvariantMessage
            // in its final state.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unable to cancel editing/loading values for the selected dimension.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-F5B36A8C", "F5B36A8C", "Client", "CellListTemplateDesigner", "FailedToCancelEditLoadingValuesForSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToCancelEditLoadingValuesForSelectedDimension(Exception exception)
        {
            // Covers both cancelling an edit and cancelling a load of values under one key, with
            // the caught exception as inner.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToCancelEditLoadingValuesForSelectedDimension;
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-F5B36A8C",
                ResourceKey = "FailedToCancelEditLoadingValuesForSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // Skipped when the accessor is already invariant, which saves a second resource lookup
            // for the same text.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToCancelEditLoadingValuesForSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with code "Client-CellListTemplateDesigner-F5B36A8C".
            return userException.AddMetadata();
        }

        /// <summary>
        /// Was unable to copy the selected values to the clipboard.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-C5A263B3", "C5A263B3", "Client", "CellListTemplateDesigner", "FailedToCopySelectedValuesToClipboard", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToCopySelectedValuesToClipboard(Exception exception)
        {
            // Covers a clipboard copy failure. The caught exception is kept, so the cause stays
            // inspectable through InnerException.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToCopySelectedValuesToClipboard;
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-C5A263B3",
                ResourceKey = "FailedToCopySelectedValuesToClipboard",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // The invariant copy uses the same key as ResourceKey.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToCopySelectedValuesToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unable to paste clipboard as selected values.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-AC047D16", "AC047D16", "Client", "CellListTemplateDesigner", "FailedToPasteClipboardAsSelectedValues", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToPasteClipboardAsSelectedValues(Exception exception)
        {
            // Covers the paste direction, the reverse of the copy factory above, again wrapping
            // the caught exception.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToPasteClipboardAsSelectedValues;
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-AC047D16",
                ResourceKey = "FailedToPasteClipboardAsSelectedValues",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // The invariant text is fetched under CultureInfo.InvariantCulture regardless of
                // the accessor's current culture.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unable to remove thee custom selected value from the selected dimension.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-6B705B22", "6B705B22", "Client", "CellListTemplateDesigner", "FailedToRemoveTheeCustomSelectedValueFromSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToRemoveTheeCustomSelectedValueFromSelectedDimension(Exception exception)
        {
            // The ResourceKey string, the accessor property and the ExceptionDisplay key argument
            // are one identifier and must stay identical character for character.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToRemoveTheeCustomSelectedValueFromSelectedDimension;
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-6B705B22",
                ResourceKey = "FailedToRemoveTheeCustomSelectedValueFromSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // The invariant lookup uses that same identifier, so any mismatch yields a null
                // InvariantMessage.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToRemoveTheeCustomSelectedValueFromSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Was unable to retrieve values for dimension attribute.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-58B956F1", "58B956F1", "Client", "CellListTemplateDesigner", "FailedToRetrieveValuesForDimensionAttribute", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToRetrieveValuesForDimensionAttribute()
        {
            // Takes no parameter. The retrieval failure is reported without an inner exception, so
            // the message-only constructor is used.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToRetrieveValuesForDimensionAttribute;
            var userException = new CellListTemplateDesignerUserException(defaultMessage)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-58B956F1",
                ResourceKey = "FailedToRetrieveValuesForDimensionAttribute",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // Even without an inner exception, the invariant copy of the text is captured the
                // same way.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToRetrieveValuesForDimensionAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned with code "Client-CellListTemplateDesigner-58B956F1".
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unable to start loading values for the selected dimension.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-B3608DA6", "B3608DA6", "Client", "CellListTemplateDesigner", "FailedToStartLoadingValuesForSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToStartLoadingValuesForSelectedDimension(Exception exception)
        {
            // Covers a failure at the start of loading, separate from the cancel case above, with
            // the caught exception as inner.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.FailedToStartLoadingValuesForSelectedDimension;
            var userException = new CellListTemplateDesignerUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-B3608DA6",
                ResourceKey = "FailedToStartLoadingValuesForSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // The check depends only on the accessor's Culture, not on the state of the load.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToStartLoadingValuesForSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied here as in every other factory in this class.
            return userException.AddMetadata();
        }

        /// <summary>
        /// One of the values could not be converted to the correct data type.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-3A19D911", "3A19D911", "Client", "CellListTemplateDesigner", "OneOfValuesCouldNotBeConvertedToCorrectDataType", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException OneOfValuesCouldNotBeConvertedToCorrectDataType()
        {
            // Also takes no parameter. It is raised for a value that could not be converted, not
            // for a caught exception, so no inner exception is attached.
            var defaultMessage = UserExceptions.CellListTemplateDesigner.OneOfValuesCouldNotBeConvertedToCorrectDataType;
            var userException = new CellListTemplateDesignerUserException(defaultMessage)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-3A19D911",
                ResourceKey = "OneOfValuesCouldNotBeConvertedToCorrectDataType",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CellListTemplateDesigner.Culture))
            {
                // The invariant text is looked up under the same key assigned to ResourceKey
                // above.
                userException.InvariantMessage = UserExceptions.CellListTemplateDesigner.ResourceManager.GetString("OneOfValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, the AddMetadata result is returned typed as
            // CellListTemplateDesignerUserException, so callers can throw it directly.
            return userException.AddMetadata();
        }
    }
}
