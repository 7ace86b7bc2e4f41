using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared.Globalization;

using System;

namespace PelneRex.Shared.Exceptions;


/// <summary>
/// Root exception type for all analysis.
/// </summary>
public class AnalysisException : PelneRexException
{
	/// <summary>
	/// Default constructor.
	/// </summary>
	public AnalysisException() : base()
	{
		// These values override the ones the base constructor has just set. Because they are
		// assigned after base() runs, the Analysis code is the one that is kept.
		this.ResourceFileName = "Analysis";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-Analysis-0000000";
	}

	/// <summary>
	/// Create this exception with a message.
	/// </summary>
	public AnalysisException(
		string message)
		: base(message)
	{
		// These must match the values in the parameterless constructor, so that every construction
		// path reports the same default Analysis code.
		this.ResourceFileName = "Analysis";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-Analysis-0000000";
	}


	/// <summary>
	/// Create this exception with a message and inner exception.
	/// </summary>
	public AnalysisException(
		string message,
		Exception inner)
		: base(message, inner)
	{
		// The inner exception goes to the base class. The resource fields are reassigned here
		// because the base constructor wrote its "PelneRex" defaults first.
		this.ResourceFileName = "Analysis";
		this.ResourceGroupName = "Shared";
		this.ResourceKey = "DynamicMessage";
		this.ExceptionCode = "Shared-Analysis-0000000";
	}

	/// <summary>
	/// Create this exception with a message.
	/// </summary>
	[ExceptionDisplay("Shared-Analysis-0000000", "0000000", "Shared", "Analysis", "WithMessage", "AnalysisException")]
	public static AnalysisException WithMessage(string message)
	{
		// The message text is not localized. The default "Shared-Analysis-0000000" code is what
		// distinguishes these instances from the catalogue entries.
		return new AnalysisException(message).AddMetadata();
	}

	/// <summary>
	/// Create this exception with a message and inner exception.
	/// </summary>
	public static AnalysisException WithMessage(string message, Exception exception)
	{
		// This overload has no ExceptionDisplay attribute but still gets the same default code
		// from the constructor.
		return new AnalysisException(message, exception).AddMetadata();
	}

