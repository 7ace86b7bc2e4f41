/*
 * Builds user-facing exceptions for metric-calculation failures, tied to the MetricCalculation
 * resource file in the Shared group. Constructors set the generic DynamicMessage key and the code
 * Shared-MetricCalculation-0000000. Each named factory reads its text from the MetricCalculation
 * resource class, replaces the key and code through an object initializer, and adds an
 * invariant-culture copy when the resource culture is not invariant. It then returns what
 * AddMetadata gives back. Apart from WithMessage, every factory takes no arguments, so no value is
 * formatted into these messages; each call builds a new instance, and only the static
 * MetricCalculation.Culture is shared between calls.
 */
using System;
using System.Text;
using System.Resources;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Every instance carries the resource file MetricCalculation and the group Shared; only
    /// ResourceKey and ExceptionCode differ between the factories below.
    /// </summary>
    public class MetricCalculationUserException : UserException
    {
        /// <summary>
        /// Each constructor sets the same four defaults after its base constructor, so an instance
        /// created directly reports the key DynamicMessage and the code
        /// Shared-MetricCalculation-0000000 until something overrides them.
        /// </summary>
        public MetricCalculationUserException() : base()
        {
            ResourceFileName = "MetricCalculation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-MetricCalculation-0000000";
        }

        /// <summary>
        /// The caller's text becomes the exception message through base(message), while ResourceKey
        /// stays DynamicMessage instead of naming a resource entry.
        /// </summary>
        public MetricCalculationUserException(String message) : base(message)
        {
            ResourceFileName = "MetricCalculation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-MetricCalculation-0000000";
        }

        /// <summary>
        /// Sets the same defaults as above and chains the inner exception, so the original failure
        /// stays reachable through InnerException.
        /// </summary>
        public MetricCalculationUserException(String message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "MetricCalculation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-MetricCalculation-0000000";
        }

        /// <summary>
        /// The first attribute argument is the full code, built from the group, the file and the
        /// second argument joined by hyphens: Shared + MetricCalculation + 0000000 gives
        /// Shared-MetricCalculation-0000000, the same code the constructors set.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-0000000", "0000000", "Shared", "MetricCalculation", "WithMessage", "MetricCalculationUserException")]
        public static MetricCalculationUserException WithMessage(string message)
        {
            // All WithMessage instances share the code 0000000, so they can be told apart only by
            // their message text.
            return new MetricCalculationUserException(message).AddMetadata<MetricCalculationUserException>();
        }

        /// <summary>
        /// Wraps a caught exception while keeping the generic code and key. The caller gets the
        /// result of AddMetadata, not the bare instance.
        /// </summary>
        public static MetricCalculationUserException WithMessage(string message, Exception exception)
        {
            return new MetricCalculationUserException(message, exception).AddMetadata<MetricCalculationUserException>();
        }

        [ExceptionDisplay("Shared-MetricCalculation-1CD23736", "1CD23736", "Shared", "MetricCalculation", "ChoiceTypeNotRecognized", "MetricCalculationUserException")]
        public static MetricCalculationUserException ChoiceTypeNotRecognized()
        {
            // The text is read through the resource class, so it follows MetricCalculation.Culture
            // at the time of the call: the same factory can produce different Message text under
            // different cultures while ExceptionCode stays fixed.
            String defaultMessage = MetricCalculation.ChoiceTypeNotRecognized;
            // The object initializer runs after the constructor, so these values replace the
            // DynamicMessage defaults. ResourceFileName and ResourceGroupName repeat the
            // constructor's values, so only ExceptionCode and ResourceKey actually change.
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-1CD23736", ResourceKey = @"ChoiceTypeNotRecognized", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            // InvariantMessage is set only when the resource culture is not the invariant UI
            // culture; otherwise it keeps whatever value the base class gives it.
            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                // GetString returns null for a key with no resource entry, and InvariantMessage
                // then becomes null; since nothing is formatted here, no exception results.
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("ChoiceTypeNotRecognized", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // AddMetadata is called only after the code, the key and both messages are set, so any
            // metadata it derives from them reflects the final values.
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The suffix 56493E42 in the second argument must equal the tail of the ExceptionCode set
        /// in the initializer below; otherwise the code named in the attribute and the code on the
        /// instance would differ.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-56493E42", "56493E42", "Shared", "MetricCalculation", "DivideByZeroError", "MetricCalculationUserException")]
        public static MetricCalculationUserException DivideByZeroError()
        {
            String defaultMessage = MetricCalculation.DivideByZeroError;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-56493E42", ResourceKey = @"DivideByZeroError", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("DivideByZeroError", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The method name, the attribute's fifth argument, the resource property, ResourceKey and
        /// the GetString key are the same string here, as in every named factory. Renaming
        /// FailedToCalculateIRRForCashFlowSeriesProvided therefore means changing all five
        /// together.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-7F5F9039", "7F5F9039", "Shared", "MetricCalculation", "FailedToCalculateIRRForCashFlowSeriesProvided", "MetricCalculationUserException")]
        public static MetricCalculationUserException FailedToCalculateIRRForCashFlowSeriesProvided()
        {
            String defaultMessage = MetricCalculation.FailedToCalculateIRRForCashFlowSeriesProvided;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-7F5F9039", ResourceKey = @"FailedToCalculateIRRForCashFlowSeriesProvided", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("FailedToCalculateIRRForCashFlowSeriesProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The third, fourth and sixth attribute arguments restate the group, the file and the
        /// class name. They match the initializer's ResourceGroupName and ResourceFileName and the
        /// class this factory belongs to.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-52D300DF", "52D300DF", "Shared", "MetricCalculation", "IllegalOperatorUsedWithModeChoiceMetric", "MetricCalculationUserException")]
        public static MetricCalculationUserException IllegalOperatorUsedWithModeChoiceMetric()
        {
            // The text is used as it stands: with no String.Format call, any braces in this
            // resource text are left alone rather than treated as placeholders.
            String defaultMessage = MetricCalculation.IllegalOperatorUsedWithModeChoiceMetric;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-52D300DF", ResourceKey = @"IllegalOperatorUsedWithModeChoiceMetric", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("IllegalOperatorUsedWithModeChoiceMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The code Shared-MetricCalculation-56C969D0 is Shared + MetricCalculation + 56C969D0,
        /// matching the attribute's second argument.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-56C969D0", "56C969D0", "Shared", "MetricCalculation", "InputValueToLogarithmMustBeGreaterThanZero", "MetricCalculationUserException")]
        public static MetricCalculationUserException InputValueToLogarithmMustBeGreaterThanZero()
        {
            String defaultMessage = MetricCalculation.InputValueToLogarithmMustBeGreaterThanZero;
            // The @ prefix makes the key a verbatim literal; with no backslashes or quotes inside
            // it, the key is just the identifier text.
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-56C969D0", ResourceKey = @"InputValueToLogarithmMustBeGreaterThanZero", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("InputValueToLogarithmMustBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// Takes no arguments, so nothing from the calling calculation reaches the text or the
        /// code; two calls produce instances with equal code, key and messages.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-9981ADBC", "9981ADBC", "Shared", "MetricCalculation", "IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows", "MetricCalculationUserException")]
        public static MetricCalculationUserException IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows()
        {
            String defaultMessage = MetricCalculation.IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-9981ADBC", ResourceKey = @"IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                // InvariantMessage comes from the invariant resources while Message came from
                // MetricCalculation.Culture, so under a non-invariant culture the instance holds
                // two texts for the same key.
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// Each call builds a new instance, so a caller can throw the result without affecting
        /// later calls.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-81CD679E", "81CD679E", "Shared", "MetricCalculation", "IRRCalculationRequiresCashflowSummaryGroup", "MetricCalculationUserException")]
        public static MetricCalculationUserException IRRCalculationRequiresCashflowSummaryGroup()
        {
            String defaultMessage = MetricCalculation.IRRCalculationRequiresCashflowSummaryGroup;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-81CD679E", ResourceKey = @"IRRCalculationRequiresCashflowSummaryGroup", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("IRRCalculationRequiresCashflowSummaryGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        [ExceptionDisplay("Shared-MetricCalculation-A315B0A7", "A315B0A7", "Shared", "MetricCalculation", "IRRCalculationRequiresFirstCashFlowToBeLessThanZero", "MetricCalculationUserException")]
        public static MetricCalculationUserException IRRCalculationRequiresFirstCashFlowToBeLessThanZero()
        {
            String defaultMessage = MetricCalculation.IRRCalculationRequiresFirstCashFlowToBeLessThanZero;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-A315B0A7", ResourceKey = @"IRRCalculationRequiresFirstCashFlowToBeLessThanZero", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("IRRCalculationRequiresFirstCashFlowToBeLessThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// Unlike WithMessage, this factory's text is fixed by the resource entry; callers choose
        /// the error only by choosing the factory.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-B5A06132", "B5A06132", "Shared", "MetricCalculation", "MetricFunctionIsMissingItsMetricTemplate", "MetricCalculationUserException")]
        public static MetricCalculationUserException MetricFunctionIsMissingItsMetricTemplate()
        {
            String defaultMessage = MetricCalculation.MetricFunctionIsMissingItsMetricTemplate;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-B5A06132", ResourceKey = @"MetricFunctionIsMissingItsMetricTemplate", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("MetricFunctionIsMissingItsMetricTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The attribute's first argument and the initializer's ExceptionCode both spell
        /// Shared-MetricCalculation-49835CA8. They are separate literals, so a change to one is not
        /// carried over to the other.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-49835CA8", "49835CA8", "Shared", "MetricCalculation", "MetricUsedByThisMetricCannotBeFound", "MetricCalculationUserException")]
        public static MetricCalculationUserException MetricUsedByThisMetricCannotBeFound()
        {
            String defaultMessage = MetricCalculation.MetricUsedByThisMetricCannotBeFound;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-49835CA8", ResourceKey = @"MetricUsedByThisMetricCannotBeFound", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("MetricUsedByThisMetricCannotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The one-argument constructor is used, so no exception is chained here;
        /// WithMessage(string, Exception) is the only factory in this class that takes one.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-9CAA9E0C", "9CAA9E0C", "Shared", "MetricCalculation", "MetricUsedByThisMetricHasReturnedAnError", "MetricCalculationUserException")]
        public static MetricCalculationUserException MetricUsedByThisMetricHasReturnedAnError()
        {
            String defaultMessage = MetricCalculation.MetricUsedByThisMetricHasReturnedAnError;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-9CAA9E0C", ResourceKey = @"MetricUsedByThisMetricHasReturnedAnError", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("MetricUsedByThisMetricHasReturnedAnError", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The declared return type is this class, so callers can catch the thrown result either as
        /// MetricCalculationUserException or as UserException.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-3660EA13", "3660EA13", "Shared", "MetricCalculation", "MoreThanOneSubPlanInteractionEndOnSameDay", "MetricCalculationUserException")]
        public static MetricCalculationUserException MoreThanOneSubPlanInteractionEndOnSameDay()
        {
            String defaultMessage = MetricCalculation.MoreThanOneSubPlanInteractionEndOnSameDay;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-3660EA13", ResourceKey = @"MoreThanOneSubPlanInteractionEndOnSameDay", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("MoreThanOneSubPlanInteractionEndOnSameDay", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        [ExceptionDisplay("Shared-MetricCalculation-5144EE26", "5144EE26", "Shared", "MetricCalculation", "NoDiscountRateHasBeenConfigured", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoDiscountRateHasBeenConfigured()
        {
            String defaultMessage = MetricCalculation.NoDiscountRateHasBeenConfigured;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-5144EE26", ResourceKey = @"NoDiscountRateHasBeenConfigured", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("NoDiscountRateHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The suffix 8F91490C appears three times in this factory: inside the attribute's first
        /// argument, as its second argument, and inside ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-8F91490C", "8F91490C", "Shared", "MetricCalculation", "NoInputNumberHasBeenConfigured", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoInputNumberHasBeenConfigured()
        {
            String defaultMessage = MetricCalculation.NoInputNumberHasBeenConfigured;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-8F91490C", ResourceKey = @"NoInputNumberHasBeenConfigured", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("NoInputNumberHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// The code Shared-MetricCalculation-144DEC07 joins Shared, MetricCalculation and the
        /// suffix 144DEC07 with hyphens.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-144DEC07", "144DEC07", "Shared", "MetricCalculation", "NoNetCashFlowHasBeenConfigured", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoNetCashFlowHasBeenConfigured()
        {
            String defaultMessage = MetricCalculation.NoNetCashFlowHasBeenConfigured;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-144DEC07", ResourceKey = @"NoNetCashFlowHasBeenConfigured", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("NoNetCashFlowHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// Like every factory here, it calls AddMetadata with this class as the type argument, so
        /// every factory result goes through the same metadata step.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-BC975C12", "BC975C12", "Shared", "MetricCalculation", "NoRightHandSideExpressionHasBeenProvided", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoRightHandSideExpressionHasBeenProvided()
        {
            String defaultMessage = MetricCalculation.NoRightHandSideExpressionHasBeenProvided;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-BC975C12", ResourceKey = @"NoRightHandSideExpressionHasBeenProvided", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("NoRightHandSideExpressionHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        [ExceptionDisplay("Shared-MetricCalculation-3DDD6A3", "3DDD6A3", "Shared", "MetricCalculation", "NoTimePeriodHasBeenConfigured", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoTimePeriodHasBeenConfigured()
        {
            String defaultMessage = MetricCalculation.NoTimePeriodHasBeenConfigured;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-3DDD6A3", ResourceKey = @"NoTimePeriodHasBeenConfigured", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("NoTimePeriodHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
        
        
        /// <summary>
        /// A new factory copied from this one needs a MetricCalculation resource entry of the same
        /// name: the property read must exist for the code to compile, and GetString looks up the
        /// same key.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-E202FCD1", "E202FCD1", "Shared", "MetricCalculation", "UnableToCalculateSquareRootOfANegativeNumber", "MetricCalculationUserException")]
        public static MetricCalculationUserException UnableToCalculateSquareRootOfANegativeNumber()
        {
            String defaultMessage = MetricCalculation.UnableToCalculateSquareRootOfANegativeNumber;
            var exceptionInstance = new MetricCalculationUserException(defaultMessage) { ExceptionCode = "Shared-MetricCalculation-E202FCD1", ResourceKey = @"UnableToCalculateSquareRootOfANegativeNumber", ResourceFileName = "MetricCalculation", ResourceGroupName = "Shared" };

            if (!MetricCalculation.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = MetricCalculation.ResourceManager.GetString("UnableToCalculateSquareRootOfANegativeNumber", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MetricCalculationUserException>();
        }
    }
}
