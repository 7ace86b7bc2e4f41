/*
 * Builds client page exceptions through static factories, one per failure case, each taking a
 * caught exception to wrap. Every factory reads a message from the generated Page resource class
 * and constructs a PagePelneRexException with that text and the given exception. It then stamps
 * the object with a code, resource key, resource file name and group name. When the Page resource
 * culture is not reported as invariant, it also loads the same key under the invariant culture
 * into InvariantMessage. The object then goes through AddMetadata, whose result is returned rather
 * than thrown, and the calls share no state.
 */
using PelneRex.Shared;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRex.Shared.Exceptions.PelneRexException
    {
        /// <summary>
        /// The attribute repeats the identifiers set in the body. Its first argument equals
        /// ExceptionCode, the second is that code's hexadecimal tail, then come group, resource
        /// file, resource key and class name. Nothing in the code ties the two together, so editing
        /// one without the other leaves them out of step.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-B5049356", "B5049356", "Client", "Page", "FailedToDetermineIfAssociationIsValidAtRuntime", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineIfAssociationIsValidAtRuntime(global::System.Exception exception)
        {
            // The resource property supplies the main message text in whatever culture the
            // generated Page class resolves for it.
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToDetermineIfAssociationIsValidAtRuntime;
            // The exception argument is passed to the constructor unchecked, so a null argument
            // goes straight through. ResourceKey repeats the property name read above, which is
            // what lets the invariant lookup below fetch the same entry.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-B5049356", ResourceKey = "FailedToDetermineIfAssociationIsValidAtRuntime", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Comparing with false is a plain negation. InvariantMessage is filled only when the
            // Page culture is reported as non-invariant; otherwise it keeps whatever the
            // constructor or base class gives it.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resources and returns null for an unknown key. A misspelt key here therefore
                // leaves InvariantMessage null without raising an error.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfAssociationIsValidAtRuntime", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers receive what AddMetadata returns, so every property of ex has to be set
            // before this call for it to be included.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// Each factory carries its own code and resource key. Sharing either between two factories
        /// would make their exceptions indistinguishable by these values.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-F72A710C", "F72A710C", "Client", "Page", "FailedToCheckWhetherInteractionDesignerPageContainsStorageItem", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWhetherInteractionDesignerPageContainsStorageItem(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWhetherInteractionDesignerPageContainsStorageItem;
            // Calling this with a caught exception e yields an object whose ExceptionCode is
            // Client-Page-F72A710C and whose ResourceKey equals this method's name, with e handed
            // to the constructor.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-F72A710C", ResourceKey = "FailedToCheckWhetherInteractionDesignerPageContainsStorageItem", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // The key string must match the resource property read at the top of the method.
                // If they drift, the localized and invariant messages come from different entries.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherInteractionDesignerPageContainsStorageItem", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// This factory differs from the previous one only by the extra words in its name. It uses
        /// a separate code, A2A8AD0E, and its own resource entry, so the two messages can be edited
        /// independently.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-A2A8AD0E", "A2A8AD0E", "Client", "Page", "FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-A2A8AD0E", ResourceKey = "FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // When the culture check returns true, the method skips straight to AddMetadata and
            // performs no second resource lookup.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherTheInteractionDesignerPageContainsTheStorageItem", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// The code 6E25CC9A and the key in this attribute must stay equal to the values assigned
        /// in the object initializer below.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-6E25CC9A", "6E25CC9A", "Client", "Page", "FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem;
            // ResourceFileName and ResourceGroupName are the same literals, Page and Client, in
            // every factory here, matching the third and fourth attribute arguments.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-6E25CC9A", ResourceKey = "FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherEngagementGroupDesignerPageContainsStorageItem", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // As with the other factories, nothing is thrown here; the caller decides whether to
            // throw the returned object.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// The three workspace checks that follow (rule, metric and real-time decision) share one
        /// pattern and differ only in code, key and resource entry.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-BFDC8155", "BFDC8155", "Client", "Page", "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace;
            // The object initializer runs after the constructor, so these four values override
            // anything the constructor may assign to the same properties.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-BFDC8155", ResourceKey = "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // The invariant text is fetched by string key rather than through the typed
                // property, because the property returns the text for the class's own culture.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRuleWorkspace", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// BC813853 identifies the metric-workspace variant, as opposed to BFDC8155 for the rule
        /// workspace above.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-BC813853", "BC813853", "Client", "Page", "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-BC813853", ResourceKey = "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Page.Culture is read on every call, so a change to it between calls changes whether
            // InvariantMessage is filled.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherStorageItemProvidedIsWithinCurrentMetricWorkspace", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// This attribute, like the others, carries PagePelneRexException as its last argument, the
        /// class that declares the factory.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-57B69730", "57B69730", "Client", "Page", "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace;
            // The text variable is fixed before the culture check. The main message therefore
            // stays in the resolved culture even when an invariant copy is added.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-57B69730", ResourceKey = "FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherStorageItemProvidedIsWithinCurrentRealtimeDecisionWorkspace", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// The resource key keeps the word Andor exactly as written; the property name, key literal
        /// and attribute argument all use that spelling.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-4F41657E", "4F41657E", "Client", "Page", "FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-4F41657E", ResourceKey = "FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // For example, if Page.Culture is a non-invariant culture, Message holds that
            // culture's text and InvariantMessage holds the neutral-resource text for the same
            // key.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the final step for this factory as for all the others, so any
            // metadata it adds is shared behaviour rather than specific to this case.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// 16AFDA18 is the general dirty-items check. The metric and real-time decision variants
        /// after it have their own codes.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-16AFDA18", "16AFDA18", "Client", "Page", "FailedToCheckWorkspaceForAnyDirtyItems", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWorkspaceForAnyDirtyItems(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWorkspaceForAnyDirtyItems;
            // The inner exception is the only input that varies between calls. Everything else in
            // the initializer is a constant for this factory.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-16AFDA18", ResourceKey = "FailedToCheckWorkspaceForAnyDirtyItems", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWorkspaceForAnyDirtyItems", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // The declared return type is PagePelneRexException, so AddMetadata's result must be
            // of that type for this line to compile as written.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// Code 12602CA9 pairs with the metrics key. Keeping that pairing lets a reported code be
        /// traced back to this factory and its resource entry.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-12602CA9", "12602CA9", "Client", "Page", "FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-12602CA9", ResourceKey = "FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The check is the same one used throughout, with no per-factory culture handling.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWorkspaceForAnyDirtyMetricsThatNeedToBeSaved", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// The real-time decisions variant uses code 69927438 and a key that must exist in the Page
        /// resources under this exact name.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-69927438", "69927438", "Client", "Page", "FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-69927438", ResourceKey = "FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // If the neutral resources lack this key, GetString yields null and
                // InvariantMessage is set to null rather than left untouched.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWorkspaceForAnyDirtyRealtimeDecisionsThatNeedToBeSaved", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// 83C67A13 marks failures while cleaning up a page before it closes.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-83C67A13", "83C67A13", "Client", "Page", "FailedToCleanUpPageBeforeItIsClosed", "PagePelneRexException")]
        public static PagePelneRexException FailedToCleanUpPageBeforeItIsClosed(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCleanUpPageBeforeItIsClosed;
            // The code literal here is repeated from the attribute above, so it must be updated in
            // both places.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-83C67A13", ResourceKey = "FailedToCleanUpPageBeforeItIsClosed", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCleanUpPageBeforeItIsClosed", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// The drag-effect factory follows the same construction as the rest and takes no arguments
        /// other than the exception to wrap.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-5BDCC2E4", "5BDCC2E4", "Client", "Page", "FailedToClearDragEffect", "PagePelneRexException")]
        public static PagePelneRexException FailedToClearDragEffect(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToClearDragEffect;
            // The property name, ResourceKey literal and GetString key are all
            // FailedToClearDragEffect; the three must stay identical for the messages to line up.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-5BDCC2E4", ResourceKey = "FailedToClearDragEffect", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToClearDragEffect", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// The key spells Gridview with a lower-case v, and the resource property and lookups use
        /// that same spelling.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-93A7FEE6", "93A7FEE6", "Client", "Page", "FailedToClearGridview", "PagePelneRexException")]
        public static PagePelneRexException FailedToClearGridview(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToClearGridview;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-93A7FEE6", ResourceKey = "FailedToClearGridview", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Whether the culture check passes affects only InvariantMessage; code, key and
            // message text are set the same way either way.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToClearGridview", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// 8D728E7E names the failure to close tool windows when the page loses focus, and is used
        /// both in the attribute and in ExceptionCode.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-8D728E7E", "8D728E7E", "Client", "Page", "FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus", "PagePelneRexException")]
        public static PagePelneRexException FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-8D728E7E", ResourceKey = "FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                // The invariant lookup uses the full key string; shortening the resource name
                // would require changing this literal, the property access and the attribute
                // together.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCloseDownAnyOpenToolWindowsAsPageIsLosingFocus", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// Unlike most codes in this class, BA8E80B has seven hexadecimal digits, and it is used
        /// identically in the attribute and the initializer.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-BA8E80B", "BA8E80B", "Client", "Page", "FailedToConvertCriteriaListToSelectionRule", "PagePelneRexException")]
        public static PagePelneRexException FailedToConvertCriteriaListToSelectionRule(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToConvertCriteriaListToSelectionRule;
            // The ExceptionCode literal must equal the attribute's first argument character for
            // character, including its length.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-BA8E80B", ResourceKey = "FailedToConvertCriteriaListToSelectionRule", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToConvertCriteriaListToSelectionRule", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// A482FF7 also has seven digits and appears unchanged in both places, so searches for this
        /// code should not assume a fixed width.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-A482FF7", "A482FF7", "Client", "Page", "FailedToCreateMessageListDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToCreateMessageListDesignerPage(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCreateMessageListDesignerPage;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-A482FF7", ResourceKey = "FailedToCreateMessageListDesignerPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Each factory evaluates the culture check independently, so two calls can differ in
            // whether InvariantMessage is set if the culture changes in between.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateMessageListDesignerPage", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// The cell list factory is one of several creation failures, each with its own code and
        /// message entry.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-73D2BA64", "73D2BA64", "Client", "Page", "FailedToCreateNewCellList", "PagePelneRexException")]
        public static PagePelneRexException FailedToCreateNewCellList(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCreateNewCellList;
            // ResourceGroupName is Client here as everywhere in this class, matching the Client
            // prefix of the code.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-73D2BA64", ResourceKey = "FailedToCreateNewCellList", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateNewCellList", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// 57254060 identifies the whiteboard creation failure.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-57254060", "57254060", "Client", "Page", "FailedToCreateNewEngagementWhiteboard", "PagePelneRexException")]
        public static PagePelneRexException FailedToCreateNewEngagementWhiteboard(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCreateNewEngagementWhiteboard;
            // The new object receives the caller's exception together with the localized text
            // before any of its properties are set.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-57254060", ResourceKey = "FailedToCreateNewEngagementWhiteboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateNewEngagementWhiteboard", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// FailedToCreateNewItem and FailedToCreateTheNewItem, further down, are separate factories
        /// with separate codes and resource entries.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-4A367FD5", "4A367FD5", "Client", "Page", "FailedToCreateNewItem", "PagePelneRexException")]
        public static PagePelneRexException FailedToCreateNewItem(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCreateNewItem;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-4A367FD5", ResourceKey = "FailedToCreateNewItem", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The invariant copy is loaded only for a non-invariant Page culture, which avoids a
            // second lookup when it is not needed.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateNewItem", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// B82D0827 covers a failure to build a rule from a supplied attribute. Only the wrapped
        /// exception is recorded, not the attribute itself.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-B82D0827", "B82D0827", "Client", "Page", "FailedToCreateNewRuleFromAttributeProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToCreateNewRuleFromAttributeProvided(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCreateNewRuleFromAttributeProvided;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-B82D0827", ResourceKey = "FailedToCreateNewRuleFromAttributeProvided", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The result of the culture test is not stored, so the check runs once per call.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateNewRuleFromAttributeProvided", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// A009538A is the rule designer page creation failure, distinct from the message list
        /// designer failure above.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-A009538A", "A009538A", "Client", "Page", "FailedToCreateRuleDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToCreateRuleDesignerPage(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCreateRuleDesignerPage;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-A009538A", ResourceKey = "FailedToCreateRuleDesignerPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The condition negates the culture test, so a true result from IsInvariantUICulture
            // skips the assignment.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateRuleDesignerPage", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// E3DF8342 belongs to the variant whose key includes The. Swapping it with 4A367FD5 would
        /// report the other message.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-E3DF8342", "E3DF8342", "Client", "Page", "FailedToCreateTheNewItem", "PagePelneRexException")]
        public static PagePelneRexException FailedToCreateTheNewItem(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCreateTheNewItem;
            // The key literal matches this factory's property name, not that of the similar
            // FailedToCreateNewItem.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-E3DF8342", ResourceKey = "FailedToCreateTheNewItem", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateTheNewItem", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// 3008C276 identifies the wiki page creation failure.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-3008C276", "3008C276", "Client", "Page", "FailedToCreateTheNewWikiPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToCreateTheNewWikiPage(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToCreateTheNewWikiPage;
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-3008C276", ResourceKey = "FailedToCreateTheNewWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The same culture source, Page.Culture, is consulted here as in every factory, since
            // all messages live in the Page resources.
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCreateTheNewWikiPage", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }

        /// <summary>
        /// 1FE9A318 covers the check of whether any open configuration page needs saving, the last
        /// factory in this class.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplayAttribute("Client-Page-1FE9A318", "1FE9A318", "Client", "Page", "FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved(global::System.Exception exception)
        {
            string text = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved;
            // The key is the longest in this group. Its exact spelling must match the Page
            // resource entry, or the typed property above would not compile.
            var ex = new PagePelneRexException(text, exception) { ExceptionCode = "Client-Page-1FE9A318", ResourceKey = "FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (false == global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfAnyOfTheOpenConfigurationPagesNeedsToBeSaved", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // The last factory ends like all the others: the object passes through AddMetadata and
            // that result goes back to the caller, who must throw it.
            return global::PelneRex.Shared.ExceptionExtensions.AddMetadata(ex);
        }
    }
}
