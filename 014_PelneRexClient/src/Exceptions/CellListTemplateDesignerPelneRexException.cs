/*
 * Builds client-side exceptions for the CellListTemplateDesigner area. Each one is tagged with a
 * code, a resource key, a resource file name and a resource group name. The constructors stamp the
 * generic DynamicMessage key and the code ending in 0000000, and the WithMessage factories keep
 * those defaults for caller-supplied text. Each named factory takes its text from
 * PelneRexExceptions.CellListTemplateDesigner, overwrites the code and key, and may add the
 * invariant-culture text. Every factory ends by passing the finished object through AddMetadata
 * and returning the result.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every code string set in this class has the form Client-CellListTemplateDesigner-suffix,
    /// where the suffix is the second ExceptionDisplay argument, so the code, the attribute and the
    /// resource key are kept as matching literals.
    /// </summary>
    public class CellListTemplateDesignerPelneRexException : PelneRexException
    {
        public CellListTemplateDesignerPelneRexException()
            : base()
        {
            // All three constructors assign the same four values, so an instance made with new
            // instead of a factory still reports the DynamicMessage key and the zero-suffixed
            // code.
            this.ResourceFileName = "CellListTemplateDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        public CellListTemplateDesignerPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "CellListTemplateDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        /// <summary>
        /// The named factories all come through this overload, handing the caught exception to the
        /// base constructor as inner.
        /// </summary>
        public CellListTemplateDesignerPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "CellListTemplateDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-CellListTemplateDesigner-0000000";
        }

        /// <summary>
        /// The attribute arguments repeat what this factory produces: the code, its suffix, the
        /// group, the file, the factory name and the class name.
        /// </summary>
        [ExceptionDisplay("Client-CellListTemplateDesigner-0000000", "0000000", "Client", "CellListTemplateDesigner", "WithMessage", "CellListTemplateDesignerPelneRexException")]
        public static CellListTemplateDesignerPelneRexException WithMessage(string message)
        {
            // No resource lookup happens here: the caller's message is the message, and this class
            // assigns no InvariantMessage.
            return new CellListTemplateDesignerPelneRexException(message).AddMetadata();
        }

        public static CellListTemplateDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new CellListTemplateDesignerPelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Client-CellListTemplateDesigner-259E8EC9", "259E8EC9", "Client", "CellListTemplateDesigner", "FailedToUpdateListOfAvailableselectedValuesForSelectionDimension", "CellListTemplateDesignerPelneRexException")]
        public static CellListTemplateDesignerPelneRexException FailedToUpdateListOfAvailableselectedValuesForSelectionDimension(Exception exception)
        {
            // For example, FailedToUpdateListOfAvailableselectedValuesForSelectionDimension(inner)
            // yields ExceptionCode Client-CellListTemplateDesigner-259E8EC9 and a ResourceKey
            // equal to the method name, with inner passed to the base constructor.
            var ex = new CellListTemplateDesignerPelneRexException(PelneRexExceptions.CellListTemplateDesigner.FailedToUpdateListOfAvailableselectedValuesForSelectionDimension, exception);
            ex.ExceptionCode = "Client-CellListTemplateDesigner-259E8EC9";
            ex.ResourceKey = "FailedToUpdateListOfAvailableselectedValuesForSelectionDimension";
            ex.ResourceFileName = "CellListTemplateDesigner";
            ex.ResourceGroupName = "Client";
            // The invariant-culture copy is fetched only when IsInvariantUICulture returns false
            // for the resource class's Culture; otherwise InvariantMessage keeps whatever value
            // the base type gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.CellListTemplateDesigner.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToUpdateListOfAvailableselectedValuesForSelectionDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called after every field is set, so the object it receives already
            // carries the final code and key.
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-CellListTemplateDesigner-4D2E514F", "4D2E514F", "Client", "CellListTemplateDesigner", "FailedToUpdateListOfSelectedValues", "CellListTemplateDesignerPelneRexException")]
        public static CellListTemplateDesignerPelneRexException FailedToUpdateListOfSelectedValues(Exception exception)
        {
            // The steps match the factory above, with code suffix 4D2E514F; the name given to
            // GetString must match the resource property read on this line.
            var ex = new CellListTemplateDesignerPelneRexException(PelneRexExceptions.CellListTemplateDesigner.FailedToUpdateListOfSelectedValues, exception);
            ex.ExceptionCode = "Client-CellListTemplateDesigner-4D2E514F";
            ex.ResourceKey = "FailedToUpdateListOfSelectedValues";
            ex.ResourceFileName = "CellListTemplateDesigner";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.CellListTemplateDesigner.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToUpdateListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-CellListTemplateDesigner-DA19C2AF", "DA19C2AF", "Client", "CellListTemplateDesigner", "FailedToUpdateListOfSelectedValuesForDimensionProvided", "CellListTemplateDesignerPelneRexException")]
        public static CellListTemplateDesignerPelneRexException FailedToUpdateListOfSelectedValuesForDimensionProvided(Exception exception)
        {
            // The same sequence runs for suffix DA19C2AF; ResourceKey and the GetString name are
            // one literal, so the stored key and the looked-up invariant text point at one
            // resource entry.
            var ex = new CellListTemplateDesignerPelneRexException(PelneRexExceptions.CellListTemplateDesigner.FailedToUpdateListOfSelectedValuesForDimensionProvided, exception);
            ex.ExceptionCode = "Client-CellListTemplateDesigner-DA19C2AF";
            ex.ResourceKey = "FailedToUpdateListOfSelectedValuesForDimensionProvided";
            ex.ResourceFileName = "CellListTemplateDesigner";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.CellListTemplateDesigner.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.CellListTemplateDesigner.ResourceManager.GetString("FailedToUpdateListOfSelectedValuesForDimensionProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
