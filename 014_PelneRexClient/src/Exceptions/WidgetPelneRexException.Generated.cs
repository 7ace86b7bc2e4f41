#pragma warning disable 1591

namespace PelneRex.Client.Exceptions
{
	using System;
	using System.Text;
	using System.Diagnostics.CodeAnalysis;
	using PelneRex.Shared;
	using Shared.Exceptions;

	/// <summary>
	/// The class adds no fields of its own. All of its state is in the inherited properties set
	/// below: ExceptionCode, ResourceKey, ResourceFileName, ResourceGroupName and InvariantMessage.
	/// Every code in this class is built as group, file and suffix joined by hyphens. For example,
	/// "Client" + "-" + "Widget" + "-" + "1ACD120B" gives "Client-Widget-1ACD120B".
	/// </summary>
	public class WidgetPelneRexException : PelneRex.Shared.Exceptions.PelneRexException
	{
		/// <summary>
		/// Initializes a new instance of the WidgetPelneRexException class.
		/// </summary>
		public WidgetPelneRexException()
		{
			// These assignments run after the base parameterless constructor has finished. They
			// therefore replace any values the base gave these four properties, so a new instance
			// always starts with this generic identity.
			this.ResourceFileName = "Widget";
			this.ResourceGroupName = "Client";
			// "DynamicMessage" is the key kept by instances that come straight from a constructor,
			// including those returned by the two WithMessage factories. Each named factory
			// replaces it with a key of its own.
			this.ResourceKey = "DynamicMessage";
			// The same code appears as the first argument of the ExceptionDisplay attribute on
			// WithMessage(string). Its part after "Client-Widget-" is that attribute's second
			// argument, so all three spots change together.
			this.ExceptionCode = "Client-Widget-0000000";
		}

		/// <summary>
		/// Initializes a new instance of the WidgetPelneRexException class for the given message.
		/// </summary>
		public WidgetPelneRexException(string message)
		    : base(message)
		{
			// The caller's message goes to the base unchanged, and no resource lookup happens
			// here. The text therefore stays in whatever language the caller wrote it, and
			// InvariantMessage is not set by this constructor.
			this.ResourceFileName = "Widget";
			this.ResourceGroupName = "Client";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Client-Widget-0000000";
		}

		/// <summary>
		/// Initializes a new instance of the WidgetPelneRexException class for the given message and inner exception.
		/// </summary>
		public WidgetPelneRexException(string message, Exception inner)
		    : base(message, inner)
		{
			// The inner exception is handed to the base along with the message, and nothing here
			// checks it for null. The four-line identity block is written out in all three
			// constructors, so a change to the default code or key must be made in each.
			this.ResourceFileName = "Widget";
			this.ResourceGroupName = "Client";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Client-Widget-0000000";
		}

		/// <summary>
		/// Create WidgetPelneRexException that communicates the given message.
		/// </summary>
		/// <param name="message">The message to communicate in the exception.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-0000000", "0000000", "Client", "Widget", "WithMessage", "WidgetPelneRexException")]
		public static WidgetPelneRexException WithMessage(string message)
		{
			// This factory keeps the constructor's default code and key and adds only the
			// AddMetadata step. There is no resource key behind the text, so no invariant message
			// is looked up.
			var exception = new WidgetPelneRexException(message);
			// The type argument lets AddMetadata hand back a WidgetPelneRexException, which is
			// returned as is without a cast.
			return exception.AddMetadata<WidgetPelneRexException>();
		}

		/// <summary>
		/// Create WidgetPelneRexException that communicates the given message and wraps the inner exception.
		/// </summary>
		/// <param name="message">The message to communicate in the exception.</param>
		/// <param name="exception">The exception to wrap.</param>
		public static WidgetPelneRexException WithMessage(string message, Exception exception)
		{
			// Unlike the one-argument overload, this overload carries no ExceptionDisplay
			// attribute. The new instance takes exception as its inner cause and keeps the default
			// code "Client-Widget-0000000".
			var innerException = new WidgetPelneRexException(message, exception);
			return innerException.AddMetadata<WidgetPelneRexException>();
		}

