/*
 * Builds localized user-facing exceptions for failures on client pages, one static factory per
 * failure, all following the same four steps. Each factory reads the text from the Page resource
 * class, wraps the caught exception in a new PageUserException, and stamps it with a fixed code
 * and the resource coordinates. It adds an invariant-culture copy of the text only when the Page
 * resources are not on the invariant UI culture. The factory then hands the object to the shared
 * AddMetadata step and returns the result. Nothing is thrown here, so callers must throw what they
 * get back.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute repeats, as plain strings, the code, the short code, the group name, the
        /// resource file name and the resource key that the initializer below sets on the instance.
        /// Nothing ties the two copies together, so editing one without the other leaves what the
        /// attribute advertises out of step with what the thrown exception carries.
        /// </summary>
        [ExceptionDisplay("Client-Page-131547D2", "131547D2", "Client", "Page", "FailedToCreateNewEngagementGroup", "PageUserException")]
        public static PageUserException FailedToCreateNewEngagementGroup(System.Exception exception)
        {
            // The localized text comes from the Page resource class property whose name equals the
            // resource key. It is read on every call rather than cached, so it follows whatever
            // that resource class yields at the moment of the failure.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewEngagementGroup;
            // The caught exception is passed to the constructor together with the message. The
            // initializer assignments run after the constructor body, so these four values win
            // over anything the constructor might set for the same properties.
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-131547D2",
                ResourceKey = "FailedToCreateNewEngagementGroup",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The second lookup is done only when the shared check reports that the Page
            // resources' Culture is not the invariant UI culture. Otherwise InvariantMessage is
            // left at whatever value the type gives it.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // Passing CultureInfo.InvariantCulture makes ResourceManager read the neutral
                // resources. This gives one text that stays the same whatever language the user
                // sees. The key string here must match ResourceKey exactly, because GetString
                // returns null for a name it cannot find.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, so it receives the instance with its message, code, resource
            // coordinates and optional invariant text already filled in. The caller gets
            // AddMetadata's return value, which must be a PageUserException for this signature to
            // compile.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The code is the group name, the file name and the short code joined by hyphens. For
        /// example, group "Client", file "Page" and short code "6167EE10" give
        /// "Client-Page-6167EE10", the value that ExceptionCode repeats below.
        /// </summary>
        [ExceptionDisplay("Client-Page-6167EE10", "6167EE10", "Client", "Page", "FailedToCreateNewExportTemplate", "PageUserException")]
        public static PageUserException FailedToCreateNewExportTemplate(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewExportTemplate;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-6167EE10",
                ResourceKey = "FailedToCreateNewExportTemplate",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The same resource name appears as the property read above, the ResourceKey value
                // and this lookup key. A rename must touch all three places, or the invariant text
                // silently becomes null.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The short code in the second argument must equal the tail of the full code in the first
        /// argument and of ExceptionCode below. Nothing computes one from the other.
        /// </summary>
        [ExceptionDisplay("Client-Page-8036748", "8036748", "Client", "Page", "FailedToCreateNewInteraction", "PageUserException")]
        public static PageUserException FailedToCreateNewInteraction(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewInteraction;
            // ResourceFileName and ResourceGroupName are the same for every factory here ("Page"
            // and "Client"). Only the code and the key change from one factory to the next.
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-8036748",
                ResourceKey = "FailedToCreateNewInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// A caller that catches a failure while adding an item would write throw
        /// PageUserException.FailedToCreateNewItem(ex). The factory itself only builds and returns
        /// the exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-4A367FD5", "4A367FD5", "Client", "Page", "FailedToCreateNewItem", "PageUserException")]
        public static PageUserException FailedToCreateNewItem(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewItem;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-4A367FD5",
                ResourceKey = "FailedToCreateNewItem",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // When Page.Culture is a non-invariant UI culture, Message ends up holding the
            // translated text and InvariantMessage the neutral text. In the invariant case, only
            // Message is set.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The last attribute argument names the class that declares this factory. It must keep
        /// reading "PageUserException" if the factory moves or the class is renamed.
        /// </summary>
        [ExceptionDisplay("Client-Page-E5A0DAA4", "E5A0DAA4", "Client", "Page", "FailedToCreateNewLandingPage", "PageUserException")]
        public static PageUserException FailedToCreateNewLandingPage(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewLandingPage;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-E5A0DAA4",
                ResourceKey = "FailedToCreateNewLandingPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The shared culture check receives the Page resource class's own Culture, not the
            // thread's current UI culture. So what matters here is how that resource class has
            // been configured.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewLandingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Like every factory in this class, this one takes only the caught exception. The text
        /// carries no placeholders, so no detail about the model project reaches the message.
        /// </summary>
        [ExceptionDisplay("Client-Page-262481BA", "262481BA", "Client", "Page", "FailedToCreateNewModelProject", "PageUserException")]
        public static PageUserException FailedToCreateNewModelProject(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewModelProject;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-262481BA",
                ResourceKey = "FailedToCreateNewModelProject",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The test is negated. A true result from IsInvariantUICulture skips the block, and
            // the invariant text is fetched only for the other cultures.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewModelProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The code and key for this offer-creation failure are unique within the shown factories.
        /// Reusing either in a new factory would make two different failures indistinguishable to
        /// anything that reads them.
        /// </summary>
        [ExceptionDisplay("Client-Page-E0E9926A", "E0E9926A", "Client", "Page", "FailedToCreateNewOffer", "PageUserException")]
        public static PageUserException FailedToCreateNewOffer(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewOffer;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-E0E9926A",
                ResourceKey = "FailedToCreateNewOffer",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This lookup goes to the ResourceManager directly, bypassing the typed property,
                // because that property takes no culture argument. Only the explicit culture
                // argument forces the neutral resources.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The method name, the attribute's key argument, the resource property, ResourceKey and
        /// the GetString key all spell FailedToCreateNewPlan. Keeping them identical is what links
        /// the code to its text.
        /// </summary>
        [ExceptionDisplay("Client-Page-134F0CD7", "134F0CD7", "Client", "Page", "FailedToCreateNewPlan", "PageUserException")]
        public static PageUserException FailedToCreateNewPlan(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewPlan;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-134F0CD7",
                ResourceKey = "FailedToCreateNewPlan",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The check is repeated on every call instead of being stored once. A change to
            // Page.Culture at run time therefore takes effect for the next exception built.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The inner exception passed in stays attached to the user-facing one, so its details
        /// remain reachable from the result.
        /// </summary>
        [ExceptionDisplay("Client-Page-603C29FC", "603C29FC", "Client", "Page", "FailedToCreateNewSubscriptionGroup", "PageUserException")]
        public static PageUserException FailedToCreateNewSubscriptionGroup(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewSubscriptionGroup;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-603C29FC",
                ResourceKey = "FailedToCreateNewSubscriptionGroup",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // For an invariant Page culture this whole block is skipped. The exception still gets
            // its code and resource coordinates, only without a separate invariant text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewSubscriptionGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// This factory and the one after it share the FailedToCreateNewWikiPage prefix but use
        /// different codes and keys. Each resource entry must exist under its full name for its
        /// text to be found.
        /// </summary>
        [ExceptionDisplay("Client-Page-5F5C6F9B", "5F5C6F9B", "Client", "Page", "FailedToCreateNewWikiPage", "PageUserException")]
        public static PageUserException FailedToCreateNewWikiPage(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewWikiPage;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-5F5C6F9B",
                ResourceKey = "FailedToCreateNewWikiPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // GetString is called with the literal key and not with result.ResourceKey. Both
                // hold the same string today, but they are separate literals.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The key is long, but it is used as written in all five places. Shortening it in one
        /// place breaks the resource lookup or the attribute match.
        /// </summary>
        [ExceptionDisplay("Client-Page-4288C23B", "4288C23B", "Client", "Page", "FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage", "PageUserException")]
        public static PageUserException FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-4288C23B",
                ResourceKey = "FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Like every factory in this class, this one reads the Page resources' Culture, so the
            // choice is shared by all the Page failure texts.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCreateNewWikiPageAndInsertThisLinkIntoCurrentWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The attribute lists its arguments in the order code, short code, group, file, key,
        /// class. Swapping two positions would misfile this deactivation failure.
        /// </summary>
        [ExceptionDisplay("Client-Page-B2C189F8", "B2C189F8", "Client", "Page", "FailedToDeactivateAllWorkflowTriggersInThisInteraction", "PageUserException")]
        public static PageUserException FailedToDeactivateAllWorkflowTriggersInThisInteraction(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeactivateAllWorkflowTriggersInThisInteraction;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-B2C189F8",
                ResourceKey = "FailedToDeactivateAllWorkflowTriggersInThisInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // When the check returns true, the instance reaches AddMetadata without
            // InvariantMessage having been set here.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeactivateAllWorkflowTriggersInThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// This workflow-deactivation failure differs from the previous factory only in its code
        /// and key. The shared steps must stay in the same order, with the initializer, then the
        /// optional invariant text, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Page-1686BC77", "1686BC77", "Client", "Page", "FailedToDeactivateWorkflow", "PageUserException")]
        public static PageUserException FailedToDeactivateWorkflow(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeactivateWorkflow;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-1686BC77",
                ResourceKey = "FailedToDeactivateWorkflow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeactivateWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returning rather than throwing lets the caller choose where the exception is raised.
            // Any stack trace it later gets is recorded when the caller throws it, not here.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The key keeps the lowercase "interaction" inside "Planinteraction". Resource names are
        /// matched as written, so correcting the case in one place alone would break the lookup.
        /// </summary>
        [ExceptionDisplay("Client-Page-42C1909D", "42C1909D", "Client", "Page", "FailedToDeleteCurrentPlaninteraction", "PageUserException")]
        public static PageUserException FailedToDeleteCurrentPlaninteraction(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeleteCurrentPlaninteraction;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-42C1909D",
                ResourceKey = "FailedToDeleteCurrentPlaninteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The same exact spelling, including the lowercase "interaction", is needed here.
                // Otherwise the neutral text is not found and InvariantMessage becomes null.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeleteCurrentPlaninteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The short code "AA99977" is copied verbatim into the full code and into ExceptionCode.
        /// All three must stay identical.
        /// </summary>
        [ExceptionDisplay("Client-Page-AA99977", "AA99977", "Client", "Page", "FailedToDeleteCurrentWikiPage", "PageUserException")]
        public static PageUserException FailedToDeleteCurrentWikiPage(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeleteCurrentWikiPage;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-AA99977",
                ResourceKey = "FailedToDeleteCurrentWikiPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeleteCurrentWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// A file-deletion failure is wrapped like every other. The caught exception passes through
        /// unchanged as the constructor argument.
        /// </summary>
        [ExceptionDisplay("Client-Page-45CC91C5", "45CC91C5", "Client", "Page", "FailedToDeleteSpecifiedFile", "PageUserException")]
        public static PageUserException FailedToDeleteSpecifiedFile(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDeleteSpecifiedFile;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-45CC91C5",
                ResourceKey = "FailedToDeleteSpecifiedFile",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The neutral lookup ignores the user's language entirely, so this string stays
                // the same across installations that share the same neutral resources.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDeleteSpecifiedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// As with the delete factory above, the key keeps "Planinteraction" in that exact case in
        /// every place it appears.
        /// </summary>
        [ExceptionDisplay("Client-Page-3F1634FE", "3F1634FE", "Client", "Page", "FailedToDetachSelectedPlaninteractionFromItsParentPlan", "PageUserException")]
        public static PageUserException FailedToDetachSelectedPlaninteractionFromItsParentPlan(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDetachSelectedPlaninteractionFromItsParentPlan;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-3F1634FE",
                ResourceKey = "FailedToDetachSelectedPlaninteractionFromItsParentPlan",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // Only the neutral resource entry for this key is consulted here. The localized
                // one was already read into message above.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDetachSelectedPlaninteractionFromItsParentPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// This factory covers a failed check rather than a failed action. The construction steps
        /// are the same, and only the code and key set it apart.
        /// </summary>
        [ExceptionDisplay("Client-Page-F6A935C9", "F6A935C9", "Client", "Page", "FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved", "PageUserException")]
        public static PageUserException FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-F6A935C9",
                ResourceKey = "FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDetermineIfAnyOfOpenConfigurationPagesNeedsToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The key is a long literal repeated in five places. Any edit to it must be copied to each
        /// of them.
        /// </summary>
        [ExceptionDisplay("Client-Page-63AFB59A", "63AFB59A", "Client", "Page", "FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage", "PageUserException")]
        public static PageUserException FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-63AFB59A",
                ResourceKey = "FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // If the neutral resources lack this entry, GetString yields null, and that null
                // is what InvariantMessage receives.
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDetermineIfStorageItemProvidedIsContainedWithinThisPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The short code here matches the tail of "Client-Page-E96D2284" below. That tail is what
        /// ties the displayed code to this factory.
        /// </summary>
        [ExceptionDisplay("Client-Page-E96D2284", "E96D2284", "Client", "Page", "FailedToDownloadErrorLogFile", "PageUserException")]
        public static PageUserException FailedToDownloadErrorLogFile(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToDownloadErrorLogFile;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-E96D2284",
                ResourceKey = "FailedToDownloadErrorLogFile",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToDownloadErrorLogFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned exception is fully prepared. The caller only needs to throw it.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Report, wiki page, layout column, layout row, dimension and plan edits each get their
        /// own code, so logs can tell these edit failures apart.
        /// </summary>
        [ExceptionDisplay("Client-Page-754CD67B", "754CD67B", "Client", "Page", "FailedToEditCurrentReport", "PageUserException")]
        public static PageUserException FailedToEditCurrentReport(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditCurrentReport;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-754CD67B",
                ResourceKey = "FailedToEditCurrentReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditCurrentReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// This wiki-page edit failure reuses the Page resource file and the Client group, so its
        /// text lives beside the other Page messages.
        /// </summary>
        [ExceptionDisplay("Client-Page-D3A6B2C8", "D3A6B2C8", "Client", "Page", "FailedToEditCurrentWikiPage", "PageUserException")]
        public static PageUserException FailedToEditCurrentWikiPage(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditCurrentWikiPage;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-D3A6B2C8",
                ResourceKey = "FailedToEditCurrentWikiPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditCurrentWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The column and row factories that follow differ only in the key and the short code.
        /// Their resource entries are looked up separately.
        /// </summary>
        [ExceptionDisplay("Client-Page-7A1720E6", "7A1720E6", "Client", "Page", "FailedToEditLayoutColumn", "PageUserException")]
        public static PageUserException FailedToEditLayoutColumn(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditLayoutColumn;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-7A1720E6",
                ResourceKey = "FailedToEditLayoutColumn",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditLayoutColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The row variant carries its own code. Sharing the column's code would merge the two
        /// failures in anything that reads ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Page-6EF148B0", "6EF148B0", "Client", "Page", "FailedToEditLayoutRow", "PageUserException")]
        public static PageUserException FailedToEditLayoutRow(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditLayoutRow;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-6EF148B0",
                ResourceKey = "FailedToEditLayoutRow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditLayoutRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The dimension-edit failure follows the same pattern. The message property read below
        /// must exist on the Page resource class, or the code does not compile.
        /// </summary>
        [ExceptionDisplay("Client-Page-D18274CD", "D18274CD", "Client", "Page", "FailedToEditSelectedDimension", "PageUserException")]
        public static PageUserException FailedToEditSelectedDimension(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditSelectedDimension;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-D18274CD",
                ResourceKey = "FailedToEditSelectedDimension",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The key FailedToEditSelectedPlan must exist both as a typed property and as a resource
        /// entry, because the factory reads it both ways.
        /// </summary>
        [ExceptionDisplay("Client-Page-EA65D2E4", "EA65D2E4", "Client", "Page", "FailedToEditSelectedPlan", "PageUserException")]
        public static PageUserException FailedToEditSelectedPlan(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToEditSelectedPlan;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-EA65D2E4",
                ResourceKey = "FailedToEditSelectedPlan",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToEditSelectedPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The audit-log export factory begins the export group. Its code and key are independent
        /// of the two export factories after it.
        /// </summary>
        [ExceptionDisplay("Client-Page-43B1F2D5", "43B1F2D5", "Client", "Page", "FailedToExportAuditLog", "PageUserException")]
        public static PageUserException FailedToExportAuditLog(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToExportAuditLog;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-43B1F2D5",
                ResourceKey = "FailedToExportAuditLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToExportAuditLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The housekeeping export failure gets its own code, so it is not confused with the
        /// audit-log or server-log exports.
        /// </summary>
        [ExceptionDisplay("Client-Page-43ADEF19", "43ADEF19", "Client", "Page", "FailedToExportHousekeepingDetails", "PageUserException")]
        public static PageUserException FailedToExportHousekeepingDetails(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToExportHousekeepingDetails;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-43ADEF19",
                ResourceKey = "FailedToExportHousekeepingDetails",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToExportHousekeepingDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The server-log export failure is built exactly like the others. Its code
        /// "Client-Page-49362E59" appears in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Page-49362E59", "49362E59", "Client", "Page", "FailedToExportServerLog", "PageUserException")]
        public static PageUserException FailedToExportServerLog(System.Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToExportServerLog;
            var result = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-49362E59",
                ResourceKey = "FailedToExportServerLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToExportServerLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in each factory, the value returned is whatever AddMetadata hands back for the
            // finished instance.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata(result);
        }
    }
}
