/*
 * Builds the exceptions that the analysis plugin code raises, each carrying a fixed exception
 * code, a resource key, and resource file and group names alongside its message. The constructors
 * set defaults for a caller-written message. WithMessage keeps those defaults, while each named
 * factory overrides them through an object initializer with its own code and key. Each named
 * factory reads its text from the generated PelneRexExceptions.Analysis resources and wraps the
 * given exception. When the resource culture is not invariant it also stores an invariant-culture
 * copy of the text, and it ends by calling AddMetadata before returning.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// Exception that can be thrown when a given situation has occured.
    /// </summary>
    public class AnalysisPelneRexException : PelneRexException
    {
        /// <summary>
        /// Creates a new instance of an exception.
        /// </summary>
        public AnalysisPelneRexException() : base()
        {
            // Defaults for a caller-written message: the DynamicMessage key and the code ending in
            // 0000000 match the ExceptionDisplay attribute on WithMessage, so an exception built
            // through a constructor alone reports that code.
            this.ResourceFileName = "Analysis";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Analysis-0000000";
        }

        /// <summary>
        /// Creates a new instance of an exception with the specified message.
        /// </summary>
        /// <param name="message">The error message.</param>
        public AnalysisPelneRexException(string message) : base(message)
        {
            // The message goes to the base class unchanged; a factory that needs another code or
            // key overwrites these four values in an object initializer, which runs after this
            // body.
            this.ResourceFileName = "Analysis";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Analysis-0000000";
        }

        /// <summary>
        /// Creates a new instance of an exception with the specified message.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The inner exception being wrapped.</param>
        public AnalysisPelneRexException(string message, Exception? inner) : base(message, inner)
        {
            // Every named factory in this class comes through here; inner is nullable, so a null
            // inner exception is accepted at this point even though the factories declare a
            // non-nullable parameter.
            this.ResourceFileName = "Analysis";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Analysis-0000000";
        }

        /// <summary>
        /// Build an exception with a dynamic English message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-0000000", "0000000", "Plugins", "Analysis", "WithMessage", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException WithMessage(string message)
        {
            // AddMetadata is called on the finished object, and its type argument lets the result
            // come back as AnalysisPelneRexException, the declared return type, rather than the
            // base type.
            return (new AnalysisPelneRexException(message)).AddMetadata<AnalysisPelneRexException>();
        }
        
        /// <summary>
        /// Build an exception with a dynamic English message and inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The exception.</returns>
        public static AnalysisPelneRexException WithMessage(string message, Exception exception)
        {
            // Same as the one-argument overload except that the caller's exception is passed on as
            // the inner exception; the code keeps the 0000000 suffix.
            return (new AnalysisPelneRexException(message, exception)).AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-59D4E89D", "59D4E89D", "Plugins", "Analysis", "FailedToGenerateSelectionRuleFromCell", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToGenerateSelectionRuleFromCell(Exception exception)
        {
            // The message comes from the generated resource property, so it is in the culture set
            // on PelneRexExceptions.Analysis.Culture, or in the UI culture when that is not set.
            string message = PelneRexExceptions.Analysis.FailedToGenerateSelectionRuleFromCell;
            // The initializer runs after the constructor, so its values replace the DynamicMessage
            // defaults; the code equals the first ExceptionDisplay argument and the key equals the
            // resource property read above, and the two are kept equal by hand.
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-59D4E89D",
                ResourceKey = "FailedToGenerateSelectionRuleFromCell",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            // Culture here is the resource class's own setting, not the thread's; with Culture set
            // to invariant, Message already holds the invariant text, so no second lookup is made
            // and InvariantMessage keeps whatever the base class gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                // GetString uses the invariant culture, not the Culture property tested above. The
                // result can be null when the key is missing.
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToGenerateSelectionRuleFromCell", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned, not thrown, so call sites throw the result of this call;
            // AddMetadata runs only after InvariantMessage has been decided.
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-D9CFD422", "D9CFD422", "Plugins", "Analysis", "FailedToRenderCircleChart", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToRenderCircleChart(Exception exception)
        {
            // No formatting is applied, so the resource text is used as it stands; only the code,
            // key and wrapped exception set this factory apart from its neighbours.
            string message = PelneRexExceptions.Analysis.FailedToRenderCircleChart;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-D9CFD422",
                ResourceKey = "FailedToRenderCircleChart",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            // Worked case: with Culture set to a French culture, Message gets the French text from
            // the property above and InvariantMessage gets the invariant text for the same key, so
            // both versions travel with the exception.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToRenderCircleChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-2E264C06", "2E264C06", "Plugins", "Analysis", "FailedToReturnListOfDefaultMapProfiles", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToReturnListOfDefaultMapProfiles(Exception exception)
        {
            // The resource property, the GetString key, ResourceKey and the fifth ExceptionDisplay
            // argument all use the same identifier; renaming the resource entry means changing all
            // four here.
            string message = PelneRexExceptions.Analysis.FailedToReturnListOfDefaultMapProfiles;
            // ResourceFileName and ResourceGroupName equal the constructor defaults, so of the
            // four initializer values only ExceptionCode and ResourceKey differ from what the
            // constructor set.
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-2E264C06",
                ResourceKey = "FailedToReturnListOfDefaultMapProfiles",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                // Unlike the typed property read above, this key is a plain string that the
                // compiler does not check against the resource entries.
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToReturnListOfDefaultMapProfiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-2CCBAF37", "2CCBAF37", "Plugins", "Analysis", "FailedToSetMapProfileOnThePanel", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToSetMapProfileOnThePanel(Exception exception)
        {
            // The code is the Plugins-Analysis- prefix followed by the second ExceptionDisplay
            // argument, and each factory in this class uses its own suffix, so a code points to
            // one failure.
            string message = PelneRexExceptions.Analysis.FailedToSetMapProfileOnThePanel;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-2CCBAF37",
                ResourceKey = "FailedToSetMapProfileOnThePanel",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToSetMapProfileOnThePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-A41EF0A0", "A41EF0A0", "Plugins", "Analysis", "FailedToUpdateChartUsingCurrentViewModelResults", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToUpdateChartUsingCurrentViewModelResults(Exception exception)
        {
            // A null exception argument passes straight through to the constructor, whose inner
            // parameter is nullable, so it is accepted there.
            string message = PelneRexExceptions.Analysis.FailedToUpdateChartUsingCurrentViewModelResults;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-A41EF0A0",
                ResourceKey = "FailedToUpdateChartUsingCurrentViewModelResults",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateChartUsingCurrentViewModelResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-77534665", "77534665", "Plugins", "Analysis", "FailedToUpdateCrosstabTableUsingLatestResults", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToUpdateCrosstabTableUsingLatestResults(Exception exception)
        {
            // Message is read once and stored; the lookup uses the resource culture at the moment
            // this factory runs, so a later change to Culture does not alter this exception's
            // text.
            string message = PelneRexExceptions.Analysis.FailedToUpdateCrosstabTableUsingLatestResults;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-77534665",
                ResourceKey = "FailedToUpdateCrosstabTableUsingLatestResults",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateCrosstabTableUsingLatestResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-9573EC8C", "9573EC8C", "Plugins", "Analysis", "FailedToUpdateDesignerBasedOnAttachedObjectChanging", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToUpdateDesignerBasedOnAttachedObjectChanging(Exception exception)
        {
            // Like every named factory here, it takes the causing exception rather than a message,
            // so the wording comes from the resources and the caller cannot change it.
            string message = PelneRexExceptions.Analysis.FailedToUpdateDesignerBasedOnAttachedObjectChanging;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-9573EC8C",
                ResourceKey = "FailedToUpdateDesignerBasedOnAttachedObjectChanging",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateDesignerBasedOnAttachedObjectChanging", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-BF66E3D9", "BF66E3D9", "Plugins", "Analysis", "FailedToUpdateListOfAggregations", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToUpdateListOfAggregations(Exception exception)
        {
            // The invariant lookup repeats the key as a string because the typed property reads
            // only in the resource culture; GetString with CultureInfo.InvariantCulture fetches
            // the neutral text for the same entry.
            string message = PelneRexExceptions.Analysis.FailedToUpdateListOfAggregations;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-BF66E3D9",
                ResourceKey = "FailedToUpdateListOfAggregations",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateListOfAggregations", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-C79A6F7D", "C79A6F7D", "Plugins", "Analysis", "FailedToUpdateListOfQueryFieldOverrides", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToUpdateListOfQueryFieldOverrides(Exception exception)
        {
            // This factory and its neighbours differ only in four literal values and the resource
            // identifier, so a new failure is added by copying one whole method and changing all
            // of them together.
            string message = PelneRexExceptions.Analysis.FailedToUpdateListOfQueryFieldOverrides;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-C79A6F7D",
                ResourceKey = "FailedToUpdateListOfQueryFieldOverrides",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateListOfQueryFieldOverrides", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-77DB9747", "77DB9747", "Plugins", "Analysis", "FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults(Exception exception)
        {
            string message = PelneRexExceptions.Analysis.FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-77DB9747",
                ResourceKey = "FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AnalysisPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-Analysis-8894EDFB", "8894EDFB", "Plugins", "Analysis", "FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting(Exception exception)
        {
            // Long identifiers are carried unchanged into ResourceKey, so code that looks
            // exceptions up by key sees this full name with no shortening.
            string message = PelneRexExceptions.Analysis.FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting;
            AnalysisPelneRexException result = new AnalysisPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-Analysis-8894EDFB",
                ResourceKey = "FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Analysis.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Each named factory ends the same way, handing the fully populated exception back to
            // the caller to throw.
            return result.AddMetadata<AnalysisPelneRexException>();
        }
    }
}
