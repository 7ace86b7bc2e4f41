/*
 * Builds PageUserException values for page-level user errors through static factories, one per
 * message, each returning the exception for the caller to throw. Every factory takes the same
 * path: it reads the text from the Page resource class and constructs the exception with it. It
 * then stamps a code and resource coordinates that repeat the ExceptionDisplay attribute's
 * arguments, adds an invariant-culture copy of the text when the culture check on Page.Culture
 * returns false, and ends with AddMetadata. The factories hold no state of their own and need no
 * call order. Their only inputs are one format argument in one factory and an exception handed to
 * the constructor in three others.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
		/// <summary>
		/// Your current filter/search criteria only allows 20000 results to be returned, many of which are not displayed onscreen due to splitting them into pages of 200.
		/// </summary>
		[ExceptionDisplay("Client-Page-F0D4174C", "F0D4174C", "Client", "Page", "Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria", "PageUserException")]
        public static PageUserException Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria()
        {
            // The message comes straight from the Page resource property, with nothing formatted
            // into it. The initializer values must stay in step with the attribute above.
            // ExceptionCode is "Client-Page-" plus the attribute's second argument, ResourceKey is
            // its fifth argument, and ResourceFileName and ResourceGroupName are its fourth and
            // third. Here "F0D4174C" gives "Client-Page-F0D4174C". The summary's 20000 results
            // split into pages of 200 make exactly 100 pages, the figure named in the key.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria)
            {
                ExceptionCode = "Client-Page-F0D4174C",
                ResourceKey = "Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // This runs only after the object initializer has finished, so the code and resource
            // coordinates are already set on result. Page.Culture is read afresh on every call
            // rather than held here. When IsInvariantUICulture reports true, no second lookup is
            // made and InvariantMessage is left as the constructor and initializer left it.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // GetString with CultureInfo.InvariantCulture asks the same ResourceManager for
                // the neutral resource under this key. If the key is absent it returns null
                // instead of throwing, so InvariantMessage would be null. The literal must match
                // ResourceKey exactly, or the localized and invariant texts would come from
                // different entries.
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, so it sees the finished code, coordinates and invariant text
            // on result. Whatever it returns, rather than result itself, is what the caller
            // receives.
            return result.AddMetadata();
        }
		/// <summary>
		/// Only image digital assets can be added to engagement whiteboard.
		/// </summary>
		[ExceptionDisplay("Client-Page-9B4CFB48", "9B4CFB48", "Client", "Page", "OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard", "PageUserException")]
        public static PageUserException OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard()
        {
            // This uses the same construction as the factory above with its own code: "9B4CFB48"
            // in the attribute becomes "Client-Page-9B4CFB48" here. No arguments are taken, so
            // every call under the same culture builds the same message.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard)
            {
                ExceptionCode = "Client-Page-9B4CFB48",
                ResourceKey = "OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // There is no else branch. When the check on Page.Culture returns true, nothing in
            // this method assigns InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("OnlyImageDigitalAssetsCanBeAddedToEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned, not thrown; the caller decides whether and where to throw
            // it.
            return result.AddMetadata();
        }
		/// <summary>
		/// Only LatestVersionOfSelectionRulesCanBeOpened.
		/// </summary>
		[ExceptionDisplay("Client-Page-8499C993", "8499C993", "Client", "Page", "OnlyLatestVersionOfSelectionRulesCanBeOpened", "PageUserException")]
        public static PageUserException OnlyLatestVersionOfSelectionRulesCanBeOpened()
        {
            // The ResourceKey string, the attribute's fifth argument and the key passed to
            // GetString below all spell the method name. Renaming the method alone leaves all
            // three unchanged, while changing the key in only one place breaks the match between
            // them.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.OnlyLatestVersionOfSelectionRulesCanBeOpened)
            {
                ExceptionCode = "Client-Page-8499C993",
                ResourceKey = "OnlyLatestVersionOfSelectionRulesCanBeOpened",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The invariant copy is found by a string key at run time, so a misspelt key is
                // not caught by the compiler. The property access used for the constructor's text
                // is checked at compile time.
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("OnlyLatestVersionOfSelectionRulesCanBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Only SQL based Audiences currently support snapshots.
		/// </summary>
		[ExceptionDisplay("Client-Page-C6CE892C", "C6CE892C", "Client", "Page", "OnlySqlBasedAudiencesCurrentlySupportSnapshots", "PageUserException")]
        public static PageUserException OnlySqlBasedAudiencesCurrentlySupportSnapshots()
        {
            // ExceptionCode "Client-Page-C6CE892C" repeats the attribute's first argument
            // verbatim, so the two can be compared directly when either is edited.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.OnlySqlBasedAudiencesCurrentlySupportSnapshots)
            {
                ExceptionCode = "Client-Page-C6CE892C",
                ResourceKey = "OnlySqlBasedAudiencesCurrentlySupportSnapshots",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("OnlySqlBasedAudiencesCurrentlySupportSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage.
		/// </summary>
		[ExceptionDisplay("Client-Page-3646FAA7", "3646FAA7", "Client", "Page", "OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage", "PageUserException")]
        public static PageUserException OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage()
        {
            // This long key appears whole in five places: the resource property, ResourceKey, the
            // attribute, the GetString literal and the method name. Any change to it has to be
            // made in all of them together.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage)
            {
                ExceptionCode = "Client-Page-3646FAA7",
                ResourceKey = "OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("OnlyLandingPagesDynamicDigitalAssetsAndInboundMessageListsCanBeOpenedInThisPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage.
		/// </summary>
		[ExceptionDisplay("Client-Page-DE0EA4FA", "DE0EA4FA", "Client", "Page", "OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage", "PageUserException")]
        public static PageUserException OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage()
        {
            // Only the resource entry and the code "Client-Page-DE0EA4FA" set this factory apart
            // from the others. A change to the shared steps therefore has to be repeated in every
            // factory in the class.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage)
            {
                ExceptionCode = "Client-Page-DE0EA4FA",
                ResourceKey = "OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("OnlyDynamicDigitalAssetsBasedOnRealtimeDecisionsCanBeOpenedInThisPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Only attributes and selection rules can be added as dimensions.
		/// </summary>
		[ExceptionDisplay("Client-Page-212C7F97", "212C7F97", "Client", "Page", "OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions", "PageUserException")]
        public static PageUserException OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions()
        {
            // ResourceFileName "Page" and ResourceGroupName "Client" are the same in every factory
            // here. They mirror the path Client.Exceptions.Globalization.UserExceptions.Page from
            // which the text is read.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions)
            {
                ExceptionCode = "Client-Page-212C7F97",
                ResourceKey = "OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("OnlyAttributesAndSelectionRulesCanBeAddedAsDimensions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// OnlyModelProjectsAreSupportedByThisDesigner.
		/// </summary>
		[ExceptionDisplay("Client-Page-87004E89", "87004E89", "Client", "Page", "OnlyModelProjectsAreSupportedByThisDesigner", "PageUserException")]
        public static PageUserException OnlyModelProjectsAreSupportedByThisDesigner()
        {
            // The key must stay a valid C# identifier, because the same name is accessed here as a
            // property of the Page resource class.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.OnlyModelProjectsAreSupportedByThisDesigner)
            {
                ExceptionCode = "Client-Page-87004E89",
                ResourceKey = "OnlyModelProjectsAreSupportedByThisDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("OnlyModelProjectsAreSupportedByThisDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// RealtimeDecisionCouldntBeOpenedInDesigner.
		/// </summary>
		[ExceptionDisplay("Client-Page-F01A2406", "F01A2406", "Client", "Page", "RealtimeDecisionCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException RealtimeDecisionCouldntBeOpenedInDesigner()
        {
            // The exception's message is fixed when the constructor runs. The initializer only
            // adds the code and coordinates and does not change the text.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.RealtimeDecisionCouldntBeOpenedInDesigner)
            {
                ExceptionCode = "Client-Page-F01A2406",
                ResourceKey = "RealtimeDecisionCouldntBeOpenedInDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("RealtimeDecisionCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Panel {with ID '{0}'} is not valid and cannot be refreshed.
		/// </summary>
		[ExceptionDisplay("Client-Page-F55B0266", "F55B0266", "Client", "Page", "PanelIsNotValidAndCannotBeRefreshed", "PageUserException")]
        public static PageUserException PanelIsNotValidAndCannotBeRefreshed(object arg0)
        {
            // Unlike the other factories, this one formats the localized template with arg0 before
            // constructing, so the stored message already contains the value. For example, arg0 =
            // 7 puts "7" wherever {0} appears in the template. A null arg0 is written as an empty
            // string by string.Format(string, object).
            var result = new PageUserException(string.Format(Client.Exceptions.Globalization.UserExceptions.Page.PanelIsNotValidAndCannotBeRefreshed, arg0))
            {
                ExceptionCode = "Client-Page-F55B0266",
                ResourceKey = "PanelIsNotValidAndCannotBeRefreshed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The culture check is the same as in the factories without arguments; arg0 plays no
            // part in it.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The invariant template is formatted with the same arg0, so both messages carry
                // the same value. string.Format without a provider formats arg0 under the current
                // culture, so a numeric arg0 such as 1234.5 gets the current culture's separators
                // even in the invariant copy. If GetString returns null, string.Format throws
                // ArgumentNullException here, inside the factory.
                result.InvariantMessage = string.Format(Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PanelIsNotValidAndCannotBeRefreshed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please enter answer to your security question.
		/// </summary>
		[ExceptionDisplay("Client-Page-D4BFE8C8", "D4BFE8C8", "Client", "Page", "PleaseEnterAnswerToYourSecurityQuestion", "PageUserException")]
        public static PageUserException PleaseEnterAnswerToYourSecurityQuestion(System.Exception exception)
        {
            // This factory passes exception to the constructor as a second argument. Only this
            // factory, PleaseEnterSecurityQuestion and PleaseEnterValidEmail take one. The
            // message, the code and the invariant text do not depend on it.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseEnterAnswerToYourSecurityQuestion, exception)
            {
                ExceptionCode = "Client-Page-D4BFE8C8",
                ResourceKey = "PleaseEnterAnswerToYourSecurityQuestion",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The invariant copy holds only the resource text; nothing from exception is added
                // to it.
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseEnterAnswerToYourSecurityQuestion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please enter security question.
		/// </summary>
		[ExceptionDisplay("Client-Page-82C08FC", "82C08FC", "Client", "Page", "PleaseEnterSecurityQuestion", "PageUserException")]
        public static PageUserException PleaseEnterSecurityQuestion(System.Exception exception)
        {
            // The code here has seven hex characters, "82C08FC", and is copied as written into
            // ExceptionCode. Anything matching on it must use the same seven-character form.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseEnterSecurityQuestion, exception)
            {
                ExceptionCode = "Client-Page-82C08FC",
                ResourceKey = "PleaseEnterSecurityQuestion",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseEnterSecurityQuestion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Repeat of new password must match new password to apply changes.
		/// </summary>
		[ExceptionDisplay("Client-Page-F0268A32", "F0268A32", "Client", "Page", "RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges", "PageUserException")]
        public static PageUserException RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges()
        {
            // No arguments are taken, so the message cannot name the values involved; it is the
            // same fixed text on every call.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges)
            {
                ExceptionCode = "Client-Page-F0268A32",
                ResourceKey = "RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please enter your password to change your user details.
		/// </summary>
		[ExceptionDisplay("Client-Page-ADCDCC13", "ADCDCC13", "Client", "Page", "PleaseEnterYourPasswordToChangeYourUserDetails", "PageUserException")]
        public static PageUserException PleaseEnterYourPasswordToChangeYourUserDetails()
        {
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseEnterYourPasswordToChangeYourUserDetails)
            {
                ExceptionCode = "Client-Page-ADCDCC13",
                ResourceKey = "PleaseEnterYourPasswordToChangeYourUserDetails",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseEnterYourPasswordToChangeYourUserDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please enter full name.
		/// </summary>
		[ExceptionDisplay("Client-Page-6CD46948", "6CD46948", "Client", "Page", "PleaseEnterFullName", "PageUserException")]
        public static PageUserException PleaseEnterFullName()
        {
            // Each code in this class pairs with exactly one key, and no two factories here share
            // a code. A new factory needs a code not yet used, placed in both the attribute and
            // ExceptionCode.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseEnterFullName)
            {
                ExceptionCode = "Client-Page-6CD46948",
                ResourceKey = "PleaseEnterFullName",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseEnterFullName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please enter new password.
		/// </summary>
		[ExceptionDisplay("Client-Page-BDA96E61", "BDA96E61", "Client", "Page", "PleaseEnterNewPassword", "PageUserException")]
        public static PageUserException PleaseEnterNewPassword()
        {
            // Unlike the two security-question factories above, this one takes no argument, so the
            // constructor receives no inner exception.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseEnterNewPassword)
            {
                ExceptionCode = "Client-Page-BDA96E61",
                ResourceKey = "PleaseEnterNewPassword",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseEnterNewPassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please wait until current download finishes and try again.
		/// </summary>
		[ExceptionDisplay("Client-Page-6E8441AF", "6E8441AF", "Client", "Page", "PleaseWaitUntilCurrentDownloadFinishesAndTryAgain", "PageUserException")]
        public static PageUserException PleaseWaitUntilCurrentDownloadFinishesAndTryAgain()
        {
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseWaitUntilCurrentDownloadFinishesAndTryAgain)
            {
                ExceptionCode = "Client-Page-6E8441AF",
                ResourceKey = "PleaseWaitUntilCurrentDownloadFinishesAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseWaitUntilCurrentDownloadFinishesAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported.
		/// </summary>
		[ExceptionDisplay("Client-Page-3934B0C7", "3934B0C7", "Client", "Page", "RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported", "PageUserException")]
        public static PageUserException RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported()
        {
            // The text is reached twice: through the compile-checked property here, and through
            // the string key below for the invariant copy. Both must name the same resource entry.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported)
            {
                ExceptionCode = "Client-Page-3934B0C7",
                ResourceKey = "RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please enter valid date range.
		/// </summary>
		[ExceptionDisplay("Client-Page-F8936643", "F8936643", "Client", "Page", "PleaseEnterValidDateRange", "PageUserException")]
        public static PageUserException PleaseEnterValidDateRange()
        {
            // This is built the same way as the other factories without arguments. Only the code
            // "Client-Page-F8936643" and the key differ, and they must match the attribute above.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseEnterValidDateRange)
            {
                ExceptionCode = "Client-Page-F8936643",
                ResourceKey = "PleaseEnterValidDateRange",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseEnterValidDateRange", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please assign input audience to add metadata dimensions.
		/// </summary>
		[ExceptionDisplay("Client-Page-43041801", "43041801", "Client", "Page", "PleaseAssignInputAudienceToAddMetadataDimensions", "PageUserException")]
        public static PageUserException PleaseAssignInputAudienceToAddMetadataDimensions()
        {
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseAssignInputAudienceToAddMetadataDimensions)
            {
                ExceptionCode = "Client-Page-43041801",
                ResourceKey = "PleaseAssignInputAudienceToAddMetadataDimensions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The check is repeated inside every factory rather than done once, so each exception
            // reflects Page.Culture at the moment it is built.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseAssignInputAudienceToAddMetadataDimensions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please choose metadata item to create new dimension.
		/// </summary>
		[ExceptionDisplay("Client-Page-7766691C", "7766691C", "Client", "Page", "PleaseChooseMetadataItemToCreateNewDimension", "PageUserException")]
        public static PageUserException PleaseChooseMetadataItemToCreateNewDimension()
        {
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseChooseMetadataItemToCreateNewDimension)
            {
                ExceptionCode = "Client-Page-7766691C",
                ResourceKey = "PleaseChooseMetadataItemToCreateNewDimension",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseChooseMetadataItemToCreateNewDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please choose Export Template.
		/// </summary>
		[ExceptionDisplay("Client-Page-BB22858B", "BB22858B", "Client", "Page", "PleaseChooseExportTemplate", "PageUserException")]
        public static PageUserException PleaseChooseExportTemplate()
        {
            // The initializer can set these four properties only because they are writable on the
            // exception type. Each is assigned once and not changed later in the method.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseChooseExportTemplate)
            {
                ExceptionCode = "Client-Page-BB22858B",
                ResourceKey = "PleaseChooseExportTemplate",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseChooseExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please wait until current upload completes or cancel this upload before uploading new file.
		/// </summary>
		[ExceptionDisplay("Client-Page-B50CFD45", "B50CFD45", "Client", "Page", "PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile", "PageUserException")]
        public static PageUserException PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile()
        {
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile)
            {
                ExceptionCode = "Client-Page-B50CFD45",
                ResourceKey = "PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please select content cell and try again.
		/// </summary>
		[ExceptionDisplay("Client-Page-2E5BA889", "2E5BA889", "Client", "Page", "PleaseSelectContentCellAndTryAgain", "PageUserException")]
        public static PageUserException PleaseSelectContentCellAndTryAgain()
        {
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseSelectContentCellAndTryAgain)
            {
                ExceptionCode = "Client-Page-2E5BA889",
                ResourceKey = "PleaseSelectContentCellAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseSelectContentCellAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please wait until page completes refresh so results can be displayed.
		/// </summary>
		[ExceptionDisplay("Client-Page-BC187BA2", "BC187BA2", "Client", "Page", "PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed", "PageUserException")]
        public static PageUserException PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed()
        {
            // The resource key and the method name are identical, including every word. The text
            // users see comes from the resource entry, not from the summary above.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed)
            {
                ExceptionCode = "Client-Page-BC187BA2",
                ResourceKey = "PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please enter valid Email.
		/// </summary>
		[ExceptionDisplay("Client-Page-99C037EC", "99C037EC", "Client", "Page", "PleaseEnterValidEmail", "PageUserException")]
        public static PageUserException PleaseEnterValidEmail(System.Exception exception)
        {
            // This is the third factory that takes an exception, and it is handled the same way as
            // the security-question ones: exception goes to the constructor, and the code and
            // invariant text ignore it.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseEnterValidEmail, exception)
            {
                ExceptionCode = "Client-Page-99C037EC",
                ResourceKey = "PleaseEnterValidEmail",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseEnterValidEmail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
		/// <summary>
		/// Please choose attribute to prioritize sample.
		/// </summary>
		[ExceptionDisplay("Client-Page-83D1401F", "83D1401F", "Client", "Page", "PleaseChooseAttributeToPrioritizeSample", "PageUserException")]
        public static PageUserException PleaseChooseAttributeToPrioritizeSample()
        {
            // This factory has the same shape as all the others. A new factory added after it can
            // copy this block but must change every occurrence of the key and the code together.
            var result = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.PleaseChooseAttributeToPrioritizeSample)
            {
                ExceptionCode = "Client-Page-83D1401F",
                ResourceKey = "PleaseChooseAttributeToPrioritizeSample",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                result.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("PleaseChooseAttributeToPrioritizeSample", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, the result of AddMetadata is returned directly, with no further
            // change made here.
            return result.AddMetadata();
        }
    }
}