	/// <summary>
	/// Each Analysis factory below takes the caught exception as its only argument and uses a fixed
	/// resource string. The cause's details survive only through InnerException.
	/// </summary>
	[ExceptionDisplay("Shared-Analysis-59D4E89D", "59D4E89D", "Shared", "Analysis", "FailedToGenerateSelectionRuleFromCell", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-59D4E89D'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToGenerateSelectionRuleFromCell(Exception exception)
	{
		// The localized message comes from the Analysis resource class. It is not the one used for
		// the PelneRex messages, even though both are accessed through the same wrapper.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToGenerateSelectionRuleFromCell, exception)
		{
			ExceptionCode = "Shared-Analysis-59D4E89D",
			ResourceKey = "FailedToGenerateSelectionRuleFromCell",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		// When the culture is already invariant, InvariantMessage stays empty. Consumers should
		// fall back to Message in that case.
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			// If the key is missing, GetString returns null and InvariantMessage becomes null. No
			// formatting step here would throw.
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToGenerateSelectionRuleFromCell", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	/// <summary>
	/// The code suffix, the resource key and the method name must all stay in step with the
	/// ExceptionDisplay attribute above.
	/// </summary>
	[ExceptionDisplay("Shared-Analysis-D9CFD422", "D9CFD422", "Shared", "Analysis", "FailedToRenderCircleChart", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-D9CFD422'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToRenderCircleChart(Exception exception)
	{
		// The inner exception is required by this signature, so this error always reports an
		// underlying cause.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToRenderCircleChart, exception)
		{
			ExceptionCode = "Shared-Analysis-D9CFD422",
			ResourceKey = "FailedToRenderCircleChart",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToRenderCircleChart", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-2E264C06", "2E264C06", "Shared", "Analysis", "FailedToReturnListOfDefaultMapProfiles", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-2E264C06'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToReturnListOfDefaultMapProfiles(Exception exception)
	{
		// The resource key string is duplicated in the body and in the attribute. A rename has to
		// update both, as well as the resource file.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToReturnListOfDefaultMapProfiles, exception)
		{
			ExceptionCode = "Shared-Analysis-2E264C06",
			ResourceKey = "FailedToReturnListOfDefaultMapProfiles",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToReturnListOfDefaultMapProfiles", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-2CCBAF37", "2CCBAF37", "Shared", "Analysis", "FailedToSetMapProfileOnThePanel", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-2CCBAF37'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToSetMapProfileOnThePanel(Exception exception)
	{
		// The assigned ResourceFileName, "Analysis", must match the Analysis resource class that
		// produced the message. Otherwise a client could not re-localize it.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToSetMapProfileOnThePanel, exception)
		{
			ExceptionCode = "Shared-Analysis-2CCBAF37",
			ResourceKey = "FailedToSetMapProfileOnThePanel",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToSetMapProfileOnThePanel", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-A41EF0A0", "A41EF0A0", "Shared", "Analysis", "FailedToUpdateChartUsingCurrentViewModelResults", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-A41EF0A0'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToUpdateChartUsingCurrentViewModelResults(Exception exception)
	{
		// The ExceptionCode is set by the object initializer, which runs after the constructor's
		// "0000000" default and so replaces it.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToUpdateChartUsingCurrentViewModelResults, exception)
		{
			ExceptionCode = "Shared-Analysis-A41EF0A0",
			ResourceKey = "FailedToUpdateChartUsingCurrentViewModelResults",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateChartUsingCurrentViewModelResults", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-77534665", "77534665", "Shared", "Analysis", "FailedToUpdateCrosstabTableUsingLatestResults", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-77534665'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToUpdateCrosstabTableUsingLatestResults(Exception exception)
	{
		// Order matters here. The initializer runs first, then the invariant check, then
		// AddMetadata, so the metadata captures the final code.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToUpdateCrosstabTableUsingLatestResults, exception)
		{
			ExceptionCode = "Shared-Analysis-77534665",
			ResourceKey = "FailedToUpdateCrosstabTableUsingLatestResults",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateCrosstabTableUsingLatestResults", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-9573EC8C", "9573EC8C", "Shared", "Analysis", "FailedToUpdateDesignerBasedOnAttachedObjectChanging", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-9573EC8C'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToUpdateDesignerBasedOnAttachedObjectChanging(Exception exception)
	{
		// This uses the same pattern as the other factories. Only the key and the code differ.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToUpdateDesignerBasedOnAttachedObjectChanging, exception)
		{
			ExceptionCode = "Shared-Analysis-9573EC8C",
			ResourceKey = "FailedToUpdateDesignerBasedOnAttachedObjectChanging",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateDesignerBasedOnAttachedObjectChanging", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-BF66E3D9", "BF66E3D9", "Shared", "Analysis", "FailedToUpdateListOfAggregations", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-BF66E3D9'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToUpdateListOfAggregations(Exception exception)
	{
		// Only the cause is passed in. There are no format arguments, so braces in the resource
		// text are shown literally.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToUpdateListOfAggregations, exception)
		{
			ExceptionCode = "Shared-Analysis-BF66E3D9",
			ResourceKey = "FailedToUpdateListOfAggregations",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateListOfAggregations", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-C79A6F7D", "C79A6F7D", "Shared", "Analysis", "FailedToUpdateListOfQueryFieldOverrides", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-C79A6F7D'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToUpdateListOfQueryFieldOverrides(Exception exception)
	{
		// InvariantMessage is filled only for non-invariant cultures. English callers see it
		// empty.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToUpdateListOfQueryFieldOverrides, exception)
		{
			ExceptionCode = "Shared-Analysis-C79A6F7D",
			ResourceKey = "FailedToUpdateListOfQueryFieldOverrides",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateListOfQueryFieldOverrides", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-77DB9747", "77DB9747", "Shared", "Analysis", "FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-77DB9747'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults(Exception exception)
	{
		// This message carries no details about the feature set. Those details are available only
		// from InnerException.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults, exception)
		{
			ExceptionCode = "Shared-Analysis-77DB9747",
			ResourceKey = "FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}

	[ExceptionDisplay("Shared-Analysis-8894EDFB", "8894EDFB", "Shared", "Analysis", "FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting", "AnalysisException")]

	/// <summary>
	/// Locale-translated message for 'Shared-Analysis-8894EDFB'. The runtime locale is determined by <see cref="System.Globalization.CultureInfo.CurrentUICulture" /> and defaults to invariant/English.
	/// </summary>
	public static AnalysisException FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting(Exception exception)
	{
		// This is the longest key in this catalogue. The resource entry must match it exactly,
		// character for character, because lookups are done by name.
		var ex = new AnalysisException(PelneRexExceptions.Analysis.FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting, exception)
		{
			ExceptionCode = "Shared-Analysis-8894EDFB",
			ResourceKey = "FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting",
			ResourceFileName = "Analysis",
			ResourceGroupName = "Shared"
		};
		if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
		{
			// As with the others, a missing key leaves InvariantMessage null, and no exception is
			// thrown.
			ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting", System.Globalization.CultureInfo.InvariantCulture);
		}
		return ex.AddMetadata();
	}
}
