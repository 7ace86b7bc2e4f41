/*
 * Builds localized validation issues for plugin configuration. Each public static factory reads
 * one message from the Globalization.ValidationIssue resources and wraps it in a new
 * ValidationIssue. That issue is tagged with a code, a resource key, a resource file name and a
 * group, and then returned. When the resource culture is not the invariant UI culture, the factory
 * also looks up the same key under the invariant culture and stores it as InvariantMessage, so the
 * issue carries both the displayed text and a culture-neutral text. The factories share no state
 * except that static resource class, whose Culture is read on every call. Factories that take arg0
 * run it through string.Format for both texts.
 */
namespace PelneRex.Plugins.Validation;

using PelneRex.Shared;
using PelneRex.Shared.Validation;

public static partial class PluginValidationIssue
{
    /// <summary>
    /// The attribute repeats the code, its hex segment, the group, the file name and the key that
    /// the initializer below sets on the issue. Edit the two together, or the attribute and the
    /// returned issue will describe different codes.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-D4F27C29", "D4F27C29", "Plugins", "ValidationIssue", "NoQueryWhereClauseHasBeenConfigured")]
    public static ValidationIssue NoQueryWhereClauseHasBeenConfigured()
    {
        // The resource property is read on every call and nothing is cached here, so two calls on
        // either side of a change to Globalization.ValidationIssue.Culture can return different
        // messages.
        var message = Globalization.ValidationIssue.NoQueryWhereClauseHasBeenConfigured;
        // A new ValidationIssue is built on every call, so a caller that edits the returned object
        // does not change issues from other calls. ValidationCode joins group, file name and hex
        // segment with hyphens: Plugins, ValidationIssue and D4F27C29 give
        // Plugins-ValidationIssue-D4F27C29.
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-D4F27C29",
            ResourceKey = "NoQueryWhereClauseHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // This step is skipped when the resource culture is already invariant, because Message was
        // then resolved for that same culture. In that case InvariantMessage keeps whatever
        // default ValidationIssue gives it.
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // The key is passed to GetString as a literal and must equal ResourceKey and the
            // property read above. ResourceManager matches keys case-sensitively unless IgnoreCase
            // is set, and a key it cannot find makes GetString return null, which leaves
            // InvariantMessage null.
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoQueryWhereClauseHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// Same construction as the factory above, with no argument and its own code B75301CA. A
    /// resource entry under this exact key is needed in both the current and the invariant culture
    /// for both texts to be filled.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B75301CA", "B75301CA", "Plugins", "ValidationIssue", "NoRedditChannelHasBeenConfigured")]
    public static ValidationIssue NoRedditChannelHasBeenConfigured()
    {
        var message = Globalization.ValidationIssue.NoRedditChannelHasBeenConfigured;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-B75301CA",
            ResourceKey = "NoRedditChannelHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoRedditChannelHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// This key differs from the next factory's only in the letter case of URI versus Url.
    /// ResourceManager treats NoRedirectURIHasBeenProvided and NoRedirectUrlHasBeenProvided as
    /// separate entries, each with its own code, so each needs its own resource text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-C5738B7A", "C5738B7A", "Plugins", "ValidationIssue", "NoRedirectURIHasBeenProvided")]
    public static ValidationIssue NoRedirectURIHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoRedirectURIHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-C5738B7A",
            ResourceKey = "NoRedirectURIHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoRedirectURIHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// Returns code 19820955, not the C5738B7A of the URI factory above, even though the two keys
    /// differ only in letter case. Code that inspects an issue can tell the two apart only by
    /// ValidationCode or ResourceKey.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-19820955", "19820955", "Plugins", "ValidationIssue", "NoRedirectUrlHasBeenProvided")]
    public static ValidationIssue NoRedirectUrlHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoRedirectUrlHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-19820955",
            ResourceKey = "NoRedirectUrlHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoRedirectUrlHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// ResourceFileName and ResourceGroupName are the same constants in every factory here. Only
    /// ValidationCode and ResourceKey vary, so those two fields alone identify which issue was
    /// raised.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-9EA3B1EF", "9EA3B1EF", "Plugins", "ValidationIssue", "NoRespondentTableNameHasBeenProvided")]
    public static ValidationIssue NoRespondentTableNameHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoRespondentTableNameHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-9EA3B1EF",
            ResourceKey = "NoRespondentTableNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoRespondentTableNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// Another fixed-text factory. Its result depends only on the resource culture and the resource
    /// entries, not on any input, so repeated calls under one culture give equal texts in separate
    /// objects.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5B5C54EE", "5B5C54EE", "Plugins", "ValidationIssue", "NoResponseMessageHasBeenProvided")]
    public static ValidationIssue NoResponseMessageHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoResponseMessageHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-5B5C54EE",
            ResourceKey = "NoResponseMessageHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // Under a non-invariant culture, this issue ends up with two texts for
            // NoResponseMessageHasBeenProvided: Message in that culture and InvariantMessage from
            // the invariant entry. Under the invariant culture this method sets only Message.
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoResponseMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// No argument is taken and string.Format is not called, so Message is the resource string
    /// unchanged. Any placeholder braces in this entry would reach the caller as literal text
    /// instead of being filled.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B5F6891D", "B5F6891D", "Plugins", "ValidationIssue", "NoRowAttributeHasBeenConfigured")]
    public static ValidationIssue NoRowAttributeHasBeenConfigured()
    {
        var message = Globalization.ValidationIssue.NoRowAttributeHasBeenConfigured;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-B5F6891D",
            ResourceKey = "NoRowAttributeHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoRowAttributeHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// This is the first factory here that takes an argument. arg0 is typed object, so any value is
    /// accepted, and it is formatted into both the localized and the invariant text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-7D5B77C8", "7D5B77C8", "Plugins", "ValidationIssue", "NoRSSItemHasBeenAdded")]
    public static ValidationIssue NoRSSItemHasBeenAdded(object arg0)
    {
        // string.Format fills {0} in the resource text with arg0, formatted under the current
        // thread culture. A null arg0 is written as an empty string, and a resource text with a
        // placeholder such as {1} would throw FormatException, since only one argument is
        // supplied.
        var message = string.Format(Globalization.ValidationIssue.NoRSSItemHasBeenAdded, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-7D5B77C8",
            ResourceKey = "NoRSSItemHasBeenAdded",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // Only the format string comes from the invariant culture here. arg0 is still
            // formatted with the current thread culture, so a number or date argument can appear
            // with local separators inside InvariantMessage. If the invariant lookup finds no
            // entry, GetString returns null and string.Format throws ArgumentNullException.
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoRSSItemHasBeenAdded", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    /// <summary>
    /// The key here is the short NoScreenName rather than a HasBeen phrase. The attribute,
    /// ResourceKey and both lookups all use exactly that string, so the resource entry must carry
    /// the same name.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-8FC0CD2A", "8FC0CD2A", "Plugins", "ValidationIssue", "NoScreenName")]
    public static ValidationIssue NoScreenName()
    {
        var message = Globalization.ValidationIssue.NoScreenName;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-8FC0CD2A",
            ResourceKey = "NoScreenName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoScreenName", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-DB9C02C6", "DB9C02C6", "Plugins", "ValidationIssue", "NoSecurityTokenHasBeenConfigured")]
    public static ValidationIssue NoSecurityTokenHasBeenConfigured(object arg0)
    {
        // The same formatting path as the RSS factory. For example, if the resource text were "A
        // {0} B" and arg0 were 7, Message would be "A 7 B", and InvariantMessage would use the
        // invariant text with the same 7.
        var message = string.Format(Globalization.ValidationIssue.NoSecurityTokenHasBeenConfigured, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-DB9C02C6",
            ResourceKey = "NoSecurityTokenHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoSecurityTokenHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    /// <summary>
    /// NoServerURLHasBeenProvided and the next factory, NoServerURLProvided, use separate keys and
    /// separate codes, E16A76C4 and BDC14CA4. A caller gets one or the other depending on which
    /// method it calls, and each key needs its own resource entry.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E16A76C4", "E16A76C4", "Plugins", "ValidationIssue", "NoServerURLHasBeenProvided")]
    public static ValidationIssue NoServerURLHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoServerURLHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-E16A76C4",
            ResourceKey = "NoServerURLHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoServerURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// Returns code Plugins-ValidationIssue-BDC14CA4. A check that compares ValidationCode against
    /// this issue must use this string, not the E16A76C4 code of the similarly named factory above.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BDC14CA4", "BDC14CA4", "Plugins", "ValidationIssue", "NoServerURLProvided")]
    public static ValidationIssue NoServerURLProvided()
    {
        var message = Globalization.ValidationIssue.NoServerURLProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-BDC14CA4",
            ResourceKey = "NoServerURLProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoServerURLProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-E600ADEB", "E600ADEB", "Plugins", "ValidationIssue", "NoShortCodeHasBeenProvided")]
    public static ValidationIssue NoShortCodeHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoShortCodeHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-E600ADEB",
            ResourceKey = "NoShortCodeHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // The culture test runs after the object is built, so InvariantMessage is the only field
        // whose presence depends on culture. Message varies with the culture's text, and the other
        // four fields are fixed literals.
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoShortCodeHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// The hex segment here has six characters, 296F5B, rather than eight. The attribute and
    /// ValidationCode carry the same six characters unchanged, so the full code is
    /// Plugins-ValidationIssue-296F5B, and both places must be kept in step.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-296F5B", "296F5B", "Plugins", "ValidationIssue", "NoSMSBodyBeenProvided")]
    public static ValidationIssue NoSMSBodyBeenProvided(object arg0)
    {
        var message = string.Format(Globalization.ValidationIssue.NoSMSBodyBeenProvided, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-296F5B",
            ResourceKey = "NoSMSBodyBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // The invariant text is formatted from the same arg0 as Message, so both texts refer
            // to the same value even though their wording comes from different cultures' entries.
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoSMSBodyBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-2BCFDF36", "2BCFDF36", "Plugins", "ValidationIssue", "NoSMSNotificationBodyHasBeenProvided")]
    public static ValidationIssue NoSMSNotificationBodyHasBeenProvided(object arg0)
    {
        var message = string.Format(Globalization.ValidationIssue.NoSMSNotificationBodyHasBeenProvided, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-2BCFDF36",
            ResourceKey = "NoSMSNotificationBodyHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // If arg0 is an object that does not implement IFormattable, string.Format writes its
            // ToString result into both texts, so what appears depends on that type's override.
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoSMSNotificationBodyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    /// <summary>
    /// Each call queries the resource class once, and a second time outside the invariant culture.
    /// Callers that create many issues in a loop pay both lookups for every issue.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-30FC9090", "30FC9090", "Plugins", "ValidationIssue", "NoSocialPluginTypeHasBeenSelected")]
    public static ValidationIssue NoSocialPluginTypeHasBeenSelected()
    {
        var message = Globalization.ValidationIssue.NoSocialPluginTypeHasBeenSelected;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-30FC9090",
            ResourceKey = "NoSocialPluginTypeHasBeenSelected",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoSocialPluginTypeHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// A fixed-text factory with code B7BDDD15. Its key, NoSpecificSurveyHasBeenConfigured, is
    /// separate from the NoSurveyHasBeenProvided key further down, and the two return different
    /// codes.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B7BDDD15", "B7BDDD15", "Plugins", "ValidationIssue", "NoSpecificSurveyHasBeenConfigured")]
    public static ValidationIssue NoSpecificSurveyHasBeenConfigured()
    {
        var message = Globalization.ValidationIssue.NoSpecificSurveyHasBeenConfigured;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-B7BDDD15",
            ResourceKey = "NoSpecificSurveyHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoSpecificSurveyHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// A fixed-text factory for the subreddit setting, with code 50216965. It is separate from the
    /// Reddit channel issue above, which uses key NoRedditChannelHasBeenConfigured and code
    /// B75301CA.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-50216965", "50216965", "Plugins", "ValidationIssue", "NoSubredditHasBeenConfigured")]
    public static ValidationIssue NoSubredditHasBeenConfigured()
    {
        var message = Globalization.ValidationIssue.NoSubredditHasBeenConfigured;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-50216965",
            ResourceKey = "NoSubredditHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoSubredditHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// Follows the shared pattern with code CE8D136E. Renaming the method alone does not change the
    /// key, because the key appears as separate literals in the attribute, the initializer and the
    /// invariant lookup.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CE8D136E", "CE8D136E", "Plugins", "ValidationIssue", "NoSubscriberAccountNameHasBeenProvided")]
    public static ValidationIssue NoSubscriberAccountNameHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoSubscriberAccountNameHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-CE8D136E",
            ResourceKey = "NoSubscriberAccountNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoSubscriberAccountNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-CB687068", "CB687068", "Plugins", "ValidationIssue", "NoSubscriptionGroupHasBeenProvided")]
    public static ValidationIssue NoSubscriptionGroupHasBeenProvided(object arg0)
    {
        // arg0 is placed into the resource text before the issue exists, so a FormatException from
        // a bad placeholder leaves the caller with no issue object at all.
        var message = string.Format(Globalization.ValidationIssue.NoSubscriptionGroupHasBeenProvided, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-CB687068",
            ResourceKey = "NoSubscriptionGroupHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoSubscriptionGroupHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    /// <summary>
    /// The hex segment here has seven characters, 7CD6434, and it is copied as-is into the
    /// attribute and into ValidationCode, giving Plugins-ValidationIssue-7CD6434.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-7CD6434", "7CD6434", "Plugins", "ValidationIssue", "NoSurveyHasBeenProvided")]
    public static ValidationIssue NoSurveyHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoSurveyHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-7CD6434",
            ResourceKey = "NoSurveyHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoSurveyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// A fixed-text factory with code 8C4A567C. Its key covers a survey link, which is separate
    /// from NoSurveyHasBeenProvided just above even though both concern a survey.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-8C4A567C", "8C4A567C", "Plugins", "ValidationIssue", "NoSurveyLinkHasBeenProvided")]
    public static ValidationIssue NoSurveyLinkHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoSurveyLinkHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-8C4A567C",
            ResourceKey = "NoSurveyLinkHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoSurveyLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// Returns code 13EC7A39. Like every factory here, it reads
    /// Globalization.ValidationIssue.Culture on each call rather than taking a culture parameter,
    /// so the caller controls the language only through that static property.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-13EC7A39", "13EC7A39", "Plugins", "ValidationIssue", "NoSurveyMonkeyChannelHasBeenConfigured")]
    public static ValidationIssue NoSurveyMonkeyChannelHasBeenConfigured()
    {
        var message = Globalization.ValidationIssue.NoSurveyMonkeyChannelHasBeenConfigured;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-13EC7A39",
            ResourceKey = "NoSurveyMonkeyChannelHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoSurveyMonkeyChannelHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// Three factories report a missing table name: the respondent one, this survey one and the
    /// plain one next. Each has its own key and code (9EA3B1EF, 96C4AD5F and 766FAE39), so callers
    /// must choose the matching method.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-96C4AD5F", "96C4AD5F", "Plugins", "ValidationIssue", "NoSurveyTableNameHasBeenProvided")]
    public static ValidationIssue NoSurveyTableNameHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoSurveyTableNameHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-96C4AD5F",
            ResourceKey = "NoSurveyTableNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoSurveyTableNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// This is the general table-name issue, with code 766FAE39. It shares no resource entry with
    /// the survey or respondent table-name issues.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-766FAE39", "766FAE39", "Plugins", "ValidationIssue", "NoTableNameHasBeenProvided")]
    public static ValidationIssue NoTableNameHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoTableNameHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-766FAE39",
            ResourceKey = "NoTableNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoTableNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// A fixed-text factory with code 5AFF3168. As everywhere here, the key literal appears four
    /// times in the method, and all four must match the resource entry.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5AFF3168", "5AFF3168", "Plugins", "ValidationIssue", "NoTagHasBeenProvided")]
    public static ValidationIssue NoTagHasBeenProvided()
    {
        var message = Globalization.ValidationIssue.NoTagHasBeenProvided;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-5AFF3168",
            ResourceKey = "NoTagHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoTagHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    /// <summary>
    /// Unlike the No... factories, this key reports duplicate custom word exclusions rather than a
    /// missing value, yet it is built the same way. It takes no argument, so the text cannot name
    /// which word was repeated.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-2053A103", "2053A103", "Plugins", "ValidationIssue", "NotAllCustomWordExclusionsAreUnique")]
    public static ValidationIssue NotAllCustomWordExclusionsAreUnique()
    {
        var message = Globalization.ValidationIssue.NotAllCustomWordExclusionsAreUnique;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-2053A103",
            ResourceKey = "NotAllCustomWordExclusionsAreUnique",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NotAllCustomWordExclusionsAreUnique", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
}
