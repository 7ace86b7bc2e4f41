/*
 * Builds page-related user errors as PageUserException objects, with one static factory per
 * message, and each factory returns the object instead of throwing it. Every factory reads its
 * text from the Page resource class in that class's Culture and passes it to the constructor,
 * along with a causing exception for a few of them. An object initializer then stamps on the code
 * and the resource coordinates. When that Culture is not the invariant UI culture, the same key is
 * also looked up in the invariant culture and stored as InvariantMessage. AddMetadata runs last,
 * and its result is what the caller receives. The only shared state is the static Culture of the
 * resource class, which is read afresh on every call.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The first attribute argument must equal ExceptionCode below. The second is the same code
        /// without the "Client-Page-" prefix, and the third, fourth and fifth repeat
        /// ResourceGroupName, ResourceFileName and ResourceKey. If either side is changed alone,
        /// the displayed entry and the raised exception no longer agree.
        /// </summary>
        [ExceptionDisplay("Client-Page-9ECE1E79", "9ECE1E79", "Client", "Page", "NoDashboardWasProvidedToView", nameof(PageUserException))]
        public static PageUserException NoDashboardWasProvidedToView()
        {
            // Reading the typed property gives the text for the resource class's Culture. That
            // value becomes Exception.Message and cannot be changed after construction.
            var message = (UserExceptions.Page.NoDashboardWasProvidedToView);
            // The object initializer sets the code and resource fields after the constructor has
            // taken the localized message. These fields only describe where the text came from and
            // do not change it.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-9ECE1E79",
                ResourceKey = "NoDashboardWasProvidedToView",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // InvariantMessage is filled only when the resource class's Culture is not the
            // invariant UI culture. Otherwise it keeps its default, so readers must not expect it
            // to be set. The same check is repeated in every factory below, and each copy has to
            // stay in step with this one.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("NoDashboardWasProvidedToView", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata runs last so it sees every property set above, including
            // InvariantMessage. The generic argument keeps the return type as PageUserException
            // for callers.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This factory takes the causing exception and passes it to the constructor as the inner
        /// exception. The cause stays attached for logging while the user sees only the resource
        /// text.
        /// </summary>
        [ExceptionDisplay("Client-Page-95CAC78F", "95CAC78F", "Client", "Page", "NoDefaultPageHasBeenConfigured", nameof(PageUserException))]
        public static PageUserException NoDefaultPageHasBeenConfigured(Exception exception)
        {
            // The message is read before the constructor runs, so the inner exception passed next
            // has no effect on the text the user sees.
            var message = (UserExceptions.Page.NoDefaultPageHasBeenConfigured);
            // The caught exception is stored unchanged as the inner exception. What happens when
            // it is null is left to the base constructor.
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-95CAC78F",
                ResourceKey = "NoDefaultPageHasBeenConfigured",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The invariant text is looked up by the literal key string, not through the typed
            // property used above, so this string and the property name must stay spelled the
            // same.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("NoDefaultPageHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            // This has the same ordering as the other factories: the metadata is attached only
            // after the optional InvariantMessage is set.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// Removing the "Client-Page-" prefix from the first argument gives the second:
        /// "Client-Page-793E5691" becomes "793E5691", and the full form appears again as
        /// ExceptionCode below.
        /// </summary>
        [ExceptionDisplay("Client-Page-793E5691", "793E5691", "Client", "Page", "NoOrganizationDefinitionHasBeenCreated", nameof(PageUserException))]
        public static PageUserException NoOrganizationDefinitionHasBeenCreated()
        {
            // The text is read at call time, so if the resource class's Culture changes between
            // two calls, the two exceptions carry text in different languages.
            var message = (UserExceptions.Page.NoOrganizationDefinitionHasBeenCreated);
            // Only the message is passed, so InnerException stays null; a caller that needs a
            // cause attached must use one of the factories that take an Exception.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-793E5691",
                ResourceKey = "NoOrganizationDefinitionHasBeenCreated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // ResourceManager.GetString returns null rather than throwing when the key has no
            // entry, so a misspelt key here leaves InvariantMessage null without any error.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("NoOrganizationDefinitionHasBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
            // The factory never throws; a call not written as throw
            // PageUserException.NoOrganizationDefinitionHasBeenCreated() only builds the object
            // and discards it.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This key spells URL in capitals, while the next factory uses Urlreport; ResourceManager
        /// compares keys case-sensitively unless told otherwise, so these are two separate entries
        /// and must not be merged by case.
        /// </summary>
        [ExceptionDisplay("Client-Page-F46BC491", "F46BC491", "Client", "Page", "NoURLHasBeenSpecifiedForThisReport", nameof(PageUserException))]
        public static PageUserException NoURLHasBeenSpecifiedForThisReport()
        {
            // This message is read without the surrounding parentheses used elsewhere. It is still
            // the same plain property read of the localized text.
            var message = UserExceptions.Page.NoURLHasBeenSpecifiedForThisReport;
            // ResourceKey repeats the attribute's fifth argument exactly, including the capital
            // URL, so both point at the same resource entry.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-F46BC491",
                ResourceKey = "NoURLHasBeenSpecifiedForThisReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Passing CultureInfo.InvariantCulture makes ResourceManager return the neutral
            // resources, so InvariantMessage comes from the base resource set and not from any
            // satellite.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("NoURLHasBeenSpecifiedForThisReport", System.Globalization.CultureInfo.InvariantCulture);
            // Callers receive the object only after this call, so code that catches it can read
            // ExceptionCode and the resource fields, which were all set in the initializer.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This code has seven hex digits, not eight. It must be copied exactly as written into the
        /// attribute and ExceptionCode, because the two are compared as strings.
        /// </summary>
        [ExceptionDisplay("Client-Page-3F6ED97", "3F6ED97", "Client", "Page", "NoUrlreportHasBeenSpecifiedForThisReport", nameof(PageUserException))]
        public static PageUserException NoUrlreportHasBeenSpecifiedForThisReport()
        {
            // The property name has a lower-case r in Urlreport, and the key strings below copy
            // that spelling; changing only one of them breaks the invariant lookup.
            var message = (UserExceptions.Page.NoUrlreportHasBeenSpecifiedForThisReport);
            // Removing the prefix from "Client-Page-3F6ED97" leaves "3F6ED97", which is exactly
            // the attribute's second argument.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-3F6ED97",
                ResourceKey = "NoUrlreportHasBeenSpecifiedForThisReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // This key string must match the property read above letter for letter, including the
            // lower-case r, or the invariant copy comes back null.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("NoUrlreportHasBeenSpecifiedForThisReport", System.Globalization.CultureInfo.InvariantCulture);
            // The returned object is typed PageUserException, so a catch clause for that type or
            // for UserException handles it.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// No argument identifies which offer failed, so the resulting exception carries only the
        /// fixed text and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-F8662FC7", "F8662FC7", "Client", "Page", "OfferCouldntBeOpenedInDesigner", nameof(PageUserException))]
        public static PageUserException OfferCouldntBeOpenedInDesigner()
        {
            var message = (UserExceptions.Page.OfferCouldntBeOpenedInDesigner);
            // ResourceFileName "Page" and ResourceGroupName "Client" are identical in every
            // factory here; only ExceptionCode and ResourceKey change from one factory to the
            // next.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-F8662FC7",
                ResourceKey = "OfferCouldntBeOpenedInDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The check reads the static Culture again rather than reusing a value, so it reflects
            // the culture at the moment of this call.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("OfferCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// The message states a rule, but this factory does not check the item. The caller decides
        /// when the rule is broken.
        /// </summary>
        [ExceptionDisplay("Client-Page-212C7F97", "212C7F97", "Client", "Page", "OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions", nameof(PageUserException))]
        public static PageUserException OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions()
        {
            // The text is fixed, so it cannot name the item that was rejected; a caller that wants
            // that detail needs a parameterised factory such as
            // PanelIsNotValidAndCannotBeRefreshed.
            var message = (UserExceptions.Page.OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions);
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-212C7F97",
                ResourceKey = "OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When Culture is the invariant UI culture, Message already holds the invariant text,
            // so a second lookup would add nothing and is skipped.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata is handed the fully built object, so the code and resource fields it
            // sees are the ones set above.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This is another rule-style message. The kind of asset is checked by the caller, not
        /// here.
        /// </summary>
        [ExceptionDisplay("Client-Page-DE0EA4FA", "DE0EA4FA", "Client", "Page", "OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage", nameof(PageUserException))]
        public static PageUserException OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage()
        {
            var message = (UserExceptions.Page.OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage);
            // ExceptionCode "Client-Page-DE0EA4FA" equals the attribute's first argument, so a
            // search for the code shown to a user finds both places.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-DE0EA4FA",
                ResourceKey = "OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Only the invariant text is fetched here; the localized text was fixed in the
            // constructor and is not replaced.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// The last attribute argument is nameof(PageUserException), so renaming the class updates
        /// it automatically, while the literal codes and keys must be edited by hand.
        /// </summary>
        [ExceptionDisplay("Client-Page-9B4CFB48", "9B4CFB48", "Client", "Page", "OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard", nameof(PageUserException))]
        public static PageUserException OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard()
        {
            var message = (UserExceptions.Page.OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard);
            // The constructor gets the localized text; the initializer then adds the fields that
            // identify where that text came from.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-9B4CFB48",
                ResourceKey = "OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The key here is repeated as a literal rather than taken from ResourceKey on the
            // object, so both literals must be renamed together.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This is the longest key in the file; the attribute, ResourceKey and the GetString call
        /// each spell it out in full alongside the property name, and all of them must stay
        /// identical.
        /// </summary>
        [ExceptionDisplay("Client-Page-3646FAA7", "3646FAA7", "Client", "Page", "OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage", nameof(PageUserException))]
        public static PageUserException OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage()
        {
            var message = (UserExceptions.Page.OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage);
            // A new instance is created on every call, so two calls never share one exception
            // object or its stack trace.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-3646FAA7",
                ResourceKey = "OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // If the key were missing from the neutral resources, this would store null while
            // Message still held the localized text.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage", System.Globalization.CultureInfo.InvariantCulture);
            // The generic argument fixes the return type, so callers can throw the result without
            // casting.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// The caller decides which version counts as the latest. This factory only builds the
        /// error.
        /// </summary>
        [ExceptionDisplay("Client-Page-8499C993", "8499C993", "Client", "Page", "OnlyLatestVersionOfSelectionRulesCanBeOpened", nameof(PageUserException))]
        public static PageUserException OnlyLatestVersionOfSelectionRulesCanBeOpened()
        {
            // The text is read once; there is no version number to insert, so the message cannot
            // say which version was opened.
            var message = (UserExceptions.Page.OnlyLatestVersionOfSelectionRulesCanBeOpened);
            // "Client-Page-8499C993" minus its prefix gives "8499C993", which matches the
            // attribute's second argument.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-8499C993",
                ResourceKey = "OnlyLatestVersionOfSelectionRulesCanBeOpened",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // This check is the same test repeated in every factory, so a change to the culture
            // rule has to be copied into each one.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("OnlyLatestVersionOfSelectionRulesCanBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// No project is passed in, so nothing about the rejected project reaches the exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-87004E89", "87004E89", "Client", "Page", "OnlyModelProjectsAreSupportedByThisDesigner", nameof(PageUserException))]
        public static PageUserException OnlyModelProjectsAreSupportedByThisDesigner()
        {
            var message = (UserExceptions.Page.OnlyModelProjectsAreSupportedByThisDesigner);
            // The four initializer values are literals, so they do not change with the culture,
            // unlike Message.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-87004E89",
                ResourceKey = "OnlyModelProjectsAreSupportedByThisDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The invariant lookup uses the same key literal that ResourceKey holds two lines up.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("OnlyModelProjectsAreSupportedByThisDesigner", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// The snapshot support rule is enforced elsewhere. This factory only carries its code and
        /// text.
        /// </summary>
        [ExceptionDisplay("Client-Page-C6CE892C", "C6CE892C", "Client", "Page", "OnlySqlBasedAudiencesCurrentlySupportSnapshots", nameof(PageUserException))]
        public static PageUserException OnlySqlBasedAudiencesCurrentlySupportSnapshots()
        {
            // The message is plain text with no format placeholders to fill, so no string.Format
            // step is needed here.
            var message = (UserExceptions.Page.OnlySqlBasedAudiencesCurrentlySupportSnapshots);
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-C6CE892C",
                ResourceKey = "OnlySqlBasedAudiencesCurrentlySupportSnapshots",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The branch is skipped for the invariant UI culture, leaving InvariantMessage at its
            // default for that case.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("OnlySqlBasedAudiencesCurrentlySupportSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            // The object is returned, not thrown, so the caller controls where the stack trace
            // begins.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// The number 100 is part of the resource key and method name. Nothing in this file checks
        /// a page count, so the limit comes from whichever caller raises it.
        /// </summary>
        [ExceptionDisplay("Client-Page-F0D4174C", "F0D4174C", "Client", "Page", "Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria", nameof(PageUserException))]
        public static PageUserException Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria()
        {
            var message = (UserExceptions.Page.Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria);
            // The code and key are attached after construction, so the base constructor only ever
            // sees the message string.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-F0D4174C",
                ResourceKey = "Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria", System.Globalization.CultureInfo.InvariantCulture);
            // As in the other factories, AddMetadata runs on a fully populated object.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This is the only factory here with a value parameter; arg0 is typed object, so any
        /// value, including a boxed number or null, can be passed.
        /// </summary>
        [ExceptionDisplay("Client-Page-F55B0266", "F55B0266", "Client", "Page", "PanelIsNotValidAndCannotBeRefreshed", nameof(PageUserException))]
        public static PageUserException PanelIsNotValidAndCannotBeRefreshed(object arg0)
        {
            // string.Format with no provider formats arg0 under the current culture, and a null
            // arg0 becomes an empty string rather than an error. The resource text must use only
            // the {0} placeholder. A higher index throws a FormatException here, before any
            // exception object exists.
            var message = string.Format(UserExceptions.Page.PanelIsNotValidAndCannotBeRefreshed, arg0);
            // Message holds the filled-in text while ResourceKey still names the raw template:
            // with a template such as "Panel {0} failed" and an arg0 of 7, Message reads "Panel 7
            // failed", but a lookup by the key returns the placeholder form.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-F55B0266",
                ResourceKey = "PanelIsNotValidAndCannotBeRefreshed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The same arg0 goes into this second template, so both texts show identical argument
            // values. If the text looked up by this key has a placeholder above {0}, string.Format
            // throws. Because this step runs after the constructor, that would replace the
            // intended error with a FormatException.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("PanelIsNotValidAndCannotBeRefreshed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            // AddMetadata receives the formatted Message and InvariantMessage; this code does not
            // store arg0 itself on the exception.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        [ExceptionDisplay("Client-Page-43041801", "43041801", "Client", "Page", "PleaseAssignInputAudienceToAddMetadataDimensions", nameof(PageUserException))]
        public static PageUserException PleaseAssignInputAudienceToAddMetadataDimensions()
        {
            var message = (UserExceptions.Page.PleaseAssignInputAudienceToAddMetadataDimensions);
            // The initializer runs after the constructor has returned, so these four properties
            // are still unset while the base constructor executes.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-43041801",
                ResourceKey = "PleaseAssignInputAudienceToAddMetadataDimensions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Reached only when the culture test fails; the invariant string is then stored as it
            // is, with no formatting.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseAssignInputAudienceToAddMetadataDimensions", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        [ExceptionDisplay("Client-Page-83D1401F", "83D1401F", "Client", "Page", "PleaseChooseAttributeToPrioritizeSample", nameof(PageUserException))]
        public static PageUserException PleaseChooseAttributeToPrioritizeSample()
        {
            // The text is read through the typed property, so a missing property is a compile
            // error, while a wrong key string below fails only at run time.
            var message = (UserExceptions.Page.PleaseChooseAttributeToPrioritizeSample);
            // No inner exception is passed, so InnerException stays null for this error.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-83D1401F",
                ResourceKey = "PleaseChooseAttributeToPrioritizeSample",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The same key literal appears in the initializer above; the two must change together.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseChooseAttributeToPrioritizeSample", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        [ExceptionDisplay("Client-Page-BB22858B", "BB22858B", "Client", "Page", "PleaseChooseExportTemplate", nameof(PageUserException))]
        public static PageUserException PleaseChooseExportTemplate()
        {
            // The message is a fixed resource string, so the template list the user could have
            // chosen from does not appear in it.
            var message = (UserExceptions.Page.PleaseChooseExportTemplate);
            // The ExceptionCode here must equal the attribute's first argument,
            // "Client-Page-BB22858B", character for character.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-BB22858B",
                ResourceKey = "PleaseChooseExportTemplate",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseChooseExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        [ExceptionDisplay("Client-Page-7766691C", "7766691C", "Client", "Page", "PleaseChooseMetadataItemToCreateNewDimension", nameof(PageUserException))]
        public static PageUserException PleaseChooseMetadataItemToCreateNewDimension()
        {
            // The message is read before any object exists, so a failing resource read throws
            // before construction.
            var message = (UserExceptions.Page.PleaseChooseMetadataItemToCreateNewDimension);
            // Each factory sets the same four properties in the same order, which keeps the
            // factories easy to compare line by line.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-7766691C",
                ResourceKey = "PleaseChooseMetadataItemToCreateNewDimension",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseChooseMetadataItemToCreateNewDimension", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// Like NoDefaultPageHasBeenConfigured, this factory takes a causing exception; four
        /// factories in this class accept one, and the rest build exceptions with no inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-D4BFE8C8", "D4BFE8C8", "Client", "Page", "PleaseEnterAnswerToYourSecurityQuestion", nameof(PageUserException))]
        public static PageUserException PleaseEnterAnswerToYourSecurityQuestion(Exception exception)
        {
            var message = (UserExceptions.Page.PleaseEnterAnswerToYourSecurityQuestion);
            // Message comes only from resources, so none of the inner exception's text reaches the
            // user-facing message; the cause is kept only as InnerException.
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-D4BFE8C8",
                ResourceKey = "PleaseEnterAnswerToYourSecurityQuestion",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The inner exception plays no part in this lookup; the invariant text depends only on
            // the key.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseEnterAnswerToYourSecurityQuestion", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        [ExceptionDisplay("Client-Page-6CD46948", "6CD46948", "Client", "Page", "PleaseEnterFullName", nameof(PageUserException))]
        public static PageUserException PleaseEnterFullName()
        {
            // This is a fixed prompt with no parameters, so the same text is produced for every
            // caller in a given culture.
            var message = (UserExceptions.Page.PleaseEnterFullName);
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-6CD46948",
                ResourceKey = "PleaseEnterFullName",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseEnterFullName", System.Globalization.CultureInfo.InvariantCulture);
            // The final call mirrors every other factory, so the returned object is shaped the
            // same as theirs.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        [ExceptionDisplay("Client-Page-BDA96E61", "BDA96E61", "Client", "Page", "PleaseEnterNewPassword", nameof(PageUserException))]
        public static PageUserException PleaseEnterNewPassword()
        {
            // The message is read from resources, and no value supplied by the user is included in
            // it.
            var message = (UserExceptions.Page.PleaseEnterNewPassword);
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-BDA96E61",
                ResourceKey = "PleaseEnterNewPassword",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The invariant copy uses the same key as ResourceKey, so a reader can fetch either
            // language from the stored coordinates.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseEnterNewPassword", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This is another seven-digit code. The attribute and ExceptionCode must stay identical
        /// character for character.
        /// </summary>
        [ExceptionDisplay("Client-Page-82C08FC", "82C08FC", "Client", "Page", "PleaseEnterSecurityQuestion", nameof(PageUserException))]
        public static PageUserException PleaseEnterSecurityQuestion(Exception exception)
        {
            // This has the same shape as PleaseEnterAnswerToYourSecurityQuestion: the cause goes
            // to InnerException, and the message stays the fixed resource text.
            var message = (UserExceptions.Page.PleaseEnterSecurityQuestion);
            // The seven-character code is copied into ExceptionCode exactly as it appears in the
            // attribute above.
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-82C08FC",
                ResourceKey = "PleaseEnterSecurityQuestion",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseEnterSecurityQuestion", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This message takes no arguments, so the rejected dates cannot appear in the text.
        /// </summary>
        [ExceptionDisplay("Client-Page-F8936643", "F8936643", "Client", "Page", "PleaseEnterValidDateRange", nameof(PageUserException))]
        public static PageUserException PleaseEnterValidDateRange()
        {
            var message = (UserExceptions.Page.PleaseEnterValidDateRange);
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-F8936643",
                ResourceKey = "PleaseEnterValidDateRange",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The key literal here must match the property name read above, or InvariantMessage
            // comes back null.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseEnterValidDateRange", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// This is the third factory with a causing exception; its inner exception is stored the
        /// same way as in the other three.
        /// </summary>
        [ExceptionDisplay("Client-Page-99C037EC", "99C037EC", "Client", "Page", "PleaseEnterValidEmail", nameof(PageUserException))]
        public static PageUserException PleaseEnterValidEmail(Exception exception)
        {
            var message = (UserExceptions.Page.PleaseEnterValidEmail);
            // The exception parameter is forwarded without inspection, so whatever the caller
            // caught becomes InnerException.
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-99C037EC",
                ResourceKey = "PleaseEnterValidEmail",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When this branch runs, InvariantMessage and Message come from the same key and
            // differ only by culture.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseEnterValidEmail", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        [ExceptionDisplay("Client-Page-ADCDCC13", "ADCDCC13", "Client", "Page", "PleaseEnterYourPasswordToChangeYourUserDetails", nameof(PageUserException))]
        public static PageUserException PleaseEnterYourPasswordToChangeYourUserDetails()
        {
            // The text is read once, and the password itself is never passed to or stored by this
            // factory.
            var message = (UserExceptions.Page.PleaseEnterYourPasswordToChangeYourUserDetails);
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-ADCDCC13",
                ResourceKey = "PleaseEnterYourPasswordToChangeYourUserDetails",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The literal key here and in the initializer must both change if the resource entry
            // is renamed.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseEnterYourPasswordToChangeYourUserDetails", System.Globalization.CultureInfo.InvariantCulture);
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        [ExceptionDisplay("Client-Page-2E5BA889", "2E5BA889", "Client", "Page", "PleaseSelectContentCellAndTryAgain", nameof(PageUserException))]
        public static PageUserException PleaseSelectContentCellAndTryAgain()
        {
            // This is a plain property read, like most factories here; only
            // PanelIsNotValidAndCannotBeRefreshed formats its text.
            var message = (UserExceptions.Page.PleaseSelectContentCellAndTryAgain);
            // "Client-Page-2E5BA889" minus its prefix gives "2E5BA889", matching the attribute's
            // second argument.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-2E5BA889",
                ResourceKey = "PleaseSelectContentCellAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseSelectContentCellAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            // The object is returned fully populated, and throwing it remains the caller's job.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
        /// <summary>
        /// Nothing in this factory tracks whether a download is running; it only builds the
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-6E8441AF", "6E8441AF", "Client", "Page", "PleaseWaitUntilCurrentDownloadFinishesAndTryAgain", nameof(PageUserException))]
        public static PageUserException PleaseWaitUntilCurrentDownloadFinishesAndTryAgain()
        {
            var message = (UserExceptions.Page.PleaseWaitUntilCurrentDownloadFinishesAndTryAgain);
            // The code and resource fields are set after the message, so Message cannot depend on
            // them.
            var result = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-6E8441AF",
                ResourceKey = "PleaseWaitUntilCurrentDownloadFinishesAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The culture test runs last before metadata, after every fixed field has already been
            // set.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture))
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseWaitUntilCurrentDownloadFinishesAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            // A new factory added below must repeat all four steps in this order, with its own
            // code in both the attribute and ExceptionCode.
            return ExceptionExtensions.AddMetadata<PageUserException>(result);
        }
    }
}
