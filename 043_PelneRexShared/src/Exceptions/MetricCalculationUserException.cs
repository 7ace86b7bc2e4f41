/*
 * Produces MetricCalculationUserException instances for the Shared group's MetricCalculation
 * resources: one parameterless static factory per resource key, plus a free-text WithMessage pair.
 * Each keyed factory reads the current-culture string from the MetricCalculation resource class as
 * Message. It overrides the constructor's DynamicMessage defaults with its own key and code in an
 * object initializer. It copies the invariant-culture text into InvariantMessage unless the
 * resource culture is already invariant, and returns the result of AddMetadata. None of the
 * factories throw, so callers throw the returned value. The ExceptionDisplay attribute on a
 * factory repeats its code, suffix, group, file, method and class names.
 */
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Codes here are Shared-MetricCalculation- plus a suffix, for example
    /// Shared-MetricCalculation-56493E42 for DivideByZeroError. The suffix is also the attribute's
    /// second argument, so the attribute, the full code and the suffix have to be edited together.
    /// </summary>
    public class MetricCalculationUserException : UserException
    {
        /// <summary>
        /// Each constructor leaves the instance in the dynamic-message state, with key
        /// DynamicMessage and suffix 0000000. An exception created directly, without a factory,
        /// therefore still carries file, group and code values.
        /// </summary>
        public MetricCalculationUserException()
        {
            ResourceFileName = "MetricCalculation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-MetricCalculation-0000000";
        }

        public MetricCalculationUserException(string message)
            : base(message)
        {
            ResourceFileName = "MetricCalculation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-MetricCalculation-0000000";
        }

        /// <summary>
        /// inner is handed to base(message, inner) unchanged, and the code stays the generic
        /// 0000000 one, because no resource key identifies the failure.
        /// </summary>
        public MetricCalculationUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "MetricCalculation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-MetricCalculation-0000000";
        }

        /// <summary>
        /// Only the text varies: message becomes Message verbatim, and no resource lookup happens.
        /// Unlike the keyed factories below, it does not set InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-0000000", "0000000", "Shared", "MetricCalculation", "WithMessage", "MetricCalculationUserException")]
        public static MetricCalculationUserException WithMessage(string message)
        {
            return new MetricCalculationUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, but the supplied exception is passed along as the
        /// inner exception. This is the only factory in this class that accepts a cause.
        /// </summary>
        public static MetricCalculationUserException WithMessage(string message, System.Exception exception)
        {
            return new MetricCalculationUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Reads resource entry ChoiceTypeNotRecognized as Message and assigns code
        /// Shared-MetricCalculation-1CD23736. That code is written both in the attribute and in the
        /// initializer, so the two copies must change together.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-1CD23736", "1CD23736", "Shared", "MetricCalculation", "ChoiceTypeNotRecognized", "MetricCalculationUserException")]
        public static MetricCalculationUserException ChoiceTypeNotRecognized()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ChoiceTypeNotRecognized)
            {
                ExceptionCode = "Shared-MetricCalculation-1CD23736",
                ResourceKey = "ChoiceTypeNotRecognized",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            // The invariant copy is fetched by a key string, so this literal must match the
            // resource property used for Message. Otherwise translated text would be paired with
            // an unrelated invariant entry, or with none.
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("ChoiceTypeNotRecognized", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Returns, without throwing, the exception for key DivideByZeroError with code
        /// Shared-MetricCalculation-56493E42. The factory takes no parameters, so the message
        /// cannot name the operands involved.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-56493E42", "56493E42", "Shared", "MetricCalculation", "DivideByZeroError", "MetricCalculationUserException")]
        public static MetricCalculationUserException DivideByZeroError()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.DivideByZeroError)
            {
                ExceptionCode = "Shared-MetricCalculation-56493E42",
                ResourceKey = "DivideByZeroError",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            // Skipped when the resource culture is invariant, because Message was then read from
            // the invariant resources already and InvariantMessage stays unset.
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("DivideByZeroError", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key FailedToCalculateIRRForCashFlowSeriesProvided, code
        /// Shared-MetricCalculation-7F5F9039. The cash flow series is not passed in, so the text is
        /// the fixed resource string and cannot describe the series.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-7F5F9039", "7F5F9039", "Shared", "MetricCalculation", "FailedToCalculateIRRForCashFlowSeriesProvided", "MetricCalculationUserException")]
        public static MetricCalculationUserException FailedToCalculateIRRForCashFlowSeriesProvided()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.FailedToCalculateIRRForCashFlowSeriesProvided)
            {
                ExceptionCode = "Shared-MetricCalculation-7F5F9039",
                ResourceKey = "FailedToCalculateIRRForCashFlowSeriesProvided",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("FailedToCalculateIRRForCashFlowSeriesProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key IllegalOperatorUsedWithModeChoiceMetric, code Shared-MetricCalculation-52D300DF. The
        /// offending operator is not a parameter, so it does not appear in Message or
        /// InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-52D300DF", "52D300DF", "Shared", "MetricCalculation", "IllegalOperatorUsedWithModeChoiceMetric", "MetricCalculationUserException")]
        public static MetricCalculationUserException IllegalOperatorUsedWithModeChoiceMetric()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.IllegalOperatorUsedWithModeChoiceMetric)
            {
                ExceptionCode = "Shared-MetricCalculation-52D300DF",
                ResourceKey = "IllegalOperatorUsedWithModeChoiceMetric",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("IllegalOperatorUsedWithModeChoiceMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key InputValueToLogarithmMustBeGreaterThanZero, code Shared-MetricCalculation-56C969D0.
        /// The rejected input value is not passed in, so the caller cannot attach it through this
        /// factory.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-56C969D0", "56C969D0", "Shared", "MetricCalculation", "InputValueToLogarithmMustBeGreaterThanZero", "MetricCalculationUserException")]
        public static MetricCalculationUserException InputValueToLogarithmMustBeGreaterThanZero()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.InputValueToLogarithmMustBeGreaterThanZero)
            {
                ExceptionCode = "Shared-MetricCalculation-56C969D0",
                ResourceKey = "InputValueToLogarithmMustBeGreaterThanZero",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("InputValueToLogarithmMustBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows, code
        /// Shared-MetricCalculation-9981ADBC. This long name is spelled out three times: in the
        /// resource property, the ResourceKey literal and the GetString key. All three must stay
        /// identical.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-9981ADBC", "9981ADBC", "Shared", "MetricCalculation", "IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows", "MetricCalculationUserException")]
        public static MetricCalculationUserException IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows)
            {
                ExceptionCode = "Shared-MetricCalculation-9981ADBC",
                ResourceKey = "IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            // Uses the same invariant fallback as the other keyed factories. GetString is given
            // CultureInfo.InvariantCulture explicitly, so the stored text does not depend on the
            // thread's current UI culture.
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("IRRCalculationRequiresAtLeast2PlanInteractionsToServeAsInputCashFlows", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key IRRCalculationRequiresCashflowSummaryGroup, code Shared-MetricCalculation-81CD679E.
        /// Message comes from the MetricCalculation resource class on its configured culture, not
        /// from this class.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-81CD679E", "81CD679E", "Shared", "MetricCalculation", "IRRCalculationRequiresCashflowSummaryGroup", "MetricCalculationUserException")]
        public static MetricCalculationUserException IRRCalculationRequiresCashflowSummaryGroup()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.IRRCalculationRequiresCashflowSummaryGroup)
            {
                ExceptionCode = "Shared-MetricCalculation-81CD679E",
                ResourceKey = "IRRCalculationRequiresCashflowSummaryGroup",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("IRRCalculationRequiresCashflowSummaryGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key IRRCalculationRequiresFirstCashFlowToBeLessThanZero, code
        /// Shared-MetricCalculation-A315B0A7. No cash flow value is taken, so Message is the same
        /// fixed text whatever the first flow was.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-A315B0A7", "A315B0A7", "Shared", "MetricCalculation", "IRRCalculationRequiresFirstCashFlowToBeLessThanZero", "MetricCalculationUserException")]
        public static MetricCalculationUserException IRRCalculationRequiresFirstCashFlowToBeLessThanZero()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.IRRCalculationRequiresFirstCashFlowToBeLessThanZero)
            {
                ExceptionCode = "Shared-MetricCalculation-A315B0A7",
                ResourceKey = "IRRCalculationRequiresFirstCashFlowToBeLessThanZero",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("IRRCalculationRequiresFirstCashFlowToBeLessThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key MetricFunctionIsMissingItsMetricTemplate, code Shared-MetricCalculation-B5A06132.
        /// The affected function is not identified, because the factory has no parameters.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-B5A06132", "B5A06132", "Shared", "MetricCalculation", "MetricFunctionIsMissingItsMetricTemplate", "MetricCalculationUserException")]
        public static MetricCalculationUserException MetricFunctionIsMissingItsMetricTemplate()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.MetricFunctionIsMissingItsMetricTemplate)
            {
                ExceptionCode = "Shared-MetricCalculation-B5A06132",
                ResourceKey = "MetricFunctionIsMissingItsMetricTemplate",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                // The key literal here must equal the ResourceKey set above, so that ResourceKey
                // and InvariantMessage describe the same resource entry.
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("MetricFunctionIsMissingItsMetricTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key MetricUsedByThisMetricCannotBeFound, code Shared-MetricCalculation-49835CA8. The
        /// missing metric's identity is not a parameter, so it is not part of the message.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-49835CA8", "49835CA8", "Shared", "MetricCalculation", "MetricUsedByThisMetricCannotBeFound", "MetricCalculationUserException")]
        public static MetricCalculationUserException MetricUsedByThisMetricCannotBeFound()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.MetricUsedByThisMetricCannotBeFound)
            {
                ExceptionCode = "Shared-MetricCalculation-49835CA8",
                ResourceKey = "MetricUsedByThisMetricCannotBeFound",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("MetricUsedByThisMetricCannotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key MetricUsedByThisMetricHasReturnedAnError, code Shared-MetricCalculation-9CAA9E0C. No
        /// inner exception is accepted, so the other metric's failure is not chained. The
        /// two-argument WithMessage is the overload in this class that keeps a cause.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-9CAA9E0C", "9CAA9E0C", "Shared", "MetricCalculation", "MetricUsedByThisMetricHasReturnedAnError", "MetricCalculationUserException")]
        public static MetricCalculationUserException MetricUsedByThisMetricHasReturnedAnError()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.MetricUsedByThisMetricHasReturnedAnError)
            {
                ExceptionCode = "Shared-MetricCalculation-9CAA9E0C",
                ResourceKey = "MetricUsedByThisMetricHasReturnedAnError",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("MetricUsedByThisMetricHasReturnedAnError", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key MoreThanOneSubPlanInteractionEndOnSameDay, code Shared-MetricCalculation-3660EA13.
        /// The clashing interactions and their day are not passed in, so Message is the fixed
        /// resource text.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-3660EA13", "3660EA13", "Shared", "MetricCalculation", "MoreThanOneSubPlanInteractionEndOnSameDay", "MetricCalculationUserException")]
        public static MetricCalculationUserException MoreThanOneSubPlanInteractionEndOnSameDay()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.MoreThanOneSubPlanInteractionEndOnSameDay)
            {
                ExceptionCode = "Shared-MetricCalculation-3660EA13",
                ResourceKey = "MoreThanOneSubPlanInteractionEndOnSameDay",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("MoreThanOneSubPlanInteractionEndOnSameDay", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key NoDiscountRateHasBeenConfigured, code Shared-MetricCalculation-5144EE26. It follows
        /// the same steps as the other keyed factories: localized Message, invariant copy when
        /// needed, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-5144EE26", "5144EE26", "Shared", "MetricCalculation", "NoDiscountRateHasBeenConfigured", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoDiscountRateHasBeenConfigured()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.NoDiscountRateHasBeenConfigured)
            {
                ExceptionCode = "Shared-MetricCalculation-5144EE26",
                ResourceKey = "NoDiscountRateHasBeenConfigured",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("NoDiscountRateHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key NoInputNumberHasBeenConfigured, code Shared-MetricCalculation-8F91490C.
        /// ResourceFileName and ResourceGroupName repeat the constructor's values, so only the key
        /// and code actually change here.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-8F91490C", "8F91490C", "Shared", "MetricCalculation", "NoInputNumberHasBeenConfigured", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoInputNumberHasBeenConfigured()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.NoInputNumberHasBeenConfigured)
            {
                ExceptionCode = "Shared-MetricCalculation-8F91490C",
                ResourceKey = "NoInputNumberHasBeenConfigured",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("NoInputNumberHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key NoNetCashFlowHasBeenConfigured, code Shared-MetricCalculation-144DEC07. The returned
        /// instance has to be thrown by the caller to take effect.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-144DEC07", "144DEC07", "Shared", "MetricCalculation", "NoNetCashFlowHasBeenConfigured", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoNetCashFlowHasBeenConfigured()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.NoNetCashFlowHasBeenConfigured)
            {
                ExceptionCode = "Shared-MetricCalculation-144DEC07",
                ResourceKey = "NoNetCashFlowHasBeenConfigured",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("NoNetCashFlowHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key NoRightHandSideExpressionHasBeenProvided, code Shared-MetricCalculation-BC975C12.
        /// The expression in question is not a parameter, so it does not appear in the message.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-BC975C12", "BC975C12", "Shared", "MetricCalculation", "NoRightHandSideExpressionHasBeenProvided", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoRightHandSideExpressionHasBeenProvided()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.NoRightHandSideExpressionHasBeenProvided)
            {
                ExceptionCode = "Shared-MetricCalculation-BC975C12",
                ResourceKey = "NoRightHandSideExpressionHasBeenProvided",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("NoRightHandSideExpressionHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key NoTimePeriodHasBeenConfigured, code Shared-MetricCalculation-3DDD6A3. The suffix in
        /// the attribute and in ExceptionCode is the same string, 3DDD6A3, and is used exactly as
        /// written.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-3DDD6A3", "3DDD6A3", "Shared", "MetricCalculation", "NoTimePeriodHasBeenConfigured", "MetricCalculationUserException")]
        public static MetricCalculationUserException NoTimePeriodHasBeenConfigured()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.NoTimePeriodHasBeenConfigured)
            {
                ExceptionCode = "Shared-MetricCalculation-3DDD6A3",
                ResourceKey = "NoTimePeriodHasBeenConfigured",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("NoTimePeriodHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Key UnableToCalculateSquareRootOfANegativeNumber, code
        /// Shared-MetricCalculation-E202FCD1. The negative operand is not passed in, so neither
        /// Message nor InvariantMessage contains it.
        /// </summary>
        [ExceptionDisplay("Shared-MetricCalculation-E202FCD1", "E202FCD1", "Shared", "MetricCalculation", "UnableToCalculateSquareRootOfANegativeNumber", "MetricCalculationUserException")]
        public static MetricCalculationUserException UnableToCalculateSquareRootOfANegativeNumber()
        {
            var exception = new MetricCalculationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.UnableToCalculateSquareRootOfANegativeNumber)
            {
                ExceptionCode = "Shared-MetricCalculation-E202FCD1",
                ResourceKey = "UnableToCalculateSquareRootOfANegativeNumber",
                ResourceFileName = "MetricCalculation",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.MetricCalculation.ResourceManager.GetString("UnableToCalculateSquareRootOfANegativeNumber", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
