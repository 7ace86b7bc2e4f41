/*
 * Builds user-facing exceptions for the cell list template designer, pairing each failure with an
 * exception code, a resource key and the "CellListTemplateDesigner" file in the "Client" group.
 * The constructors set defaults for free text, and WithMessage wraps them. Each named factory
 * takes its message from the CellListTemplateDesigner resource class and overrides the code and
 * key through an object initializer. It adds the invariant-culture text when the resource Culture
 * is not invariant and returns what AddMetadata gives back. Most factories also take the causing
 * exception, but the dimension-attribute and data-type factories take none.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Only ExceptionCode and ResourceKey vary between instances, because every constructor and
    /// factory sets the same group and file name.
    /// </summary>
    public class CellListTemplateDesignerUserException : UserException
    {
        /// <summary>
        /// These defaults are shared by all three constructors. They stay in place for WithMessage,
        /// which never overrides them: the key is "DynamicMessage" and the code is
        /// "Client-CellListTemplateDesigner-0000000".
        /// </summary>
        public CellListTemplateDesignerUserException() : base()
        {
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        /// <summary>
        /// The message goes to the base unchanged and is not validated.
        /// </summary>
        public CellListTemplateDesignerUserException(string message) : base(message)
        {
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }
        
        /// <summary>
        /// Keeping inner as the inner exception lets the underlying failure still be inspected
        /// after wrapping.
        /// </summary>
        public CellListTemplateDesignerUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }
        
        /// <summary>
        /// The attribute lists the full code, its suffix "0000000", the group, the file, the method
        /// name and the type name, all matching the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-0000000", "0000000", "Client", "CellListTemplateDesigner", "WithMessage", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException WithMessage(string message)
        {
            // The exception is returned, not thrown, so the caller decides when to throw the value
            // AddMetadata returns.
            return new CellListTemplateDesignerUserException(message).AddMetadata();
        }
    
        /// <summary>
        /// This overload wraps an exception with caller-supplied text, and the code and key stay at
        /// the constructor defaults.
        /// </summary>
        public static CellListTemplateDesignerUserException WithMessage(string message, System.Exception exception)
        {
            return new CellListTemplateDesignerUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute and the ExceptionCode below share the suffix "B336F3C2". When one is
        /// edited, the other, the resource key and the method name in the attribute move together.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-B336F3C2", "B336F3C2", "Client", "CellListTemplateDesigner", "FailedToAcceptChangesMadeToSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToAcceptChangesMadeToSelectedDimension(System.Exception exception)
        {
            // The initializer runs after the two-argument constructor, so its code and key replace
            // the defaults. The message and inner exception still come from the constructor call.
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToAcceptChangesMadeToSelectedDimension, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-B336F3C2",
                ResourceKey = "FailedToAcceptChangesMadeToSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                // GetString is called with the invariant culture, so the lookup uses the invariant
                // resources rather than the Culture property. It returns null when the key is
                // absent.
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToAcceptChangesMadeToSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata comes last, after InvariantMessage is settled, so no property is
            // assigned after it in this factory.
            return userException.AddMetadata();
        }

        /// <summary>
        /// The code joins "Client", "CellListTemplateDesigner" and "455962CA" with hyphens, which
        /// gives the ExceptionCode set below.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-455962CA", "455962CA", "Client", "CellListTemplateDesigner", "FailedToAddAllValuesToSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToAddAllValuesToSelectedDimension(System.Exception exception)
        {
            // The message text is read from the resource property when the factory runs, not when
            // the exception is later shown.
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToAddAllValuesToSelectedDimension, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-455962CA",
                ResourceKey = "FailedToAddAllValuesToSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // When the check reports an invariant culture, this factory does not assign
            // InvariantMessage at all.
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToAddAllValuesToSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// This follows the same shape as the factories above, under the suffix "607E6D70", and it
        /// keeps the caller's exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-607E6D70", "607E6D70", "Client", "CellListTemplateDesigner", "FailedToAddCustomSelectedValueToSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToAddCustomSelectedValueToSelectedDimension(System.Exception exception)
        {
            // The property read here and the ResourceKey string name the same entry, which keeps
            // Message and InvariantMessage in step.
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToAddCustomSelectedValueToSelectedDimension, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-607E6D70",
                ResourceKey = "FailedToAddCustomSelectedValueToSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToAddCustomSelectedValueToSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// The suffix "9CE4905D" distinguishes this plain selected-value failure from the
        /// custom-value factory above it.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-9CE4905D", "9CE4905D", "Client", "CellListTemplateDesigner", "FailedToAddSelectedValueToSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToAddSelectedValueToSelectedDimension(System.Exception exception)
        {
            // The exception is passed straight to the base as the inner exception and is not
            // checked for null here.
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToAddSelectedValueToSelectedDimension, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-9CE4905D",
                ResourceKey = "FailedToAddSelectedValueToSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // The guard reads the resource class's static Culture, which is shared by every
            // factory in this class.
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToAddSelectedValueToSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// The attribute method name, the ResourceKey and the resource property must all spell the
        /// same identifier for lookups to agree.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-F5B36A8C", "F5B36A8C", "Client", "CellListTemplateDesigner", "FailedToCancelEditLoadingValuesForSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToCancelEditLoadingValuesForSelectedDimension(System.Exception exception)
        {
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToCancelEditLoadingValuesForSelectedDimension, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-F5B36A8C",
                ResourceKey = "FailedToCancelEditLoadingValuesForSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // The invariant lookup uses the same key string as ResourceKey, so both identify one
            // resource entry.
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToCancelEditLoadingValuesForSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// The code "Client-CellListTemplateDesigner-C5A263B3" comes from the attribute's group,
        /// file and suffix arguments joined by hyphens.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-C5A263B3", "C5A263B3", "Client", "CellListTemplateDesigner", "FailedToCopySelectedValuesToClipboard", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToCopySelectedValuesToClipboard(System.Exception exception)
        {
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToCopySelectedValuesToClipboard, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-C5A263B3",
                ResourceKey = "FailedToCopySelectedValuesToClipboard",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToCopySelectedValuesToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// This factory pairs with the copy factory above but has its own suffix "AC047D16" and its
        /// own resource key.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-AC047D16", "AC047D16", "Client", "CellListTemplateDesigner", "FailedToPasteClipboardAsSelectedValues", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToPasteClipboardAsSelectedValues(System.Exception exception)
        {
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToPasteClipboardAsSelectedValues, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-AC047D16",
                ResourceKey = "FailedToPasteClipboardAsSelectedValues",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // For a non-invariant Culture the exception carries two texts: the localized Message
            // and the invariant copy stored below.
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// ResourceKey is the exact string GetString looks up, so it must stay identical to the
        /// resource property name read in the constructor.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-6B705B22", "6B705B22", "Client", "CellListTemplateDesigner", "FailedToRemoveTheeCustomSelectedValueFromSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToRemoveTheeCustomSelectedValueFromSelectedDimension(System.Exception exception)
        {
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToRemoveTheeCustomSelectedValueFromSelectedDimension, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-6B705B22",
                ResourceKey = "FailedToRemoveTheeCustomSelectedValueFromSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToRemoveTheeCustomSelectedValueFromSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The value returned by AddMetadata is typed as this exception class, which lets
            // callers throw it directly.
            return userException.AddMetadata();
        }

        /// <summary>
        /// This factory takes no exception, so it uses the one-argument constructor and leaves the
        /// inner exception empty.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-58B956F1", "58B956F1", "Client", "CellListTemplateDesigner", "FailedToRetrieveValuesForDimensionAttribute", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToRetrieveValuesForDimensionAttribute()
        {
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToRetrieveValuesForDimensionAttribute)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-58B956F1",
                ResourceKey = "FailedToRetrieveValuesForDimensionAttribute",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                // The lookup result is null if the invariant resources lack this key.
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToRetrieveValuesForDimensionAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// This factory has the suffix "B3608DA6" and a separate key from the cancel-loading
        /// factory, even though both concern loading values for the selected dimension.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-B3608DA6", "B3608DA6", "Client", "CellListTemplateDesigner", "FailedToStartLoadingValuesForSelectedDimension", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException FailedToStartLoadingValuesForSelectedDimension(System.Exception exception)
        {
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.FailedToStartLoadingValuesForSelectedDimension, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-B3608DA6",
                ResourceKey = "FailedToStartLoadingValuesForSelectedDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("FailedToStartLoadingValuesForSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Like the dimension-attribute factory, this one has no inner exception. Its code is
        /// "Client-CellListTemplateDesigner-3A19D911".
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-3A19D911", "3A19D911", "Client", "CellListTemplateDesigner", "OneOfValuesCouldNotBeConvertedToCorrectDataType", "CellListTemplateDesignerUserException")]
        public static CellListTemplateDesignerUserException OneOfValuesCouldNotBeConvertedToCorrectDataType()
        {
            var userException = new CellListTemplateDesignerUserException(CellListTemplateDesigner.OneOfValuesCouldNotBeConvertedToCorrectDataType)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-3A19D911",
                ResourceKey = "OneOfValuesCouldNotBeConvertedToCorrectDataType",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CellListTemplateDesigner.Culture))
            {
                // The invariant text is stored alongside the localized Message rather than
                // replacing it.
                userException.InvariantMessage = CellListTemplateDesigner.ResourceManager.GetString("OneOfValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // All property assignments are complete before AddMetadata, so the returned instance
            // has its final code, key and messages.
            return userException.AddMetadata();
        }
    }
}

#pragma warning restore 1591