		/// <summary>
		/// Create Client-Widget-8E998B17: AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted.
		/// </summary>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-8E998B17", "8E998B17", "Client", "Widget", "AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted", "WidgetPelneRexException")]
		public static WidgetPelneRexException AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted()
		{
			// Reading this static property of the Widget resource class gives the message text.
			// The one-argument constructor makes that text the exception message and first stamps
			// the default identity, which the next lines overwrite. No cause is passed to this
			// factory.
			var exception = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted);
			// This value must equal the first argument of this factory's ExceptionDisplay
			// attribute. Its part after "Client-Widget-", here "8E998B17", must equal the
			// attribute's second argument.
			exception.ExceptionCode = "Client-Widget-8E998B17";
			// The key is the same name as the method, the resource property read above, the
			// attribute's fifth argument and the name passed to GetString below. If the GetString
			// name drifts from the others, the invariant lookup finds another entry or none, and
			// ResourceManager then returns null.
			exception.ResourceKey = "AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted";
			// These two lines restate the values the constructor already set. Renaming the file or
			// group therefore means editing the constructors, these lines in every factory and the
			// third and fourth attribute arguments together.
			exception.ResourceFileName = "Widget";
			exception.ResourceGroupName = "Client";
			// The invariant text is fetched only when IsInvariantUICulture reports that the Widget
			// resource class's Culture is not the invariant UI culture. Otherwise this method does
			// not assign InvariantMessage.
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				// GetString with CultureInfo.InvariantCulture reads the neutral resources whatever
				// the current UI culture is. InvariantMessage thus holds a language-independent
				// text beside a Message that may be translated.
				exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata is called only after code, key, file, group and invariant text are all
			// assigned. It therefore receives the instance in its final state, and its return
			// value is what the caller gets.
			return exception.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-B0F4F7EA: ConfigurationQuandlStockMarketPricesAPICredentialsNotFound.
		/// </summary>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-B0F4F7EA", "B0F4F7EA", "Client", "Widget", "ConfigurationQuandlStockMarketPricesAPICredentialsNotFound", "WidgetPelneRexException")]
		public static WidgetPelneRexException ConfigurationQuandlStockMarketPricesAPICredentialsNotFound()
		{
			// This is another factory with no inner exception. The whole message comes from the
			// Widget resource entry whose name matches the method, and the instance carries no
			// cause from the caller.
			var exception = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ConfigurationQuandlStockMarketPricesAPICredentialsNotFound);
			// Searching the code base for the full code "Client-Widget-B0F4F7EA" finds both this
			// line and the attribute above the method. That helps when tracing a logged code back
			// to its factory.
			exception.ExceptionCode = "Client-Widget-B0F4F7EA";
			exception.ResourceKey = "ConfigurationQuandlStockMarketPricesAPICredentialsNotFound";
			exception.ResourceFileName = "Widget";
			exception.ResourceGroupName = "Client";
			// The culture test reads the resource class's Culture every time the factory runs. A
			// change to that setting affects exceptions created afterwards, but not ones already
			// built.
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("ConfigurationQuandlStockMarketPricesAPICredentialsNotFound", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-40D96C6C: FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-40D96C6C", "40D96C6C", "Client", "Widget", "FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided(Exception exception)
		{
			// This factory takes the caught exception and passes it to the two-argument
			// constructor as the inner exception. The message still comes from the Widget resource
			// property of the same name as the method.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided, exception);
			// As in every factory, this code and the attribute's first argument are one value
			// written twice.
			wrappedException.ExceptionCode = "Client-Widget-40D96C6C";
			wrappedException.ResourceKey = "FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The wrapping instance, not the exception argument, goes through AddMetadata and is
			// returned.
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-BE794484: FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-BE794484", "BE794484", "Client", "Widget", "FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided(Exception exception)
		{
			// The exception argument is forwarded without a null check. What a null cause leads to
			// is decided by the base constructor, not here.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided, exception);
			wrappedException.ExceptionCode = "Client-Widget-BE794484";
			wrappedException.ResourceKey = "FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			// The test and lookup match the other factories, with only the key string changed. It
			// must stay identical to the ResourceKey assigned above.
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-D13FAE1E: FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-D13FAE1E", "D13FAE1E", "Client", "Widget", "FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl(Exception exception)
		{
			// For this factory the result has Message set to the Widget resource text, ResourceKey
			// "FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl", ExceptionCode
			// "Client-Widget-D13FAE1E" and the caller's exception as its cause.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl, exception);
			wrappedException.ExceptionCode = "Client-Widget-D13FAE1E";
			wrappedException.ResourceKey = "FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-B0EE9420: FailedToHandleChartWidgetChangingDuringConfiguration.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-B0EE9420", "B0EE9420", "Client", "Widget", "FailedToHandleChartWidgetChangingDuringConfiguration", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToHandleChartWidgetChangingDuringConfiguration(Exception exception)
		{
			// Only the key name, the code and the suffix set this factory apart from its
			// neighbours. Using one as a template means replacing the key name in five places and
			// the code in two, plus the attribute's suffix.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToHandleChartWidgetChangingDuringConfiguration, exception);
			wrappedException.ExceptionCode = "Client-Widget-B0EE9420";
			wrappedException.ResourceKey = "FailedToHandleChartWidgetChangingDuringConfiguration";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToHandleChartWidgetChangingDuringConfiguration", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-73FC01A2: FailedToHandleFullContextChangeWithinWidgetsViewer.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-73FC01A2", "73FC01A2", "Client", "Widget", "FailedToHandleFullContextChangeWithinWidgetsViewer", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToHandleFullContextChangeWithinWidgetsViewer(Exception exception)
		{
			// This factory and the next differ only in key and code. Choosing between them changes
			// which resource text and which code the caller receives, nothing else.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToHandleFullContextChangeWithinWidgetsViewer, exception);
			wrappedException.ExceptionCode = "Client-Widget-73FC01A2";
			wrappedException.ResourceKey = "FailedToHandleFullContextChangeWithinWidgetsViewer";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToHandleFullContextChangeWithinWidgetsViewer", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-9C89F87: FailedToHandleIndividualItemContextChangeWithinWidgetsViewer.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-9C89F87", "9C89F87", "Client", "Widget", "FailedToHandleIndividualItemContextChangeWithinWidgetsViewer", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToHandleIndividualItemContextChangeWithinWidgetsViewer(Exception exception)
		{
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToHandleIndividualItemContextChangeWithinWidgetsViewer, exception);
			// The suffix "9C89F87" has seven characters while most suffixes here have eight. Code
			// that splits or checks these codes should not assume a fixed width.
			wrappedException.ExceptionCode = "Client-Widget-9C89F87";
			wrappedException.ResourceKey = "FailedToHandleIndividualItemContextChangeWithinWidgetsViewer";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToHandleIndividualItemContextChangeWithinWidgetsViewer", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-643BFC27: FailedToHandleNewsReaderWidgetChanging.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-643BFC27", "643BFC27", "Client", "Widget", "FailedToHandleNewsReaderWidgetChanging", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToHandleNewsReaderWidgetChanging(Exception exception)
		{
			// The resource property, ResourceKey and GetString name all read
			// "FailedToHandleNewsReaderWidgetChanging". The attribute repeats it as its fifth
			// argument.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToHandleNewsReaderWidgetChanging, exception);
			wrappedException.ExceptionCode = "Client-Widget-643BFC27";
			wrappedException.ResourceKey = "FailedToHandleNewsReaderWidgetChanging";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToHandleNewsReaderWidgetChanging", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-7DAABCF: FailedToOpenTaskControlObject.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-7DAABCF", "7DAABCF", "Client", "Widget", "FailedToOpenTaskControlObject", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToOpenTaskControlObject(Exception exception)
		{
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToOpenTaskControlObject, exception);
			// "7DAABCF" is another seven-character suffix. Both the attribute's second argument
			// and this code end in exactly the same characters.
			wrappedException.ExceptionCode = "Client-Widget-7DAABCF";
			wrappedException.ResourceKey = "FailedToOpenTaskControlObject";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToOpenTaskControlObject", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-20B0FE58: FailedToRefreshFileTypeWidgetControl.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-20B0FE58", "20B0FE58", "Client", "Widget", "FailedToRefreshFileTypeWidgetControl", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToRefreshFileTypeWidgetControl(Exception exception)
		{
			// For this factory, Message is the Widget text for
			// "FailedToRefreshFileTypeWidgetControl", ExceptionCode is "Client-Widget-20B0FE58",
			// file and group stay "Widget" and "Client", and InvariantMessage is set only when the
			// culture test passes.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToRefreshFileTypeWidgetControl, exception);
			wrappedException.ExceptionCode = "Client-Widget-20B0FE58";
			wrappedException.ResourceKey = "FailedToRefreshFileTypeWidgetControl";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToRefreshFileTypeWidgetControl", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-8255F15A: FailedToRetrieveAnExternalLinkForCurrentDailyForecast.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-8255F15A", "8255F15A", "Client", "Widget", "FailedToRetrieveAnExternalLinkForCurrentDailyForecast", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToRetrieveAnExternalLinkForCurrentDailyForecast(Exception exception)
		{
			// The caller's exception becomes the inner cause here as well. The new instance is
			// stored in wrappedException, whose fields are all set before AddMetadata is called.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToRetrieveAnExternalLinkForCurrentDailyForecast, exception);
			wrappedException.ExceptionCode = "Client-Widget-8255F15A";
			wrappedException.ResourceKey = "FailedToRetrieveAnExternalLinkForCurrentDailyForecast";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToRetrieveAnExternalLinkForCurrentDailyForecast", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-1ACD120B: FailedToSetHeatmapPalette.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-1ACD120B", "1ACD120B", "Client", "Widget", "FailedToSetHeatmapPalette", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToSetHeatmapPalette(Exception exception)
		{
			// The attribute's sixth argument names this class in every factory. Moving a factory
			// to another exception class means updating that argument as well as the return and
			// AddMetadata types.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToSetHeatmapPalette, exception);
			wrappedException.ExceptionCode = "Client-Widget-1ACD120B";
			wrappedException.ResourceKey = "FailedToSetHeatmapPalette";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToSetHeatmapPalette", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-D83BD490: FailedToShowTheColorChooserForTheSelectedIndicatorLine.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-D83BD490", "D83BD490", "Client", "Widget", "FailedToShowTheColorChooserForTheSelectedIndicatorLine", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToShowTheColorChooserForTheSelectedIndicatorLine(Exception exception)
		{
			// If Culture reports the invariant UI culture, InvariantMessage is not touched in this
			// method. Only Message then carries the text.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToShowTheColorChooserForTheSelectedIndicatorLine, exception);
			wrappedException.ExceptionCode = "Client-Widget-D83BD490";
			wrappedException.ResourceKey = "FailedToShowTheColorChooserForTheSelectedIndicatorLine";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToShowTheColorChooserForTheSelectedIndicatorLine", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-E47B7CE6: FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-E47B7CE6", "E47B7CE6", "Client", "Widget", "FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged(Exception exception)
		{
			// This key and the one used by FailedToUpdateTheAvailableMetrics further down are
			// separate resource entries with separate codes. Each has its own text and its own
			// attribute.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged, exception);
			wrappedException.ExceptionCode = "Client-Widget-E47B7CE6";
			wrappedException.ResourceKey = "FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-73E28083: FailedToUpdateListOfAvailableTaskControlItems.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-73E28083", "73E28083", "Client", "Widget", "FailedToUpdateListOfAvailableTaskControlItems", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToUpdateListOfAvailableTaskControlItems(Exception exception)
		{
			// The pattern is unchanged: create the instance with the resource text and cause,
			// overwrite code and key, restate file and group, fill the invariant text
			// conditionally, then call AddMetadata.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToUpdateListOfAvailableTaskControlItems, exception);
			wrappedException.ExceptionCode = "Client-Widget-73E28083";
			wrappedException.ResourceKey = "FailedToUpdateListOfAvailableTaskControlItems";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateListOfAvailableTaskControlItems", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-15274813: FailedToUpdateListOfRecentItems.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-15274813", "15274813", "Client", "Widget", "FailedToUpdateListOfRecentItems", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToUpdateListOfRecentItems(Exception exception)
		{
			// The code "Client-Widget-15274813" and the suffix "15274813" in the attribute must
			// change together if this entry is renumbered.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToUpdateListOfRecentItems, exception);
			wrappedException.ExceptionCode = "Client-Widget-15274813";
			wrappedException.ResourceKey = "FailedToUpdateListOfRecentItems";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateListOfRecentItems", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-F74274C6: FailedToUpdateTheAvailableAggregrationsForTheChartWidget.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-F74274C6", "F74274C6", "Client", "Widget", "FailedToUpdateTheAvailableAggregrationsForTheChartWidget", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToUpdateTheAvailableAggregrationsForTheChartWidget(Exception exception)
		{
			// The key string is copied character for character from the resource entry name.
			// Editing it here alone would make the GetString lookup below miss that entry.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToUpdateTheAvailableAggregrationsForTheChartWidget, exception);
			wrappedException.ExceptionCode = "Client-Widget-F74274C6";
			wrappedException.ResourceKey = "FailedToUpdateTheAvailableAggregrationsForTheChartWidget";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheAvailableAggregrationsForTheChartWidget", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-74C865DE: FailedToUpdateTheAvailableMetrics.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-74C865DE", "74C865DE", "Client", "Widget", "FailedToUpdateTheAvailableMetrics", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToUpdateTheAvailableMetrics(Exception exception)
		{
			// The factories do not share a helper, so each one repeats the same seven steps. A
			// change to the pattern, such as a new property, has to be written into every factory.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToUpdateTheAvailableMetrics, exception);
			wrappedException.ExceptionCode = "Client-Widget-74C865DE";
			wrappedException.ResourceKey = "FailedToUpdateTheAvailableMetrics";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheAvailableMetrics", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-633B3D63: FailedToUpdateTheChartWithTheLatestSeriesData.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-633B3D63", "633B3D63", "Client", "Widget", "FailedToUpdateTheChartWithTheLatestSeriesData", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToUpdateTheChartWithTheLatestSeriesData(Exception exception)
		{
			// The message is read once when the instance is created. Later changes to the resource
			// class's Culture do not alter this instance's Message.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToUpdateTheChartWithTheLatestSeriesData, exception);
			wrappedException.ExceptionCode = "Client-Widget-633B3D63";
			wrappedException.ResourceKey = "FailedToUpdateTheChartWithTheLatestSeriesData";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheChartWithTheLatestSeriesData", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-B120B2: FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-B120B2", "B120B2", "Client", "Widget", "FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters(Exception exception)
		{
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters, exception);
			// "B120B2" is a six-character suffix, shorter than most. The attribute's second
			// argument repeats it exactly.
			wrappedException.ExceptionCode = "Client-Widget-B120B2";
			wrappedException.ResourceKey = "FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-FBC22F1D: FailedToUpdateTheWidgetsUsingTheCurrentDashboard.
		/// </summary>
		/// <param name="exception">The inner exception the represents this problem.</param>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-FBC22F1D", "FBC22F1D", "Client", "Widget", "FailedToUpdateTheWidgetsUsingTheCurrentDashboard", "WidgetPelneRexException")]
		public static WidgetPelneRexException FailedToUpdateTheWidgetsUsingTheCurrentDashboard(Exception exception)
		{
			// Like the other wrapping factories, this one returns the AddMetadata result rather
			// than the local instance directly. Callers get whatever AddMetadata returns.
			var wrappedException = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.FailedToUpdateTheWidgetsUsingTheCurrentDashboard, exception);
			wrappedException.ExceptionCode = "Client-Widget-FBC22F1D";
			wrappedException.ResourceKey = "FailedToUpdateTheWidgetsUsingTheCurrentDashboard";
			wrappedException.ResourceFileName = "Widget";
			wrappedException.ResourceGroupName = "Client";
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				wrappedException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheWidgetsUsingTheCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
			}
			return wrappedException.AddMetadata<WidgetPelneRexException>();
		}
		/// <summary>
		/// Create Client-Widget-AF621619: NoFileWasProvidedToRetrieveWidgetsFrom.
		/// </summary>
		[PelneRex.Shared.ExceptionDisplay("Client-Widget-AF621619", "AF621619", "Client", "Widget", "NoFileWasProvidedToRetrieveWidgetsFrom", "WidgetPelneRexException")]
		public static WidgetPelneRexException NoFileWasProvidedToRetrieveWidgetsFrom()
		{
			// This is the last factory, and like the first two named ones it takes no cause. The
			// instance's message comes only from the Widget resource entry, and no inner exception
			// is supplied.
			var exception = new WidgetPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.NoFileWasProvidedToRetrieveWidgetsFrom);
			exception.ExceptionCode = "Client-Widget-AF621619";
			exception.ResourceKey = "NoFileWasProvidedToRetrieveWidgetsFrom";
			exception.ResourceFileName = "Widget";
			exception.ResourceGroupName = "Client";
			// The same culture test as above decides whether the invariant-culture text for
			// "NoFileWasProvidedToRetrieveWidgetsFrom" is fetched into InvariantMessage.
			if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.Culture))
			{
				exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Widget.ResourceManager.GetString("NoFileWasProvidedToRetrieveWidgetsFrom", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs after every identity property is set, matching the order used in
			// all the other factories.
			return exception.AddMetadata<WidgetPelneRexException>();
		}
	}
}

#pragma warning restore 1591
