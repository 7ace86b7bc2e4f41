/*
 * Builds localized exception objects for failures of actions on the client's page layer. Each
 * static factory reads its message from the Page resource class and constructs a
 * PageUserException, wrapping the caught exception when one is given. It then stamps the object
 * with an error code and with the group, file and key that locate its text. When the resource
 * culture check answers false, it also adds the invariant-culture text of the same key. Every
 * factory passes the finished object through AddMetadata and returns the result instead of
 * throwing it, and the attribute above each factory repeats the values it sets.
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute arguments come in a fixed order: full code, hex part of the code, group,
        /// resource file, resource key, type name. For example, "Client-Page-19580340" is "Client"
        /// + "-" + "Page" + "-" + "19580340", built from the third, fourth and second arguments.
        /// When any of these changes, the matching value in the initializer below must change with
        /// it, or the attribute and the instance will disagree.
        /// </summary>
        [ExceptionDisplay("Client-Page-19580340", "19580340", "Client", "Page", "FailedStartAnAudienceSnapshotsRefresh", "PageUserException")]
        public static PageUserException FailedStartAnAudienceSnapshotsRefresh(Exception exception)
        {
            // The text comes from the Page resource class property of the same name. That property
            // name, the ResourceKey value and the GetString key are three spellings of one
            // identifier and must stay identical.
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedStartAnAudienceSnapshotsRefresh;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-19580340", ResourceKey = "FailedStartAnAudienceSnapshotsRefresh", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The check is made against the Culture property of the Page resource class. When it
            // answers true, InvariantMessage is not touched here and keeps whatever value the
            // constructor leaves.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture returns the
                // neutral-resource string for the key, or null when no such key exists. A misspelt
                // key therefore gives a null InvariantMessage rather than an error.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedStartAnAudienceSnapshotsRefresh", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the initializer and the optional invariant message, so
            // it works on the completed object. The factory returns whatever that call yields,
            // typed as PageUserException.
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The hex part "700FFD95" appears both here and in the ExceptionCode below. Searching the
        /// code base for the full code string finds both places that must be edited together.
        /// </summary>
        [ExceptionDisplay("Client-Page-700FFD95", "700FFD95", "Client", "Page", "FailedToAcceptSystemTaskChanges", "PageUserException")]
        public static PageUserException FailedToAcceptSystemTaskChanges(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAcceptSystemTaskChanges;
            // The caught exception is handed to the constructor together with the message. The
            // object initializer then sets the four identifying properties after the constructor
            // has run.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-700FFD95", ResourceKey = "FailedToAcceptSystemTaskChanges", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This lookup uses the literal key string, not the property read above, so
                // renaming the resource means editing both spots.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAcceptSystemTaskChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Every factory in this class takes one Exception parameter except
        /// FailedToActivateAudienceForTesting. None of them checks that argument for null, so a
        /// null value goes straight to the constructor.
        /// </summary>
        [ExceptionDisplay("Client-Page-8C2C90F0", "8C2C90F0", "Client", "Page", "FailedToAcceptTheChosenModel", "PageUserException")]
        public static PageUserException FailedToAcceptTheChosenModel(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAcceptTheChosenModel;
            // ResourceFileName is "Page" and ResourceGroupName is "Client" in every factory here.
            // Only ExceptionCode and ResourceKey differ from one factory to the next.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-8C2C90F0", ResourceKey = "FailedToAcceptTheChosenModel", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAcceptTheChosenModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Because the object is returned and not thrown, the caller controls when it is raised
            // and can still inspect or log it first.
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Keys can be long sentence-like identifiers. The key is copied whole into the attribute,
        /// the resource property, ResourceKey and the GetString call.
        /// </summary>
        [ExceptionDisplay("Client-Page-ABD1A73B", "ABD1A73B", "Client", "Page", "FailedToActivateAllWorkflowTriggersInThisInteraction", "PageUserException")]
        public static PageUserException FailedToActivateAllWorkflowTriggersInThisInteraction(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToActivateAllWorkflowTriggersInThisInteraction;
            // The ExceptionCode "Client-Page-ABD1A73B" ties this instance to the attribute entry
            // above, so a code shown to a user can be traced back to this factory.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-ABD1A73B", ResourceKey = "FailedToActivateAllWorkflowTriggersInThisInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToActivateAllWorkflowTriggersInThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This factory has no parameters and calls the single-argument constructor, so no caught
        /// exception is attached to the result.
        /// </summary>
        [ExceptionDisplay("Client-Page-AF47CD10", "AF47CD10", "Client", "Page", "FailedToActivateAudienceForTesting", "PageUserException")]
        public static PageUserException FailedToActivateAudienceForTesting()
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToActivateAudienceForTesting;
            // Apart from the constructor call, the steps match the other factories, so the code,
            // resource identification and invariant message are set in the same way.
            var ex = new PageUserException(message) { ExceptionCode = "Client-Page-AF47CD10", ResourceKey = "FailedToActivateAudienceForTesting", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToActivateAudienceForTesting", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The metadata step runs here as well, so exceptions without an inner exception still
            // go through the same final processing.
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This is the longest key in the class. Its hex part "FB07628D" is independent of the key
        /// text and is written out literally in both places.
        /// </summary>
        [ExceptionDisplay("Client-Page-FB07628D", "FB07628D", "Client", "Page", "FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed", "PageUserException")]
        public static PageUserException FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed;
            // The property assignments happen inside the object initializer, so they take effect
            // before the culture check on the next line can run.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-FB07628D", ResourceKey = "FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The invariant text is fetched with the same long key. A mismatch between this
                // literal and the resource entry makes GetString return null rather than fail to
                // compile.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToActivateDataProjectAfterItHasBeenCreatedThisDataProjectCannotBeUsed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The code is "Client-Page-" followed by the hex value "249562B2", matching the second
        /// attribute argument exactly.
        /// </summary>
        [ExceptionDisplay("Client-Page-249562B2", "249562B2", "Client", "Page", "FailedToActivateWorkflowTrigger", "PageUserException")]
        public static PageUserException FailedToActivateWorkflowTrigger(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToActivateWorkflowTrigger;
            // Passing the exception lets the wrapped failure travel with the user-level one, so
            // callers that catch PageUserException can still reach the original.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-249562B2", ResourceKey = "FailedToActivateWorkflowTrigger", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToActivateWorkflowTrigger", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Every factory here follows the same six steps: read the message, construct, initialize
        /// the identifiers, test the culture, optionally set the invariant text, and return through
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Page-FA285041", "FA285041", "Client", "Page", "FailedToAddCellsUsingCurrentDimensionAndSelectedValues", "PageUserException")]
        public static PageUserException FailedToAddCellsUsingCurrentDimensionAndSelectedValues(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddCellsUsingCurrentDimensionAndSelectedValues;
            // ResourceKey holds the key name, not the message text, so code reading it gets an
            // identifier that can be looked up again in any culture.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-FA285041", ResourceKey = "FailedToAddCellsUsingCurrentDimensionAndSelectedValues", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The lookup runs only on the branch where the culture check answers false, so the
                // extra resource read happens only when that condition holds.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddCellsUsingCurrentDimensionAndSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The second attribute argument "51AD8147" is the code without its "Client-Page-" prefix;
        /// tools reading the attribute can use either form.
        /// </summary>
        [ExceptionDisplay("Client-Page-51AD8147", "51AD8147", "Client", "Page", "FailedToAddChosenEngagementGroup", "PageUserException")]
        public static PageUserException FailedToAddChosenEngagementGroup(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddChosenEngagementGroup;
            // As in the other factories, the message passed to the constructor is read before the
            // object exists, so its value reflects the resource class's Culture at the time of the
            // call.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-51AD8147", ResourceKey = "FailedToAddChosenEngagementGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddChosenEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// A short key such as "FailedToAddFiller" follows the same rules as the long ones: the
        /// attribute, property, ResourceKey and GetString literal must all match.
        /// </summary>
        [ExceptionDisplay("Client-Page-3F3DC2F1", "3F3DC2F1", "Client", "Page", "FailedToAddFiller", "PageUserException")]
        public static PageUserException FailedToAddFiller(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddFiller;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-3F3DC2F1", ResourceKey = "FailedToAddFiller", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Because the condition is negated, returning true from the culture check is the case
            // in which nothing more is done before AddMetadata.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddFiller", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code "Client-Page-4D062923" splits into group "Client", file "Page" and hex "4D062923",
        /// the same three values given separately in the attribute.
        /// </summary>
        [ExceptionDisplay("Client-Page-4D062923", "4D062923", "Client", "Page", "FailedToAddMetricToDesigner", "PageUserException")]
        public static PageUserException FailedToAddMetricToDesigner(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddMetricToDesigner;
            // The four initializer values are plain string literals with no computation, so each
            // factory's identity is fixed when the code is compiled.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-4D062923", ResourceKey = "FailedToAddMetricToDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddMetricToDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The type name passed as the last attribute argument is "PageUserException", the class
        /// these factories build.
        /// </summary>
        [ExceptionDisplay("Client-Page-DC9906B6", "DC9906B6", "Client", "Page", "FailedToAddNewActivityToCurrentInteraction", "PageUserException")]
        public static PageUserException FailedToAddNewActivityToCurrentInteraction(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddNewActivityToCurrentInteraction;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-DC9906B6", ResourceKey = "FailedToAddNewActivityToCurrentInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The culture test reads a static property, so every factory in the class gives the
            // same answer at any given moment.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewActivityToCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The AddMetadata call names PageUserException as its type argument, matching the
            // return type of the factory.
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The hex value "59F43942" must not be reused by another factory in this class, since the
        /// full code is how an instance is tied back to its attribute entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-59F43942", "59F43942", "Client", "Page", "FailedToAddNewAdditionalGoalToThisLandingPage", "PageUserException")]
        public static PageUserException FailedToAddNewAdditionalGoalToThisLandingPage(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddNewAdditionalGoalToThisLandingPage;
            // Each call builds a new exception object, so two failures reported through this
            // factory yield two separate instances.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-59F43942", ResourceKey = "FailedToAddNewAdditionalGoalToThisLandingPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewAdditionalGoalToThisLandingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The key, property name and method name are identical here, as in every factory in this
        /// class, which keeps the method easy to find from a resource key.
        /// </summary>
        [ExceptionDisplay("Client-Page-85CCC4C3", "85CCC4C3", "Client", "Page", "FailedToAddNewBlockToAudience", "PageUserException")]
        public static PageUserException FailedToAddNewBlockToAudience(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddNewBlockToAudience;
            // ResourceGroupName "Client" and ResourceFileName "Page" together locate the resource
            // file, and ResourceKey picks the entry within it.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-85CCC4C3", ResourceKey = "FailedToAddNewBlockToAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewBlockToAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The attribute entry and the factory method share the key
        /// "FailedToAddNewBlockToEngagementWhiteboard", so renaming one without the other separates
        /// the displayed code from its method.
        /// </summary>
        [ExceptionDisplay("Client-Page-63631DAB", "63631DAB", "Client", "Page", "FailedToAddNewBlockToEngagementWhiteboard", "PageUserException")]
        public static PageUserException FailedToAddNewBlockToEngagementWhiteboard(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddNewBlockToEngagementWhiteboard;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-63631DAB", ResourceKey = "FailedToAddNewBlockToEngagementWhiteboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // GetString is called on the ResourceManager of the same Page resource class, so
                // the invariant text and the localized message come from one resource set.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewBlockToEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The hex part "F84F6D47" is eight characters, like most codes in this class.
        /// </summary>
        [ExceptionDisplay("Client-Page-F84F6D47", "F84F6D47", "Client", "Page", "FailedToAddNewCell", "PageUserException")]
        public static PageUserException FailedToAddNewCell(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddNewCell;
            // The exception argument is passed on without being checked, wrapped in another
            // exception or copied by this factory.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-F84F6D47", ResourceKey = "FailedToAddNewCell", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewCell", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The hex part here is seven characters, "36B88C1", while most others have eight. The
        /// attribute and ExceptionCode agree on this exact string, so anything matching codes
        /// should compare whole strings and not assume a fixed length.
        /// </summary>
        [ExceptionDisplay("Client-Page-36B88C1", "36B88C1", "Client", "Page", "FailedToAddNewDimension", "PageUserException")]
        public static PageUserException FailedToAddNewDimension(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddNewDimension;
            // ExceptionCode repeats the seven-character form "Client-Page-36B88C1" from the
            // attribute.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-36B88C1", ResourceKey = "FailedToAddNewDimension", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code "Client-Page-16A75B5D" follows the usual group-file-hex layout.
        /// </summary>
        [ExceptionDisplay("Client-Page-16A75B5D", "16A75B5D", "Client", "Page", "FailedToAddNewPanelToDesigner", "PageUserException")]
        public static PageUserException FailedToAddNewPanelToDesigner(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddNewPanelToDesigner;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-16A75B5D", ResourceKey = "FailedToAddNewPanelToDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // If the check on the resource Culture throws, the factory fails before AddMetadata
            // runs and no exception object is returned.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddNewPanelToDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Attribute and initializer both carry the key
        /// "FailedToAddSelectedFilesToListOfFilesToImport", which is also the name of the resource
        /// entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-2F8A0366", "2F8A0366", "Client", "Page", "FailedToAddSelectedFilesToListOfFilesToImport", "PageUserException")]
        public static PageUserException FailedToAddSelectedFilesToListOfFilesToImport(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddSelectedFilesToListOfFilesToImport;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-2F8A0366", ResourceKey = "FailedToAddSelectedFilesToListOfFilesToImport", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // A missing invariant entry leaves InvariantMessage null, while the localized
                // message above may still have text.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddSelectedFilesToListOfFilesToImport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The hex value "F38BADC4" is copied as is; nothing in this class computes it from the
        /// key.
        /// </summary>
        [ExceptionDisplay("Client-Page-F38BADC4", "F38BADC4", "Client", "Page", "FailedToAddSelectedOrganizationNodeAsFilterToCurrentView", "PageUserException")]
        public static PageUserException FailedToAddSelectedOrganizationNodeAsFilterToCurrentView(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAddSelectedOrganizationNodeAsFilterToCurrentView;
            // The four identifying properties are settable from the initializer, so they can be
            // assigned after the constructor has run.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-F38BADC4", ResourceKey = "FailedToAddSelectedOrganizationNodeAsFilterToCurrentView", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAddSelectedOrganizationNodeAsFilterToCurrentView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// As in every other factory, the method name equals the resource key
        /// "FailedToApplyChangesToUserOptions".
        /// </summary>
        [ExceptionDisplay("Client-Page-8C6FED83", "8C6FED83", "Client", "Page", "FailedToApplyChangesToUserOptions", "PageUserException")]
        public static PageUserException FailedToApplyChangesToUserOptions(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToApplyChangesToUserOptions;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-8C6FED83", ResourceKey = "FailedToApplyChangesToUserOptions", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The same negated culture check appears in each factory, so changing how the
            // invariant text is chosen means editing every copy.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToApplyChangesToUserOptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The key "FailedToApplyConfigurationFromPagepartToContainer" keeps its lower-case "part"
        /// in every place it appears, and lookups must use that exact casing.
        /// </summary>
        [ExceptionDisplay("Client-Page-151EFCC2", "151EFCC2", "Client", "Page", "FailedToApplyConfigurationFromPagepartToContainer", "PageUserException")]
        public static PageUserException FailedToApplyConfigurationFromPagepartToContainer(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToApplyConfigurationFromPagepartToContainer;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-151EFCC2", ResourceKey = "FailedToApplyConfigurationFromPagepartToContainer", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToApplyConfigurationFromPagepartToContainer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result of AddMetadata is what the caller receives, so any metadata that call
            // attaches is present before the caller sees the object.
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code "Client-Page-8AB0EBD7" pairs with the key
        /// "FailedToAttachSelectedPlaninteractionToChosenParentPlan", whose casing must also match
        /// the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-8AB0EBD7", "8AB0EBD7", "Client", "Page", "FailedToAttachSelectedPlaninteractionToChosenParentPlan", "PageUserException")]
        public static PageUserException FailedToAttachSelectedPlaninteractionToChosenParentPlan(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToAttachSelectedPlaninteractionToChosenParentPlan;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-8AB0EBD7", ResourceKey = "FailedToAttachSelectedPlaninteractionToChosenParentPlan", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // Only this assignment writes InvariantMessage in the factory; nothing else here
                // sets it.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToAttachSelectedPlaninteractionToChosenParentPlan", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The attribute's hex argument "F1BF63DA" and the tail of the full code are the same
        /// string.
        /// </summary>
        [ExceptionDisplay("Client-Page-F1BF63DA", "F1BF63DA", "Client", "Page", "FailedToBrowseToSpecifiedWikiPage", "PageUserException")]
        public static PageUserException FailedToBrowseToSpecifiedWikiPage(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToBrowseToSpecifiedWikiPage;
            // The message and the caught exception go to the two-argument constructor, and the
            // identifiers follow in the initializer.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-F1BF63DA", ResourceKey = "FailedToBrowseToSpecifiedWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToBrowseToSpecifiedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Hex "CE0F86D2" identifies this factory's entry among the attribute values in this class.
        /// </summary>
        [ExceptionDisplay("Client-Page-CE0F86D2", "CE0F86D2", "Client", "Page", "FailedToCallUpImportDialog", "PageUserException")]
        public static PageUserException FailedToCallUpImportDialog(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCallUpImportDialog;
            // ResourceKey "FailedToCallUpImportDialog" lets the message be looked up again later
            // with the stored file and group names.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-CE0F86D2", ResourceKey = "FailedToCallUpImportDialog", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpImportDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This factory and the next have keys that differ only by the suffix "ForDefaultCell", so
        /// each keeps its own code, "27F1CE83" here and "A4F7D589" below.
        /// </summary>
        [ExceptionDisplay("Client-Page-27F1CE83", "27F1CE83", "Client", "Page", "FailedToCallUpMetadataEditor", "PageUserException")]
        public static PageUserException FailedToCallUpMetadataEditor(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCallUpMetadataEditor;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-27F1CE83", ResourceKey = "FailedToCallUpMetadataEditor", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // A true answer from the culture check skips the invariant lookup, as in every other
            // factory in this class.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpMetadataEditor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The hex code "A4F7D589" belongs only to this factory and must not be swapped with the
        /// neighbouring metadata-editor factory when editing.
        /// </summary>
        [ExceptionDisplay("Client-Page-A4F7D589", "A4F7D589", "Client", "Page", "FailedToCallUpMetadataEditorForDefaultCell", "PageUserException")]
        public static PageUserException FailedToCallUpMetadataEditorForDefaultCell(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCallUpMetadataEditorForDefaultCell;
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-A4F7D589", ResourceKey = "FailedToCallUpMetadataEditorForDefaultCell", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpMetadataEditorForDefaultCell", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returning through AddMetadata keeps this factory consistent with the rest, so
            // callers can treat every result the same way.
            return ex.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code "Client-Page-608C3ED3" and key "FailedToCallUpPopupToEditSelectedAudienceSnapshot"
        /// are repeated in the initializer below.
        /// </summary>
        [ExceptionDisplay("Client-Page-608C3ED3", "608C3ED3", "Client", "Page", "FailedToCallUpPopupToEditSelectedAudienceSnapshot", "PageUserException")]
        public static PageUserException FailedToCallUpPopupToEditSelectedAudienceSnapshot(Exception exception)
        {
            var message = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToCallUpPopupToEditSelectedAudienceSnapshot;
            // As elsewhere, the caught exception is kept alongside the message, and the
            // identifying properties are set in one initializer.
            var ex = new PageUserException(message, exception) { ExceptionCode = "Client-Page-608C3ED3", ResourceKey = "FailedToCallUpPopupToEditSelectedAudienceSnapshot", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToCallUpPopupToEditSelectedAudienceSnapshot", System.Globalization.CultureInfo.InvariantCulture);
            }
            // This return completes the last factory in the class, and it follows the same
            // sequence as every factory before it.
            return ex.AddMetadata<PageUserException>();
        }
    }
}
