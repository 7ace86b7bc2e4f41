/*
 * Builds exceptions for CellListTemplateDesigner failures, each recording an error code plus the
 * resource group, file and key its text belongs to. The constructors give every instance the
 * generic key "DynamicMessage" and code "Client-CellListTemplateDesigner-0000000", which the
 * WithMessage factories keep along with the caller's text. Each of the three named factories does
 * the following: it reads a localized message from PelneRexExceptions.CellListTemplateDesigner and
 * replaces the code and key with its own. When that resource class's Culture is not reported as
 * the invariant UI culture, it also stores the invariant-culture text. It then returns what
 * AddMetadata yields.
 */
using System;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// User friendly error messages for CellListTemplateDesigner.
    /// </summary>
    public partial class CellListTemplateDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same four values, so an instance has the generic
        /// defaults whichever constructor made it. Instances from the WithMessage factories keep
        /// them, while the named factories overwrite all four.
        /// </summary>
        public CellListTemplateDesignerPelneRexException()
        {
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        public CellListTemplateDesignerPelneRexException(string message) : base(message)
        {
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        /// <summary>
        /// Every named factory uses this overload, so the caught exception reaches the base
        /// constructor together with the localized message.
        /// </summary>
        public CellListTemplateDesignerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "CellListTemplateDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }
        #pragma warning disable CS0618 // Type or member is obsolete
        /// <summary>
        /// The attribute arguments are, in order: the full code, its suffix, the group, the
        /// resource file, the factory name and the class name. The full code is group, file and
        /// suffix joined by hyphens, and it equals the ExceptionCode the constructors give this
        /// factory's instance.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-0000000", "0000000", "Client", "CellListTemplateDesigner", "WithMessage", "CellListTemplateDesignerPelneRexException")]
        public static CellListTemplateDesignerPelneRexException WithMessage(string message)
        {
            return new CellListTemplateDesignerPelneRexException(message).AddMetadata<CellListTemplateDesignerPelneRexException>();
        }

        public static CellListTemplateDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new CellListTemplateDesignerPelneRexException(message, exception).AddMetadata<CellListTemplateDesignerPelneRexException>();
        }
        #pragma warning restore CS0618 // Type or member is obsolete
        [ExceptionDisplay("Client-CellListTemplateDesigner-259E8EC9", "259E8EC9", "Client", "CellListTemplateDesigner", "FailedToUpdateListOfAvailableselectedValuesForSelectionDimension", "CellListTemplateDesignerPelneRexException")]
        public static CellListTemplateDesignerPelneRexException FailedToUpdateListOfAvailableselectedValuesForSelectionDimension(Exception exception)
        {
            var message = PelneRexExceptions.CellListTemplateDesigner.FailedToUpdateListOfAvailableselectedValuesForSelectionDimension;
            // Initializer assignments run after the constructor body, so they replace its
            // defaults: ExceptionCode goes from "Client-CellListTemplateDesigner-0000000" to
            // "Client-CellListTemplateDesigner-259E8EC9" and ResourceKey from "DynamicMessage" to
            // this factory's name.
            var result = new CellListTemplateDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-259E8EC9",
                ResourceKey = "FailedToUpdateListOfAvailableselectedValuesForSelectionDimension",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            // When the check on Culture reports the invariant UI culture, InvariantMessage is not
            // assigned here at all.
            if (!PelneRexExceptions.CellListTemplateDesigner.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture reads the invariant resources, so the text
                // comes back untranslated.
                result.InvariantMessage = PelneRexExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToUpdateListOfAvailableselectedValuesForSelectionDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after every property is set, and its result is returned
            // as CellListTemplateDesignerPelneRexException to match the declared return type.
            return result.AddMetadata<CellListTemplateDesignerPelneRexException>();
        }

        [ExceptionDisplay("Client-CellListTemplateDesigner-4D2E514F", "4D2E514F", "Client", "CellListTemplateDesigner", "FailedToUpdateListOfSelectedValues", "CellListTemplateDesignerPelneRexException")]
        public static CellListTemplateDesignerPelneRexException FailedToUpdateListOfSelectedValues(Exception exception)
        {
            var message = PelneRexExceptions.CellListTemplateDesigner.FailedToUpdateListOfSelectedValues;
            var result = new CellListTemplateDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-4D2E514F",
                ResourceKey = "FailedToUpdateListOfSelectedValues",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.CellListTemplateDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToUpdateListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<CellListTemplateDesignerPelneRexException>();
        }

        [ExceptionDisplay("Client-CellListTemplateDesigner-DA19C2AF", "DA19C2AF", "Client", "CellListTemplateDesigner", "FailedToUpdateListOfSelectedValuesForDimensionProvided", "CellListTemplateDesignerPelneRexException")]
        public static CellListTemplateDesignerPelneRexException FailedToUpdateListOfSelectedValuesForDimensionProvided(Exception exception)
        {
            var message = PelneRexExceptions.CellListTemplateDesigner.FailedToUpdateListOfSelectedValuesForDimensionProvided;
            var result = new CellListTemplateDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-CellListTemplateDesigner-DA19C2AF",
                ResourceKey = "FailedToUpdateListOfSelectedValuesForDimensionProvided",
                ResourceFileName = "CellListTemplateDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.CellListTemplateDesigner.Culture.IsInvariantUICulture())
            {
                // The key string here must match the property read above and the ResourceKey in
                // the initializer, since each spells the same entry name separately.
                result.InvariantMessage = PelneRexExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToUpdateListOfSelectedValuesForDimensionProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<CellListTemplateDesignerPelneRexException>();
        }
    }
}
