/*
 * Builds PelneRex.Shared.Validation.ValidationIssue objects for plugin settings, with one static
 * factory per message key, and each call returns a new instance. Each factory reads its text from
 * the Globalization.ValidationIssue resource class. It uses that text as-is, or runs it through
 * string.Format with a single caller-supplied argument. It then stamps the issue with a code,
 * resource key, file name and group name that repeat the literals in its
 * ValidationIssueDisplayAttribute. When ExceptionExtensions.IsInvariantUICulture says the resource
 * class's Culture is not invariant, the factory also fills InvariantMessage from the
 * invariant-culture resource. The factories keep no mutable state of their own, so they can be
 * called in any order.
 */
namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Static holder of the factories. Every method follows one of two shapes: parameterless, where
    /// the resource text is taken verbatim, or taking one object, where the text is a composite
    /// format template. Each body repeats the literals of its attribute, so renaming a key or code
    /// means editing the attribute, the object initializer and the GetString call together.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// Attribute arguments run as: full code, hex suffix, group, file, key. The body builds the
        /// same code by hand: "Plugins" + "-" + "ValidationIssue" + "-" + "5518EDB3" gives
        /// "Plugins-ValidationIssue-5518EDB3", which is ResourceGroupName, ResourceFileName and the
        /// suffix joined by hyphens.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5518EDB3", "5518EDB3", "Plugins", "ValidationIssue", "NoPictureForCarouselCardHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPictureForCarouselCardHasBeenProvided(object arg0)
        {
            // arg0 fills the {0} placeholder of the resource template. A null arg0 is rendered as
            // an empty string. A template that refers to {1} or higher throws FormatException,
            // because only one argument is passed. Literal braces in the resource text must be
            // doubled to survive formatting.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPictureForCarouselCardHasBeenProvided, arg0);
            // ResourceKey must match the resource property read above and the key passed to
            // GetString below. If they differ, Message, InvariantMessage and the key a consumer
            // might look up would each point at different text.
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-5518EDB3",
                 ResourceKey = "NoPictureForCarouselCardHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            // Culture is read at call time, so two calls made under different resource cultures
            // can produce different results. When the check returns true, InvariantMessage is not
            // assigned here and keeps whatever value the ValidationIssue constructor gives it.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // GetString with CultureInfo.InvariantCulture fetches the neutral-resource text
                // for the same key. GetString returns null for a missing key, and string.Format
                // with a null format throws ArgumentNullException. So a key absent from the
                // neutral resources makes this factory throw instead of returning an issue.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPictureForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The issue is built per call and not cached, so a caller that mutates it does not
            // affect later results.
            return issue;
        }

        /// <summary>
        /// Same shape as the carousel-card picture factory above, with its own key and code. The
        /// two keys differ only by the word ThumbnailImage, and each resolves to its own resource
        /// entry.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E935D6D0", "E935D6D0", "Plugins", "ValidationIssue", "NoPictureThumbnailImageForCarouselCardHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPictureThumbnailImageForCarouselCardHasBeenProvided(object arg0)
        {
            // Because no IFormatProvider is passed, arg0 is formatted with the current culture.
            // For example, a double 1.5 appears as "1,5" under a culture that uses a comma decimal
            // separator.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPictureThumbnailImageForCarouselCardHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-E935D6D0",
                 ResourceKey = "NoPictureThumbnailImageForCarouselCardHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant template is formatted with the same arg0 and again without a
                // provider. Only the template text comes from the invariant culture; arg0 is still
                // rendered in the current culture.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPictureThumbnailImageForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory: the resource text is the complete message, with nothing
        /// substituted.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5D6B2AF8", "5D6B2AF8", "Plugins", "ValidationIssue", "NoPictureUrlHasBeenConfigured")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPictureUrlHasBeenConfigured()
        {
            // The text is not passed through string.Format, so braces in the resource entry appear
            // literally. A "{0}" in this entry would show up unchanged in Message.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPictureUrlHasBeenConfigured;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-5D6B2AF8",
                 ResourceKey = "NoPictureUrlHasBeenConfigured",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            // Same culture gate as the formatted factories. Only the retrieval below differs,
            // since there is no argument to insert.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // For a missing key, GetString returns null and nothing throws, so
                // InvariantMessage simply becomes null. The formatted factories throw in that case
                // instead.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPictureUrlHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key here is "NoPictureURLHasBeenProvided", while the factory above uses
        /// "NoPictureUrlHasBeenConfigured". ResourceManager lookups are case-sensitive unless
        /// IgnoreCase is set, so each key needs its own entry under its exact spelling.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2C8B5A7B", "2C8B5A7B", "Plugins", "ValidationIssue", "NoPictureURLHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPictureURLHasBeenProvided(object arg0)
        {
            // A typical trace: with a template "No picture URL for {0}." and arg0 = "Card 2",
            // Message becomes "No picture URL for Card 2.".
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPictureURLHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-2C8B5A7B",
                 ResourceKey = "NoPictureURLHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant text is built the same way as Message. If the localized and
                // invariant templates use different placeholder numbers, only one of the two calls
                // may throw FormatException.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPictureURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless issue whose code suffix FD89F7E7 appears both in the attribute and in
        /// ValidationCode. A search for the code in either place finds this method.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FD89F7E7", "FD89F7E7", "Plugins", "ValidationIssue", "NoPinSelected")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPinSelected()
        {
            // The resource property's value is used directly as Message, so an empty resource
            // entry gives an issue with empty text rather than an error.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPinSelected;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-FD89F7E7",
                 ResourceKey = "NoPinSelected",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Assigned only in the non-invariant branch, so under an invariant resource
                // culture this issue carries just Message.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPinSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory. The argument is typed object, so any value can be passed and is
        /// converted by string.Format with its ToString or IFormattable support.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DE3C0DE5", "DE3C0DE5", "Plugins", "ValidationIssue", "NoPixelIDHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPixelIDHasBeenProvided(object arg0)
        {
            // If arg0 implements IFormattable, a format string in the template such as {0:D} is
            // applied to it. Otherwise such a format string is ignored and ToString is used.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPixelIDHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-DE3C0DE5",
                 ResourceKey = "NoPixelIDHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Repeats the formatting against the invariant template. A template lacking {0}
                // simply omits arg0 without error.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPixelIDHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory following the same build, culture check and return sequence as the
        /// others.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-191A344B", "191A344B", "Plugins", "ValidationIssue", "NoPostMessageHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPostMessageHasBeenProvided(object arg0)
        {
            // The resource property supplies the localized template. Formatting happens before the
            // issue is built, so a FormatException here means no ValidationIssue is created.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPostMessageHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-191A344B",
                 ResourceKey = "NoPostMessageHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPostMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory. Whatever numeric value the caller passes is rendered using the
        /// current culture's number rules in both messages.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2C7743FF", "2C7743FF", "Plugins", "ValidationIssue", "NoProperBudgetAmountHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoProperBudgetAmountHasBeenProvided(object arg0)
        {
            // Example: arg0 = 1234.5m under a culture with "." as group separator and "," as
            // decimal separator. The default decimal ToString gives "1234,5", with no grouping
            // unless the template asks for it, e.g. {0:N2}.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoProperBudgetAmountHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-2C7743FF",
                 ResourceKey = "NoProperBudgetAmountHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant template still formats arg0 with the current culture, because
                // string.Format is called without a provider.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoProperBudgetAmountHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory with code suffix E2F8448C. Its structure matches the budget-amount
        /// factory, so the same number-formatting rules apply to arg0.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E2F8448C", "E2F8448C", "Plugins", "ValidationIssue", "NoProperMaximumBidValueHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoProperMaximumBidValueHasBeenProvided(object arg0)
        {
            // With a template holding "{0}" and arg0 = null, the placeholder renders as an empty
            // string and no exception is thrown.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoProperMaximumBidValueHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-E2F8448C",
                 ResourceKey = "NoProperMaximumBidValueHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoProperMaximumBidValueHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory. If arg0 is a DateTime, its rendering depends on the current
        /// culture unless the template gives an explicit format such as {0:yyyy-MM-dd}.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5E9FC137", "5E9FC137", "Plugins", "ValidationIssue", "NoProposedEndDateHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoProposedEndDateHasBeenProvided(object arg0)
        {
            // Example: DateTime 2 March with no template format renders month-first under en-US
            // and day-first under en-GB. Message therefore varies by the calling thread's culture.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoProposedEndDateHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-5E9FC137",
                 ResourceKey = "NoProposedEndDateHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant message inherits that same current-culture date rendering, since
                // only the template is switched to invariant.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoProposedEndDateHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Counterpart of the end-date factory with its own key. The attribute's code and suffix
        /// are copied verbatim into ValidationCode below and must stay identical.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-52DD9A", "52DD9A", "Plugins", "ValidationIssue", "NoProposedStartDateHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoProposedStartDateHasBeenProvided(object arg0)
        {
            // Formats arg0 into the localized template exactly as the end-date factory does, so
            // both date messages share the same culture rules.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoProposedStartDateHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-52DD9A",
                 ResourceKey = "NoProposedStartDateHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoProposedStartDateHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory for a push-notification message key. Its subject counterpart
        /// further down takes no argument.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-87C98EEA", "87C98EEA", "Plugins", "ValidationIssue", "NoPushNotificationMessageHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPushNotificationMessageHasBeenProvided(object arg0)
        {
            // Any object passed is formatted. Passing a collection would produce its type name via
            // ToString, not its items.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPushNotificationMessageHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-87C98EEA",
                 ResourceKey = "NoPushNotificationMessageHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPushNotificationMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless sibling of the push-notification message factory. Callers pass nothing,
        /// and the resource text stands alone.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-447FE567", "447FE567", "Plugins", "ValidationIssue", "NoPushNotificationSubjectHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoPushNotificationSubjectHasBeenProvided()
        {
            // Unformatted read of the resource property, so the text cannot depend on any runtime
            // value.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPushNotificationSubjectHasBeenProvided;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-447FE567",
                 ResourceKey = "NoPushNotificationSubjectHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Plain lookup under the invariant culture, stored without formatting.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPushNotificationSubjectHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory. The key string in ResourceKey, the attribute and the GetString
        /// call are identical, which keeps all three lookups pointing at one entry.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-B75301CA", "B75301CA", "Plugins", "ValidationIssue", "NoRedditChannelHasBeenConfigured")]
        public static PelneRex.Shared.Validation.ValidationIssue NoRedditChannelHasBeenConfigured()
        {
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoRedditChannelHasBeenConfigured;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-B75301CA",
                 ResourceKey = "NoRedditChannelHasBeenConfigured",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Null when the neutral resources lack this key; no exception is raised.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoRedditChannelHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory keyed "NoRedirectURIHasBeenProvided". The next factory differs
        /// only in "URI" versus "Url", and because lookups are case-sensitive each needs its own
        /// resource entry.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C5738B7A", "C5738B7A", "Plugins", "ValidationIssue", "NoRedirectURIHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoRedirectURIHasBeenProvided()
        {
            // Uses the URI-spelled resource property; the Url-spelled factory below reads a
            // different property.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoRedirectURIHasBeenProvided;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-C5738B7A",
                 ResourceKey = "NoRedirectURIHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoRedirectURIHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory with the Url-spelled key and its own code, so consumers can tell
        /// the two redirect issues apart by ValidationCode.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-19820955", "19820955", "Plugins", "ValidationIssue", "NoRedirectUrlHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoRedirectUrlHasBeenProvided()
        {
            // The resource text becomes Message untouched, with no argument to insert.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoRedirectUrlHasBeenProvided;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-19820955",
                 ResourceKey = "NoRedirectUrlHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoRedirectUrlHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory. Like every factory here, it sets ResourceFileName to
        /// "ValidationIssue" and ResourceGroupName to "Plugins", matching the third and fourth
        /// attribute arguments.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9EA3B1EF", "9EA3B1EF", "Plugins", "ValidationIssue", "NoRespondentTableNameHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoRespondentTableNameHasBeenProvided()
        {
            // Read once into text and assigned to Message, so the property getter runs a single
            // time per call.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoRespondentTableNameHasBeenProvided;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-9EA3B1EF",
                 ResourceKey = "NoRespondentTableNameHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoRespondentTableNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory; the steps are unchanged from the other argument-free methods.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5B5C54EE", "5B5C54EE", "Plugins", "ValidationIssue", "NoResponseMessageHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoResponseMessageHasBeenProvided()
        {
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoResponseMessageHasBeenProvided;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-5B5C54EE",
                 ResourceKey = "NoResponseMessageHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            // If the check above returned true, this lookup is skipped entirely and no invariant
            // resource access happens.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoResponseMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory with code suffix B5F6891D.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-B5F6891D", "B5F6891D", "Plugins", "ValidationIssue", "NoRowAttributeHasBeenConfigured")]
        public static PelneRex.Shared.Validation.ValidationIssue NoRowAttributeHasBeenConfigured()
        {
            // Verbatim resource text; braces are kept as written.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoRowAttributeHasBeenConfigured;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-B5F6891D",
                 ResourceKey = "NoRowAttributeHasBeenConfigured",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoRowAttributeHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory. Like the others that take arg0, a FormatException in either
        /// message aborts the call before the issue is returned.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7D5B77C8", "7D5B77C8", "Plugins", "ValidationIssue", "NoRSSItemHasBeenAdded")]
        public static PelneRex.Shared.Validation.ValidationIssue NoRSSItemHasBeenAdded(object arg0)
        {
            // Example: with a template "No item added to {0}." and arg0 = "Feed A", Message reads
            // "No item added to Feed A.".
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoRSSItemHasBeenAdded, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-7D5B77C8",
                 ResourceKey = "NoRSSItemHasBeenAdded",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Same arg0, invariant template. With that example arg0 = "Feed A", an invariant
                // template "No item added to {0}." would give the same sentence.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoRSSItemHasBeenAdded", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory with the short key "NoScreenName", used unchanged as ResourceKey
        /// and in the GetString call.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8FC0CD2A", "8FC0CD2A", "Plugins", "ValidationIssue", "NoScreenName")]
        public static PelneRex.Shared.Validation.ValidationIssue NoScreenName()
        {
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoScreenName;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-8FC0CD2A",
                 ResourceKey = "NoScreenName",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Plain invariant lookup, with no formatting step that could throw.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoScreenName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory. Its key differs from the next factory's only by "HasBeen", and
        /// the two carry separate codes E16A76C4 and BDC14CA4.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E16A76C4", "E16A76C4", "Plugins", "ValidationIssue", "NoServerURLHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoServerURLHasBeenProvided()
        {
            // Reads the "HasBeenProvided" resource property, not the shorter-named one used below.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoServerURLHasBeenProvided;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-E16A76C4",
                 ResourceKey = "NoServerURLHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoServerURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory for the shorter "NoServerURLProvided" key. Its code must stay
        /// distinct from the previous factory's so the two issues remain separable.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-BDC14CA4", "BDC14CA4", "Plugins", "ValidationIssue", "NoServerURLProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoServerURLProvided()
        {
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoServerURLProvided;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-BDC14CA4",
                 ResourceKey = "NoServerURLProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            // Looks up "NoServerURLProvided" exactly. A resource entry named only with the longer
            // key would not match, and this would yield null.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoServerURLProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory with code suffix E600ADEB; same build and culture check as the
        /// others.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E600ADEB", "E600ADEB", "Plugins", "ValidationIssue", "NoShortCodeHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoShortCodeHasBeenProvided()
        {
            // Resource text used verbatim as Message.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoShortCodeHasBeenProvided;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-E600ADEB",
                 ResourceKey = "NoShortCodeHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoShortCodeHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory keyed "NoSMSBodyBeenProvided". The key string is used as written in
        /// all three places, and the resource entry must carry that exact name.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-296F5B", "296F5B", "Plugins", "ValidationIssue", "NoSMSBodyBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoSMSBodyBeenProvided(object arg0)
        {
            // The localized template receives arg0 in place of {0}; the usual null-to-empty and
            // FormatException rules apply.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoSMSBodyBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-296F5B",
                 ResourceKey = "NoSMSBodyBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Uses the same exact key string for the invariant lookup as ResourceKey above, so
                // both messages come from one entry.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoSMSBodyBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One-argument factory for a separate SMS-notification key with its own code, distinct
        /// from the SMS-body factory above.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2BCFDF36", "2BCFDF36", "Plugins", "ValidationIssue", "NoSMSNotificationBodyHasBeenProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue NoSMSNotificationBodyHasBeenProvided(object arg0)
        {
            // arg0 is formatted into the template with the current culture, like every other
            // one-argument factory.
            string text = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoSMSNotificationBodyHasBeenProvided, arg0);
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-2BCFDF36",
                 ResourceKey = "NoSMSNotificationBodyHasBeenProvided",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoSMSNotificationBodyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory with code suffix 30FC9090, following the same fixed steps as the
        /// other parameterless factories.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-30FC9090", "30FC9090", "Plugins", "ValidationIssue", "NoSocialPluginTypeHasBeenSelected")]
        public static PelneRex.Shared.Validation.ValidationIssue NoSocialPluginTypeHasBeenSelected()
        {
            // Resource property value used directly, so text mirrors whatever the resource class
            // returns under its Culture at call time.
            string text = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoSocialPluginTypeHasBeenSelected;
            PelneRex.Shared.Validation.ValidationIssue issue = new PelneRex.Shared.Validation.ValidationIssue()
            {
                 Message = text,
                 ValidationCode = "Plugins-ValidationIssue-30FC9090",
                 ResourceKey = "NoSocialPluginTypeHasBeenSelected",
                 ResourceFileName = "ValidationIssue",
                 ResourceGroupName = "Plugins",
            };
            // Same invariant-culture gate; when it is false, the issue carries both the localized
            // and the invariant text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Invariant text for the same key, stored unformatted.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoSocialPluginTypeHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the newly built issue; no other state is changed by the call.
            return issue;
        }
    }
}
