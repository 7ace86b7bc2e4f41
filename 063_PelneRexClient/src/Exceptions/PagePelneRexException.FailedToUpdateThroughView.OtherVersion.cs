/*
 * Turns a caught exception into a page-level client error: each public static factory wraps it in
 * a PagePelneRexException whose message comes from the Page resource class. Every factory takes
 * the same four steps: read the localized text, construct the exception with its code and resource
 * identifiers set in an object initializer, add the invariant-culture text when the resource
 * class's Culture is not invariant, and return what AddMetadata gives back. The ExceptionDisplay
 * attribute above each factory repeats the code, its suffix, the group, the file, the key and the
 * class name, so the attribute and the method body must be edited together. None of the factories
 * throws; callers throw the object they receive.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// The attribute arguments mirror the initializer below. The first is the full
        /// ExceptionCode and the second is its suffix. The third is ResourceGroupName and the
        /// fourth is ResourceFileName. The fifth is ResourceKey, which also equals the method name,
        /// and the last is the class name. Changing the method, the key or the code in one place
        /// but not the others leaves the displayed metadata pointing at a different resource than
        /// the one the exception carries.
        /// </summary>
        [ExceptionDisplay("Client-Page-FCE56F89",
            "FCE56F89",
            "Client",
            "Page",
            "FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided(Exception exception)
        {
            // The property is read when the factory runs rather than when the class loads, so the
            // text is whatever the Page resource class provides at the moment of the failure.
            var message = PelneRexExceptions.Page.FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided;
            // The caught exception is passed in with the message rather than dropped. The object
            // initializer runs after the constructor, so the four identifiers are set before the
            // culture check and AddMetadata below see the object.
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-FCE56F89",
                ResourceKey = "FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // A second lookup is made only when the check reports that the resource class's
            // Culture is not invariant. Otherwise InvariantMessage keeps whatever default the type
            // gives it.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture falls back to the
                // neutral resources, which yields a culture-independent copy of the text next to
                // the localized Message. A key literal that matches no resource name returns null
                // here, so the literal must stay identical to the resource entry.
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateOperationsPageBasedOnNavigationArgumentsProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller gets AddMetadata's return value, typed as PagePelneRexException, rather
            // than exp itself. Whatever AddMetadata does to the object therefore happens before
            // the caller throws it.
            return exp.AddMetadata();
        }

        /// <summary>
        /// ExceptionCode is the group, the file and the attribute's second argument joined by
        /// hyphens. For example, "Client" + "-" + "Page" + "-" + "A2C85CB1" gives
        /// "Client-Page-A2C85CB1", which is the attribute's first argument. A new factory should
        /// build its code the same way so that both strings agree.
        /// </summary>
        [ExceptionDisplay("Client-Page-A2C85CB1",
            "A2C85CB1",
            "Client",
            "Page",
            "FailedToUpdatePageAfterItHasBeenNavigatedTo",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdatePageAfterItHasBeenNavigatedTo(Exception exception)
        {
            // After a resource rename, this property reference stops compiling but the string
            // literals below do not. The ResourceKey value and the GetString key must therefore be
            // updated by hand to match.
            var message = PelneRexExceptions.Page.FailedToUpdatePageAfterItHasBeenNavigatedTo;
            // ResourceFileName is "Page" and ResourceGroupName is "Client" in every factory in
            // this file. Only ExceptionCode and ResourceKey vary from one factory to the next.
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-A2C85CB1",
                ResourceKey = "FailedToUpdatePageAfterItHasBeenNavigatedTo",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant lookup goes through the Page class's ResourceManager by the key
                // literal. It finds the same entry as the property above only if that literal is
                // spelled exactly like the property name.
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdatePageAfterItHasBeenNavigatedTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Each call constructs a new exception object. Calling this factory twice for two
            // failures gives two separate objects, each with its own inner exception.
            return exp.AddMetadata();
        }

        /// <summary>
        /// An attribute changes nothing at run time unless other code reads it through reflection.
        /// A typo in these strings therefore goes unnoticed until such a reader runs, and the
        /// compiler does not compare them with the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Page-7038EBC4",
            "7038EBC4",
            "Client",
            "Page",
            "FailedToUpdateOverviewChart",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateOverviewChart(Exception exception)
        {
            // Nothing here checks the exception argument. A null is passed straight to the
            // constructor, and the wrapper is still built with a message and a code.
            var message = PelneRexExceptions.Page.FailedToUpdateOverviewChart;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-7038EBC4",
                ResourceKey = "FailedToUpdateOverviewChart",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The check tests the Page resource class's Culture property, not the calling thread's
            // UI culture. The decision therefore follows the culture the resources were set to.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateOverviewChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// This suffix, "2934239", has seven characters, so codes in this class are not
        /// fixed-width. Anything that parses a code should split on the hyphens rather than count
        /// characters.
        /// </summary>
        [ExceptionDisplay("Client-Page-2934239",
            "2934239",
            "Client",
            "Page",
            "FailedToUpdatePivotChart",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdatePivotChart(Exception exception)
        {
            // The localized message read here goes into the constructor, while InvariantMessage is
            // filled separately below. A log can therefore hold both the text the user saw and a
            // culture-independent one.
            var message = PelneRexExceptions.Page.FailedToUpdatePivotChart;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-2934239",
                ResourceKey = "FailedToUpdatePivotChart",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdatePivotChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Written as throw PagePelneRexException.FailedToUpdatePivotChart(ex), the returned
            // object is thrown by the caller. Calling the factory without throw builds an
            // exception that is never raised.
            return exp.AddMetadata();
        }

        /// <summary>
        /// The suffix "434B89" has only six characters, giving the full code "Client-Page-434B89",
        /// which is shorter than the eight-character suffixes used by most factories here.
        /// </summary>
        [ExceptionDisplay("Client-Page-434B89",
            "434B89",
            "Client",
            "Page",
            "FailedToUpdateListOfSubscriptionChannels",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateListOfSubscriptionChannels(Exception exception)
        {
            // The property read has the same name as the method, as in every factory in this file,
            // so each factory reports the resource entry whose name it bears.
            var message = PelneRexExceptions.Page.FailedToUpdateListOfSubscriptionChannels;
            // The wrapper's type derives from PelneRexException, so a catch clause for that base
            // type also catches this exception. Catching PagePelneRexException narrows it to
            // page-level failures.
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-434B89",
                ResourceKey = "FailedToUpdateListOfSubscriptionChannels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // When this lookup returns null because the key has no invariant entry,
                // InvariantMessage is set to null rather than left unchanged. The assignment is
                // unconditional once the culture check passes.
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateListOfSubscriptionChannels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// FailedToViewSelectedReport and FailedToViewReport further down are separate entries with
        /// separate codes, "54E8CA00" and "18477EA7". Failures from the two can be told apart by
        /// code alone.
        /// </summary>
        [ExceptionDisplay("Client-Page-54E8CA00",
            "54E8CA00",
            "Client",
            "Page",
            "FailedToViewSelectedReport",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToViewSelectedReport(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToViewSelectedReport;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-54E8CA00",
                ResourceKey = "FailedToViewSelectedReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The culture test is repeated in each factory and is not hoisted into a shared
            // helper. Changing how the invariant text is chosen means editing every factory in
            // this file.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToViewSelectedReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// This is the first of three status factories, for Interaction, EngagementGroup and
        /// DataProject. They differ only in their key and code, so a caller must pick the one that
        /// matches the object whose status failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-D60451BC",
            "D60451BC",
            "Client",
            "Page",
            "FailedToUpdateStatusForInteraction",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateStatusForInteraction(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateStatusForInteraction;
            // Only the four listed properties are set in the initializer. Any other property of
            // the exception keeps the value the constructor or AddMetadata gives it.
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-D60451BC",
                ResourceKey = "FailedToUpdateStatusForInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusForInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The second status factory uses code "Client-Page-483B47DA". Its key and method name must
        /// stay in step with the resource entry FailedToUpdateStatusForEngagementGroup.
        /// </summary>
        [ExceptionDisplay("Client-Page-483B47DA",
            "483B47DA",
            "Client",
            "Page",
            "FailedToUpdateStatusForEngagementGroup",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateStatusForEngagementGroup(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateStatusForEngagementGroup;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-483B47DA",
                ResourceKey = "FailedToUpdateStatusForEngagementGroup",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusForEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The third status factory follows the same pattern with code "Client-Page-78BAED3F".
        /// Adding a fourth status type means copying this block with a new key, a new suffix and a
        /// matching attribute.
        /// </summary>
        [ExceptionDisplay("Client-Page-78BAED3F",
            "78BAED3F",
            "Client",
            "Page",
            "FailedToUpdateStatusForDataProject",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateStatusForDataProject(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateStatusForDataProject;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-78BAED3F",
                ResourceKey = "FailedToUpdateStatusForDataProject",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateStatusForDataProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The attribute's fifth argument and ResourceKey both read "FailedToUpdateThePreview",
        /// including the article. The resource entry must carry that exact name, or the invariant
        /// lookup returns null.
        /// </summary>
        [ExceptionDisplay("Client-Page-88723B12",
            "88723B12",
            "Client",
            "Page",
            "FailedToUpdateThePreview",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateThePreview(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateThePreview;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-88723B12",
                ResourceKey = "FailedToUpdateThePreview",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateThePreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// This is the first of seven FailedToUpdateResultsFor factories, for Content, Referrals,
        /// ContentOverview, LandingPageOverview, LandingPageInstance, WebForms and Links. Each has
        /// its own code, so a log entry shows which results view failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-EE8A0A4D",
            "EE8A0A4D",
            "Client",
            "Page",
            "FailedToUpdateResultsForContent",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateResultsForContent(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateResultsForContent;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-EE8A0A4D",
                ResourceKey = "FailedToUpdateResultsForContent",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The suffix "A139DD8" has seven characters. The full code "Client-Page-A139DD8" must be
        /// copied into both the attribute and the initializer exactly as written.
        /// </summary>
        [ExceptionDisplay("Client-Page-A139DD8",
            "A139DD8",
            "Client",
            "Page",
            "FailedToUpdateResultsForReferrals",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateResultsForReferrals(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateResultsForReferrals;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-A139DD8",
                ResourceKey = "FailedToUpdateResultsForReferrals",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForReferrals", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// ContentOverview and Content above are separate keys with separate codes, "2169E760" and
        /// "EE8A0A4D". Using the wrong factory would report the other view's code.
        /// </summary>
        [ExceptionDisplay("Client-Page-2169E760",
            "2169E760",
            "Client",
            "Page",
            "FailedToUpdateResultsForContentOverview",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateResultsForContentOverview(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateResultsForContentOverview;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-2169E760",
                ResourceKey = "FailedToUpdateResultsForContentOverview",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForContentOverview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// LandingPageOverview and LandingPageInstance, next, form a second overview and detail
        /// pair. Their codes are "169CAEC7" and "D4F3ADE5".
        /// </summary>
        [ExceptionDisplay("Client-Page-169CAEC7",
            "169CAEC7",
            "Client",
            "Page",
            "FailedToUpdateResultsForLandingPageOverview",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateResultsForLandingPageOverview(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateResultsForLandingPageOverview;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-169CAEC7",
                ResourceKey = "FailedToUpdateResultsForLandingPageOverview",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForLandingPageOverview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-D4F3ADE5",
            "D4F3ADE5",
            "Client",
            "Page",
            "FailedToUpdateResultsForLandingPageInstance",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateResultsForLandingPageInstance(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateResultsForLandingPageInstance;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-D4F3ADE5",
                ResourceKey = "FailedToUpdateResultsForLandingPageInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForLandingPageInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The WebForms results factory has code "Client-Page-521895B1". Its key literal matches
        /// the method name, as the lookup below requires.
        /// </summary>
        [ExceptionDisplay("Client-Page-521895B1",
            "521895B1",
            "Client",
            "Page",
            "FailedToUpdateResultsForWebForms",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateResultsForWebForms(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateResultsForWebForms;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-521895B1",
                ResourceKey = "FailedToUpdateResultsForWebForms",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForWebForms", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The Links results factory closes the set of seven. Its code is "Client-Page-14B91197".
        /// </summary>
        [ExceptionDisplay("Client-Page-14B91197",
            "14B91197",
            "Client",
            "Page",
            "FailedToUpdateResultsForLinks",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateResultsForLinks(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateResultsForLinks;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-14B91197",
                ResourceKey = "FailedToUpdateResultsForLinks",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateResultsForLinks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The key ends in "Currentscheduleviewinfo", all in lower case. ResourceManager lookups
        /// are case-sensitive unless IgnoreCase is set, so the literal's casing must match the
        /// resource entry character for character.
        /// </summary>
        [ExceptionDisplay("Client-Page-AC8BB80F",
            "AC8BB80F",
            "Client",
            "Page",
            "FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-AC8BB80F",
                ResourceKey = "FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This lookup uses the longest key in the file. A mismatch of a single character
                // here leaves InvariantMessage null while Message is still set.
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateTopRowScheduleInformationTextBasedOnCurrentscheduleviewinfo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The key and method name "FailedToUpdateTheTitleUsingTheCurrentDashboard" appear three
        /// times in this factory besides the attribute. Every copy must change together.
        /// </summary>
        [ExceptionDisplay("Client-Page-E54A0F58",
            "E54A0F58",
            "Client",
            "Page",
            "FailedToUpdateTheTitleUsingTheCurrentDashboard",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateTheTitleUsingTheCurrentDashboard(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateTheTitleUsingTheCurrentDashboard;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-E54A0F58",
                ResourceKey = "FailedToUpdateTheTitleUsingTheCurrentDashboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateTheTitleUsingTheCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The designer factory has code "Client-Page-89FED0C9". Apart from its key and code it
        /// follows the same four steps as the others.
        /// </summary>
        [ExceptionDisplay("Client-Page-89FED0C9",
            "89FED0C9",
            "Client",
            "Page",
            "FailedToUpdateDesignerUsingCurrentInteraction",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateDesignerUsingCurrentInteraction(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentInteraction;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-89FED0C9",
                ResourceKey = "FailedToUpdateDesignerUsingCurrentInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateDesignerUsingCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// FailedToValidateReport and FailedToValidatePageBeforeItIsClosed, next, are the two
        /// validation factories. Their codes are "5CBA9656" and "5999931".
        /// </summary>
        [ExceptionDisplay("Client-Page-5CBA9656",
            "5CBA9656",
            "Client",
            "Page",
            "FailedToValidateReport",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToValidateReport(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToValidateReport;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-5CBA9656",
                ResourceKey = "FailedToValidateReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToValidateReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The suffix "5999931" has seven characters. As with the other short suffixes, it is
        /// stored exactly as written, with no padding.
        /// </summary>
        [ExceptionDisplay("Client-Page-5999931",
            "5999931",
            "Client",
            "Page",
            "FailedToValidatePageBeforeItIsClosed",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToValidatePageBeforeItIsClosed(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToValidatePageBeforeItIsClosed;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-5999931",
                ResourceKey = "FailedToValidatePageBeforeItIsClosed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToValidatePageBeforeItIsClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// FailedToViewReport and FailedToViewReportInBrowser, next, share a key prefix but have
        /// separate entries and codes, "18477EA7" and "AD478FBE".
        /// </summary>
        [ExceptionDisplay("Client-Page-18477EA7",
            "18477EA7",
            "Client",
            "Page",
            "FailedToViewReport",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToViewReport(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToViewReport;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-18477EA7",
                ResourceKey = "FailedToViewReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToViewReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The browser-view factory has code "Client-Page-AD478FBE". Its resource key must exist
        /// under that exact name for the invariant lookup to find it.
        /// </summary>
        [ExceptionDisplay("Client-Page-AD478FBE",
            "AD478FBE",
            "Client",
            "Page",
            "FailedToViewReportInBrowser",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToViewReportInBrowser(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToViewReportInBrowser;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-AD478FBE",
                ResourceKey = "FailedToViewReportInBrowser",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToViewReportInBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// This factory covers interaction and workflow details together under one code,
        /// "Client-Page-B58CE2BA". One failure here does not say which of the two parts failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-B58CE2BA",
            "B58CE2BA",
            "Client",
            "Page",
            "FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-B58CE2BA",
                ResourceKey = "FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateInteractionAndWorkflowDetailsForSelectedInteractions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// This is the first of two orphaned-activities factories. This one reports the current
        /// engagement group and the next one the current interaction, with codes "62D495D2" and
        /// "B6E61EF8".
        /// </summary>
        [ExceptionDisplay("Client-Page-62D495D2",
            "62D495D2",
            "Client",
            "Page",
            "FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-62D495D2",
                ResourceKey = "FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateListOfOrphanedActivitiesForCurrentEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }

        /// <summary>
        /// The last factory follows the same construction, culture check and AddMetadata order as
        /// the rest. A new factory added to this class should copy that order so its metadata is
        /// complete before it is thrown.
        /// </summary>
        [ExceptionDisplay("Client-Page-B6E61EF8",
            "B6E61EF8",
            "Client",
            "Page",
            "FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction",
            "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction;
            var exp = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-B6E61EF8",
                ResourceKey = "FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant text is set only when the Page resource class's Culture is not
                // invariant. A caller reading InvariantMessage should therefore expect it to be
                // unset in invariant-culture runs.
                exp.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateListOfOrphanedActivitiesForCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exp.AddMetadata();
        }
    }
}
