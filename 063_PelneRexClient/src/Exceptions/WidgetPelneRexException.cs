/*
 * Builds widget-related client exceptions that carry an error code and a resource lookup key
 * beside their message. Each named static factory reads its text from the generated
 * PelneRexExceptions.Widget resource class and creates the exception through one of the three
 * constructors. It then overrides the code and key with an object initializer, which runs after
 * the constructor body and so replaces the "DynamicMessage" and zero-code defaults. When the
 * resource culture is not the invariant UI culture, the same key is read again in the invariant
 * culture and stored as InvariantMessage. Every factory returns the result of AddMetadata on the
 * new exception.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every constructor sets the same four defaults: file "Widget", group "Client", key
    /// "DynamicMessage" and code "Client-Widget-0000000". An instance built directly, without a
    /// factory, therefore still names a resource file and group. The factories keep the file and
    /// group and overwrite only the key and code.
    /// </summary>
    public class WidgetPelneRexException : PelneRexException
    {
        /// <summary>
        /// No message is passed on, so the message is whatever the implicit call to
        /// PelneRexException's parameterless constructor leaves in place; only the four resource
        /// fields are set here.
        /// </summary>
        public WidgetPelneRexException()
        {
            ResourceFileName = "Widget";
            ResourceGroupName = "Client";
            // DynamicMessage is the key that stays in place when the text comes from the caller
            // rather than from a resource entry, as in both WithMessage overloads.
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }
        /// <summary>
        /// Forwards the caller's message to the base constructor before the defaults are applied,
        /// so the message is fixed before any factory initializer runs.
        /// </summary>
        public WidgetPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Widget";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }
        /// <summary>
        /// The inner exception is handed to the base constructor as given, with no null check here.
        /// Every factory that takes a cause routes it through this overload.
        /// </summary>
        public WidgetPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Widget";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }
        
        /// <summary>
        /// Wraps free text from the caller under the generic zero code and the DynamicMessage key.
        /// No resource is read and InvariantMessage is not set, since there is no resource entry to
        /// read back in the invariant culture.
        /// </summary>
        [ExceptionDisplay("Client-Widget-0000000", "0000000", "Client", "Widget", nameof(WithMessage), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException WithMessage(string message)
        {
            // AddMetadata is chained on the new instance and its result is what the caller
            // receives.
            return new WidgetPelneRexException(message)
.AddMetadata();
        }
        
        /// <summary>
        /// Same as the overload above but keeps the cause as the inner exception. It has no
        /// ExceptionDisplay attribute of its own, though it yields the same zero code.
        /// </summary>
        public static WidgetPelneRexException WithMessage(string message, Exception exception)
        {
            return new WidgetPelneRexException(message, exception)
.AddMetadata();
        }
        

        /// <summary>
        /// The attribute's first argument must stay equal to the ExceptionCode set in the
        /// initializer below. nameof keeps the method name in step on a rename, but the string
        /// literals for ResourceKey and the GetString key do not follow a rename and must be edited
        /// by hand.
        /// </summary>
        [ExceptionDisplay("Client-Widget-8E998B17", "8E998B17", "Client", "Widget", nameof(AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted()
        {

            // The message is read through the generated resource property, which resolves against
            // PelneRexExceptions.Widget.Culture.
            var message = PelneRexExceptions.Widget.AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted;

            // The initializer runs after the constructor body, so "Client-Widget-8E998B17" and
            // this key replace the zero code and "DynamicMessage" the constructor has just set.
            // ResourceKey names the same entry as the property read above, which lets the message
            // be looked up again later by key.
            var exception = new WidgetPelneRexException(message)
            {
                ExceptionCode = "Client-Widget-8E998B17",
                ResourceKey = "AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            // The message above was read in the culture held by PelneRexExceptions.Widget.Culture;
            // when that culture is not the invariant UI culture, the same key is read a second
            // time so the default-language text travels with the exception for support.
            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture resolves against the neutral
                // resources, so this second lookup matches the default-language text whatever the
                // current UI culture is.
                exception.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("AccuWeatherHelperWasNotInitializedBeforeRefreshWasAttempted", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata is called only after InvariantMessage may have been set, so it acts on
            // the fully populated exception.
            return exception
.AddMetadata();
        }

        /// <summary>
        /// The part of the code after "Client-Widget-" is repeated as the attribute's second
        /// argument, here "B0F4F7EA". Like the factory above, this one takes no cause and uses the
        /// message-only constructor.
        /// </summary>
        [ExceptionDisplay("Client-Widget-B0F4F7EA", "B0F4F7EA", "Client", "Widget", nameof(ConfigurationQuandlStockMarketPricesAPICredentialsNotFound), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException ConfigurationQuandlStockMarketPricesAPICredentialsNotFound()
        {

            // The displayed message comes from the localized property, while the later GetString
            // call fetches the invariant copy. Both must name the same resource entry for the two
            // texts to match.
            var message = PelneRexExceptions.Widget.ConfigurationQuandlStockMarketPricesAPICredentialsNotFound;

            var exception = new WidgetPelneRexException(message)
            {
                ExceptionCode = "Client-Widget-B0F4F7EA",
                ResourceKey = "ConfigurationQuandlStockMarketPricesAPICredentialsNotFound",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            // Under the invariant UI culture the first read has already produced the
            // default-language text. The second lookup is then skipped, and InvariantMessage keeps
            // whatever value the base type gives it.
            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when no entry has the given name. A
                // literal that drifts from the property name would therefore leave
                // InvariantMessage null rather than throw.
                exception.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("ConfigurationQuandlStockMarketPricesAPICredentialsNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception
.AddMetadata();
        }

        /// <summary>
        /// This is the first wrapping factory. The caught cause arrives as the parameter exception
        /// and is passed, with the localized message, to the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Widget-40D96C6C", "40D96C6C", "Client", "Widget", nameof(FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided;

            // The local is named wrapped because the parameter already uses the name exception.
            // The factories without a cause use exception for the local instead.
            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-40D96C6C",
                ResourceKey = "FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            // The same culture check as in the cause-less factories. Whether a cause is present
            // has no effect on whether InvariantMessage is filled.
            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToDetermineCurrentTaskControlOptionFromTaskWidgetOptionProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Follows the wrapping pattern with code "Client-Widget-BE794484". Any Exception subtype
        /// is accepted, and a null argument is passed through to the base constructor unchanged.
        /// </summary>
        [ExceptionDisplay("Client-Widget-BE794484", "BE794484", "Client", "Widget", nameof(FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided;

            // ResourceFileName and ResourceGroupName are assigned again with the values the
            // constructor already set. The result is the same whichever constructor ran.
            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-BE794484",
                ResourceKey = "FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // The key literal here, the ResourceKey literal and the property name above are
                // three copies of one name and must change together.
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToDetermineTheWidgetsPagePartContainerFromTheStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-D13FAE1E". The string appears twice, in the attribute and in the
        /// initializer, and both copies must be kept equal.
        /// </summary>
        [ExceptionDisplay("Client-Widget-D13FAE1E", "D13FAE1E", "Client", "Widget", nameof(FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl;

            // The inner exception is attached at construction, before the initializer replaces the
            // code and key, so the cause survives unchanged when those fields are overwritten.
            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-D13FAE1E",
                ResourceKey = "FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToGetListOfDefaultShareAttachmentsFromChartWidgetControl", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-B0EE9420". Same shape as the other wrapping factories: read the
        /// localized text, wrap the cause, set code and key, then add the invariant text where
        /// needed.
        /// </summary>
        [ExceptionDisplay("Client-Widget-B0EE9420", "B0EE9420", "Client", "Widget", nameof(FailedToHandleChartWidgetChangingDuringConfiguration), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToHandleChartWidgetChangingDuringConfiguration(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToHandleChartWidgetChangingDuringConfiguration;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-B0EE9420",
                ResourceKey = "FailedToHandleChartWidgetChangingDuringConfiguration",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture explicitly makes this read independent of
                // both Culture and the thread's current UI culture.
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToHandleChartWidgetChangingDuringConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-73FC01A2". The method name, the resource property and both key
        /// literals all spell the same identifier.
        /// </summary>
        [ExceptionDisplay("Client-Widget-73FC01A2", "73FC01A2", "Client", "Widget", nameof(FailedToHandleFullContextChangeWithinWidgetsViewer), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToHandleFullContextChangeWithinWidgetsViewer(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToHandleFullContextChangeWithinWidgetsViewer;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-73FC01A2",
                ResourceKey = "FailedToHandleFullContextChangeWithinWidgetsViewer",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToHandleFullContextChangeWithinWidgetsViewer", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// The suffix "9C89F87" has seven characters rather than eight. Code suffixes in this class
        /// vary in length, so nothing should assume a fixed width when splitting a code.
        /// </summary>
        [ExceptionDisplay("Client-Widget-9C89F87", "9C89F87", "Client", "Widget", nameof(FailedToHandleIndividualItemContextChangeWithinWidgetsViewer), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToHandleIndividualItemContextChangeWithinWidgetsViewer(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToHandleIndividualItemContextChangeWithinWidgetsViewer;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-9C89F87",
                ResourceKey = "FailedToHandleIndividualItemContextChangeWithinWidgetsViewer",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToHandleIndividualItemContextChangeWithinWidgetsViewer", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-643BFC27". The cause is wrapped with the localized message, as in
        /// the other wrapping factories.
        /// </summary>
        [ExceptionDisplay("Client-Widget-643BFC27", "643BFC27", "Client", "Widget", nameof(FailedToHandleNewsReaderWidgetChanging), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToHandleNewsReaderWidgetChanging(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToHandleNewsReaderWidgetChanging;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-643BFC27",
                ResourceKey = "FailedToHandleNewsReaderWidgetChanging",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToHandleNewsReaderWidgetChanging", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// The suffix "7DAABCF" is another seven-character code, matched letter for letter between
        /// the attribute and the initializer below.
        /// </summary>
        [ExceptionDisplay("Client-Widget-7DAABCF", "7DAABCF", "Client", "Widget", nameof(FailedToOpenTaskControlObject), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToOpenTaskControlObject(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToOpenTaskControlObject;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-7DAABCF",
                ResourceKey = "FailedToOpenTaskControlObject",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToOpenTaskControlObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-20B0FE58". The wrapping pattern is repeated with this method's own
        /// resource key.
        /// </summary>
        [ExceptionDisplay("Client-Widget-20B0FE58", "20B0FE58", "Client", "Widget", nameof(FailedToRefreshFileTypeWidgetControl), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToRefreshFileTypeWidgetControl(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToRefreshFileTypeWidgetControl;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-20B0FE58",
                ResourceKey = "FailedToRefreshFileTypeWidgetControl",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // As elsewhere, a missing invariant entry gives a null InvariantMessage rather
                // than an exception from this factory.
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToRefreshFileTypeWidgetControl", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-8255F15A". The message property and the GetString key both refer to
        /// this method's name.
        /// </summary>
        [ExceptionDisplay("Client-Widget-8255F15A", "8255F15A", "Client", "Widget", nameof(FailedToRetrieveAnExternalLinkForCurrentDailyForecast), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToRetrieveAnExternalLinkForCurrentDailyForecast(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToRetrieveAnExternalLinkForCurrentDailyForecast;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-8255F15A",
                ResourceKey = "FailedToRetrieveAnExternalLinkForCurrentDailyForecast",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToRetrieveAnExternalLinkForCurrentDailyForecast", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-1ACD120B". The attribute's fifth and sixth arguments are the method
        /// and class names taken through nameof.
        /// </summary>
        [ExceptionDisplay("Client-Widget-1ACD120B", "1ACD120B", "Client", "Widget", nameof(FailedToSetHeatmapPalette), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToSetHeatmapPalette(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToSetHeatmapPalette;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-1ACD120B",
                ResourceKey = "FailedToSetHeatmapPalette",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToSetHeatmapPalette", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-D83BD490". The cause is kept as the inner exception, and the message
        /// is read from the resource class rather than built from the cause.
        /// </summary>
        [ExceptionDisplay("Client-Widget-D83BD490", "D83BD490", "Client", "Widget", nameof(FailedToShowTheColorChooserForTheSelectedIndicatorLine), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToShowTheColorChooserForTheSelectedIndicatorLine(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToShowTheColorChooserForTheSelectedIndicatorLine;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-D83BD490",
                ResourceKey = "FailedToShowTheColorChooserForTheSelectedIndicatorLine",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToShowTheColorChooserForTheSelectedIndicatorLine", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-E47B7CE6". The group and file arguments in the attribute repeat the
        /// ResourceGroupName and ResourceFileName values set below.
        /// </summary>
        [ExceptionDisplay("Client-Widget-E47B7CE6", "E47B7CE6", "Client", "Widget", nameof(FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-E47B7CE6",
                ResourceKey = "FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateAvailableMetricsAfterTheWidgetHasChanged", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-73E28083". The wrapping pattern is the same as above.
        /// </summary>
        [ExceptionDisplay("Client-Widget-73E28083", "73E28083", "Client", "Widget", nameof(FailedToUpdateListOfAvailableTaskControlItems), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToUpdateListOfAvailableTaskControlItems(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToUpdateListOfAvailableTaskControlItems;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-73E28083",
                ResourceKey = "FailedToUpdateListOfAvailableTaskControlItems",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateListOfAvailableTaskControlItems", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-15274813". Because this suffix is all digits, treat the code as a
        /// string, not a number, so its exact text is kept.
        /// </summary>
        [ExceptionDisplay("Client-Widget-15274813", "15274813", "Client", "Widget", nameof(FailedToUpdateListOfRecentItems), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToUpdateListOfRecentItems(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToUpdateListOfRecentItems;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-15274813",
                ResourceKey = "FailedToUpdateListOfRecentItems",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateListOfRecentItems", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-F74274C6". The key keeps the property name's spelling letter for
        /// letter, since GetString matches that exact string.
        /// </summary>
        [ExceptionDisplay("Client-Widget-F74274C6", "F74274C6", "Client", "Widget", nameof(FailedToUpdateTheAvailableAggregrationsForTheChartWidget), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToUpdateTheAvailableAggregrationsForTheChartWidget(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToUpdateTheAvailableAggregrationsForTheChartWidget;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-F74274C6",
                ResourceKey = "FailedToUpdateTheAvailableAggregrationsForTheChartWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // Correcting the spelling in only one place would break the match between this
                // literal and the generated property.
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheAvailableAggregrationsForTheChartWidget", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-74C865DE". The wrapping pattern is the same as above.
        /// </summary>
        [ExceptionDisplay("Client-Widget-74C865DE", "74C865DE", "Client", "Widget", nameof(FailedToUpdateTheAvailableMetrics), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToUpdateTheAvailableMetrics(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToUpdateTheAvailableMetrics;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-74C865DE",
                ResourceKey = "FailedToUpdateTheAvailableMetrics",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheAvailableMetrics", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-633B3D63". The wrapping pattern is the same as above.
        /// </summary>
        [ExceptionDisplay("Client-Widget-633B3D63", "633B3D63", "Client", "Widget", nameof(FailedToUpdateTheChartWithTheLatestSeriesData), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToUpdateTheChartWithTheLatestSeriesData(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToUpdateTheChartWithTheLatestSeriesData;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-633B3D63",
                ResourceKey = "FailedToUpdateTheChartWithTheLatestSeriesData",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheChartWithTheLatestSeriesData", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// The suffix "B120B2" has only six characters, the shortest in this class. Code lengths
        /// differ from factory to factory.
        /// </summary>
        [ExceptionDisplay("Client-Widget-B120B2", "B120B2", "Client", "Widget", nameof(FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-B120B2",
                ResourceKey = "FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-FBC22F1D". The cause is passed through as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Widget-FBC22F1D", "FBC22F1D", "Client", "Widget", nameof(FailedToUpdateTheWidgetsUsingTheCurrentDashboard), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException FailedToUpdateTheWidgetsUsingTheCurrentDashboard(Exception exception)
        {

            var message = PelneRexExceptions.Widget.FailedToUpdateTheWidgetsUsingTheCurrentDashboard;

            var wrapped = new WidgetPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Widget-FBC22F1D",
                ResourceKey = "FailedToUpdateTheWidgetsUsingTheCurrentDashboard",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                wrapped.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheWidgetsUsingTheCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }

            return wrapped
.AddMetadata();
        }

        /// <summary>
        /// Code "Client-Widget-AF621619". This factory takes no cause, so it uses the message-only
        /// constructor and its local is named exception.
        /// </summary>
        [ExceptionDisplay("Client-Widget-AF621619", "AF621619", "Client", "Widget", nameof(NoFileWasProvidedToRetrieveWidgetsFrom), nameof(WidgetPelneRexException))]
        public static WidgetPelneRexException NoFileWasProvidedToRetrieveWidgetsFrom()
        {

            var message = PelneRexExceptions.Widget.NoFileWasProvidedToRetrieveWidgetsFrom;

            var exception = new WidgetPelneRexException(message)
            {
                ExceptionCode = "Client-Widget-AF621619",
                ResourceKey = "NoFileWasProvidedToRetrieveWidgetsFrom",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };

            if (!PelneRexExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Widget.ResourceManager.GetString("NoFileWasProvidedToRetrieveWidgetsFrom", System.Globalization.CultureInfo.InvariantCulture);
            }

            // As in every factory, the value returned is the result of AddMetadata rather than the
            // local itself.
            return exception
.AddMetadata();
        }
    }
}
