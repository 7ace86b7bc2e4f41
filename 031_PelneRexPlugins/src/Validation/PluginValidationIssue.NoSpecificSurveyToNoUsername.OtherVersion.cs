/*
 * Builds ValidationIssue objects for plugin configuration checks, one static factory per message.
 * Each factory reads the localized text from the generated resource class and formats it with arg0
 * when it takes one. It stamps the issue with a fixed code plus the group, file and key that
 * locate the text again. When the resource culture is not the invariant UI culture, it also fills
 * InvariantMessage from the invariant resources. No factory checks any setting itself: callers
 * decide that something is missing or out of range and call the matching factory to describe it.
 */
using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using System.Text;

namespace PelneRex.Plugins.Validation;

public static partial class PluginValidationIssue
{
    /// <summary>
    /// The code passed here must stay identical to ValidationCode below, and its last part must
    /// match the hex suffix of that code. Callers and stored results may rely on the code staying
    /// the same, so change the resource key or text rather than the code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B7BDDD15", "B7BDDD15", "Plugins", "ValidationIssue", "NoSpecificSurveyHasBeenConfigured")]
    public static ValidationIssue NoSpecificSurveyHasBeenConfigured()
    {
        // The resource property gives the text for the resource class's Culture, so Message
        // follows whatever culture was set before this call.
        var __translated_message = ValidationIssueResources.NoSpecificSurveyHasBeenConfigured;
        // ResourceKey, ResourceFileName and ResourceGroupName repeat the attribute's last three
        // arguments, so the message can be looked up again later. Keep both places in step when
        // renaming a key.
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-B7BDDD15",
            ResourceKey = "NoSpecificSurveyHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // InvariantMessage is filled only when the culture is not the invariant UI culture.
        // Otherwise it stays unset, and readers should fall back to Message.
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            // Looking the text up again by its key string means a renamed resource fails quietly
            // here. GetString returns null for an unknown key, so InvariantMessage would be null,
            // not a compile error.
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoSpecificSurveyHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// Each factory pairs one resource key with one fixed code. Adding a message means adding its
    /// attribute, key and code together, with a code no other method uses.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-50216965", "50216965", "Plugins", "ValidationIssue", "NoSubredditHasBeenConfigured")]
    public static ValidationIssue NoSubredditHasBeenConfigured()
    {
        // Read as a property at call time, so Message holds whatever the resources give for the
        // current Culture. Changing the culture later does not alter an issue already built, while
        // the next call picks up the new language.
        var __translated_message = ValidationIssueResources.NoSubredditHasBeenConfigured;
        // Only ValidationCode and ResourceKey differ between the factories in this class.
        // ResourceFileName and ResourceGroupName are the same two literals throughout, matching
        // the fourth and third attribute arguments.
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-50216965",
            ResourceKey = "NoSubredditHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            // The literal key must match the property read for Message character for character;
            // otherwise Message and InvariantMessage come from two different entries.
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoSubredditHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// Parameterless, so no string.Format runs here. A brace pair such as {0} in the translated
    /// text stays in Message literally, where the factories that take arg0 would throw a
    /// FormatException.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CE8D136E", "CE8D136E", "Plugins", "ValidationIssue", "NoSubscriberAccountNameHasBeenProvided")]
    public static ValidationIssue NoSubscriberAccountNameHasBeenProvided()
    {
        // ValidationIssueResources is the alias from the using directive at the top. Each of its
        // properties, such as this one, looks the text up through the class's ResourceManager with
        // the class's Culture.
        var __translated_message = ValidationIssueResources.NoSubscriberAccountNameHasBeenProvided;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-CE8D136E",
            ResourceKey = "NoSubscriberAccountNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // The test reads the resource class's shared Culture, the same setting that chose the text
        // for Message, so both decisions follow one value.
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoSubscriberAccountNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// arg0 is boxed as object and formatted into the template's placeholder. A null arg0 becomes
    /// an empty string in string.Format.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CB687068", "CB687068", "Plugins", "ValidationIssue", "NoSubscriptionGroupHasBeenProvided")]
    public static ValidationIssue NoSubscriptionGroupHasBeenProvided(object arg0)
    {
        // string.Format throws a FormatException if the translated template uses a placeholder
        // index above {0}, because only one argument is passed. Extra text in arg0 is inserted as
        // it is.
        var __translated_message = string.Format(ValidationIssueResources.NoSubscriptionGroupHasBeenProvided, arg0);
        // ValidationCode is Plugins-ValidationIssue- followed by the attribute's second argument,
        // here CB687068, which makes it equal to the attribute's first argument.
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-CB687068",
            ResourceKey = "NoSubscriptionGroupHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            // The same arg0 is formatted into both texts, so Message and InvariantMessage differ
            // only in wording. If GetString finds no entry for the key, it returns null and
            // string.Format throws an ArgumentNullException here.
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoSubscriptionGroupHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// This code's hex part has seven digits, not eight. It is copied as it stands in both places,
    /// so any lookup must compare it as text and not pad it.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-7CD6434", "7CD6434", "Plugins", "ValidationIssue", "NoSurveyHasBeenProvided")]
    public static ValidationIssue NoSurveyHasBeenProvided()
    {
        var __translated_message = ValidationIssueResources.NoSurveyHasBeenProvided;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-7CD6434",
            ResourceKey = "NoSurveyHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // Under the invariant culture, Message was already read from the invariant resources, so
        // skipping this lookup loses no untranslated wording.
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoSurveyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// The key must exist twice: as a property of the resource class, for the compiled read of
    /// Message, and as an entry in the invariant resources, for the lookup by string below.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-8C4A567C", "8C4A567C", "Plugins", "ValidationIssue", "NoSurveyLinkHasBeenProvided")]
    public static ValidationIssue NoSurveyLinkHasBeenProvided()
    {
        // All five fields are set by the initializer before the culture check, so the issue is
        // complete even when InvariantMessage is never filled.
        var __translated_message = ValidationIssueResources.NoSurveyLinkHasBeenProvided;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-8C4A567C",
            ResourceKey = "NoSurveyLinkHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoSurveyLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// Outside the invariant culture, building an issue costs two resource reads, one by property
    /// and one by key; under the invariant culture it costs one.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-13EC7A39", "13EC7A39", "Plugins", "ValidationIssue", "NoSurveyMonkeyChannelHasBeenConfigured")]
    public static ValidationIssue NoSurveyMonkeyChannelHasBeenConfigured()
    {
        var __translated_message = ValidationIssueResources.NoSurveyMonkeyChannelHasBeenConfigured;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-13EC7A39",
            ResourceKey = "NoSurveyMonkeyChannelHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoSurveyMonkeyChannelHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// Wording is chosen by key alone. This factory and NoTableNameHasBeenProvided have different
    /// keys and codes, so their issues stay apart even if the two texts read alike.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-96C4AD5F", "96C4AD5F", "Plugins", "ValidationIssue", "NoSurveyTableNameHasBeenProvided")]
    public static ValidationIssue NoSurveyTableNameHasBeenProvided()
    {
        var __translated_message = ValidationIssueResources.NoSurveyTableNameHasBeenProvided;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-96C4AD5F",
            ResourceKey = "NoSurveyTableNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoSurveyTableNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// InvariantMessage is set after the object is built, so if the invariant lookup throws, the
    /// exception leaves the method and no partly filled issue is returned.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-766FAE39", "766FAE39", "Plugins", "ValidationIssue", "NoTableNameHasBeenProvided")]
    public static ValidationIssue NoTableNameHasBeenProvided()
    {
        var __translated_message = ValidationIssueResources.NoTableNameHasBeenProvided;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-766FAE39",
            ResourceKey = "NoTableNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTableNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// The result depends only on the resource class's Culture and the resource files, so two calls
    /// under the same culture give issues with equal field values.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5AFF3168", "5AFF3168", "Plugins", "ValidationIssue", "NoTagHasBeenProvided")]
    public static ValidationIssue NoTagHasBeenProvided()
    {
        var __translated_message = ValidationIssueResources.NoTagHasBeenProvided;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-5AFF3168",
            ResourceKey = "NoTagHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTagHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// The numbers in this name belong to the resource key. The range itself is not checked here;
    /// the caller decides when the value is out of range and passes it in as arg0 for display.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-24A11688", "24A11688", "Plugins", "ValidationIssue", "NotificationLifetimeMustBeBetween1And28")]
    public static ValidationIssue NotificationLifetimeMustBeBetween1And28(object arg0)
    {
        // For example, a caller that rejects a value of 30 passes 30, and the template's {0} shows
        // it.
        var __translated_message = string.Format(ValidationIssueResources.NotificationLifetimeMustBeBetween1And28, arg0);
        // The resource Culture and the thread culture are separate settings. With the resource
        // Culture set to French and the thread culture set to English, Message carries French
        // wording but English number formatting.
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-24A11688",
            ResourceKey = "NotificationLifetimeMustBeBetween1And28",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            // string.Format here uses the thread's current culture for number formatting, not the
            // invariant culture. A numeric arg0 such as 1.5 is therefore written with the current
            // culture's decimal separator in InvariantMessage too.
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NotificationLifetimeMustBeBetween1And28", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// This is a separate key and code from the 1-to-28 variant. Picking the right factory for the
    /// setting being checked is up to the caller.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-83FBBA7A", "83FBBA7A", "Plugins", "ValidationIssue", "NotificationLifetimeMustBeBetween1And4")]
    public static ValidationIssue NotificationLifetimeMustBeBetween1And4(object arg0)
    {
        // If the translated template has no {0}, arg0 is dropped from Message without error,
        // because string.Format ignores unused arguments; the value shows only where the template
        // asks for it.
        var __translated_message = string.Format(ValidationIssueResources.NotificationLifetimeMustBeBetween1And4, arg0);
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-83FBBA7A",
            ResourceKey = "NotificationLifetimeMustBeBetween1And4",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NotificationLifetimeMustBeBetween1And4", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// Same pattern as the other lifetime variants, with its own code. The bound in the name is not
    /// enforced by this method.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-2F1E9955", "2F1E9955", "Plugins", "ValidationIssue", "NotificationLifetimeMustBeBetween1And672")]
    public static ValidationIssue NotificationLifetimeMustBeBetween1And672(object arg0)
    {
        // Braces inside arg0's own text are not treated as placeholders. Only the template is
        // parsed, so a value that reads {1} appears just as given.
        var __translated_message = string.Format(ValidationIssueResources.NotificationLifetimeMustBeBetween1And672, arg0);
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-2F1E9955",
            ResourceKey = "NotificationLifetimeMustBeBetween1And672",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NotificationLifetimeMustBeBetween1And672", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// Takes one format argument like the other parameterised factories. Whatever arg0 holds is
    /// shown through the template unchanged.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5AC1D6AD", "5AC1D6AD", "Plugins", "ValidationIssue", "NoTipHasBeenProvided")]
    public static ValidationIssue NoTipHasBeenProvided(object arg0)
    {
        // Key and code are literals. Renaming this method leaves the key, the code and the
        // resource entry untouched, and issues recorded under the old name keep their code.
        var __translated_message = string.Format(ValidationIssueResources.NoTipHasBeenProvided, arg0);
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-5AC1D6AD",
            ResourceKey = "NoTipHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTipHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// Formats arg0 into its text, unlike NoTitleHasBeenConfigured, which takes nothing; each has
    /// its own key and code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-35944319", "35944319", "Plugins", "ValidationIssue", "NoTitleForTheAttachLinkHasBeenProvided")]
    public static ValidationIssue NoTitleForTheAttachLinkHasBeenProvided(object arg0)
    {
        var __translated_message = string.Format(ValidationIssueResources.NoTitleForTheAttachLinkHasBeenProvided, arg0);
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-35944319",
            ResourceKey = "NoTitleForTheAttachLinkHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTitleForTheAttachLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// The key keeps its exact casing, including the capital S before Has. ResourceManager compares
    /// keys case-sensitively unless IgnoreCase is set, so the literal below must match the resource
    /// entry exactly.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-FEB6EAA4", "FEB6EAA4", "Plugins", "ValidationIssue", "NoTitleForTheRSSItemSHasBeenProvided")]
    public static ValidationIssue NoTitleForTheRSSItemSHasBeenProvided(object arg0)
    {
        var __translated_message = string.Format(ValidationIssueResources.NoTitleForTheRSSItemSHasBeenProvided, arg0);
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-FEB6EAA4",
            ResourceKey = "NoTitleForTheRSSItemSHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTitleForTheRSSItemSHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// Differs from NoTitleHasBeenProvided in key, code and signature: this one takes no argument,
    /// so its text cannot name the item that lacks a title.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6C5F389F", "6C5F389F", "Plugins", "ValidationIssue", "NoTitleHasBeenConfigured")]
    public static ValidationIssue NoTitleHasBeenConfigured()
    {
        var __translated_message = ValidationIssueResources.NoTitleHasBeenConfigured;
        // ResourceGroupName, ResourceFileName and ResourceKey name the entry from group to file to
        // key, here Plugins, ValidationIssue and NoTitleHasBeenConfigured.
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-6C5F389F",
            ResourceKey = "NoTitleHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTitleHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// Under the invariant culture only Message is formatted, so string.Format runs once instead of
    /// twice.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E3047FE2", "E3047FE2", "Plugins", "ValidationIssue", "NoTitleHasBeenProvided")]
    public static ValidationIssue NoTitleHasBeenProvided(object arg0)
    {
        var __translated_message = string.Format(ValidationIssueResources.NoTitleHasBeenProvided, arg0);
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-E3047FE2",
            ResourceKey = "NoTitleHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// Parameterless like the other Configured variants. The result has no formatting step, so its
    /// text is returned exactly as the resources hold it.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-9BBCDC0E", "9BBCDC0E", "Plugins", "ValidationIssue", "NoTooltipHasBeenConfigured")]
    public static ValidationIssue NoTooltipHasBeenConfigured()
    {
        var __translated_message = ValidationIssueResources.NoTooltipHasBeenConfigured;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-9BBCDC0E",
            ResourceKey = "NoTooltipHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTooltipHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// This code's hex part has seven digits as well. It must be kept the same in the attribute and
    /// in ValidationCode.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-32CD4BC", "32CD4BC", "Plugins", "ValidationIssue", "NotValidRootFolderPath")]
    public static ValidationIssue NotValidRootFolderPath()
    {
        // No path is passed in, so the message cannot name the path that was rejected.
        var __translated_message = ValidationIssueResources.NotValidRootFolderPath;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-32CD4BC",
            ResourceKey = "NotValidRootFolderPath",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NotValidRootFolderPath", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// If the current Culture has no entry for this key, the resource manager falls back toward the
    /// neutral resources, so Message then carries the same text that InvariantMessage receives.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CAEFBBE1", "CAEFBBE1", "Plugins", "ValidationIssue", "NoTweetContentHasBeenConfigured")]
    public static ValidationIssue NoTweetContentHasBeenConfigured()
    {
        var __translated_message = ValidationIssueResources.NoTweetContentHasBeenConfigured;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-CAEFBBE1",
            ResourceKey = "NoTweetContentHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTweetContentHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    [ValidationIssueDisplay("Plugins-ValidationIssue-535FACD6", "535FACD6", "Plugins", "ValidationIssue", "NoTwitterAccountNameHasBeenConfigured")]
    public static ValidationIssue NoTwitterAccountNameHasBeenConfigured()
    {
        var __translated_message = ValidationIssueResources.NoTwitterAccountNameHasBeenConfigured;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-535FACD6",
            ResourceKey = "NoTwitterAccountNameHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTwitterAccountNameHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// This code's hex part also has seven digits, and the attribute and ValidationCode must stay
    /// the same.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-A649E04", "A649E04", "Plugins", "ValidationIssue", "NoTwitterStatusUpdateHasBeenProvided")]
    public static ValidationIssue NoTwitterStatusUpdateHasBeenProvided(object arg0)
    {
        // Formatting happens before the issue is created, so a template that string.Format rejects
        // stops the method before any issue exists.
        var __translated_message = string.Format(ValidationIssueResources.NoTwitterStatusUpdateHasBeenProvided, arg0);
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-A649E04",
            ResourceKey = "NoTwitterStatusUpdateHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTwitterStatusUpdateHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return __result;
    }

    /// <summary>
    /// The key uses the plural HaveBeenConfigured and must be spelled that way in both the property
    /// read and the GetString call.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F2FBD202", "F2FBD202", "Plugins", "ValidationIssue", "NoURLParametersHaveBeenConfigured")]
    public static ValidationIssue NoURLParametersHaveBeenConfigured()
    {
        var __translated_message = ValidationIssueResources.NoURLParametersHaveBeenConfigured;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-F2FBD202",
            ResourceKey = "NoURLParametersHaveBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoURLParametersHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// NoUsernameHasBeenConfigured, NoUsernameHasBeenProvided and NoUsernameProvided are three
    /// different keys with different codes. Merging them would change the codes that callers see.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-10080B21", "10080B21", "Plugins", "ValidationIssue", "NoUsernameHasBeenConfigured")]
    public static ValidationIssue NoUsernameHasBeenConfigured()
    {
        var __translated_message = ValidationIssueResources.NoUsernameHasBeenConfigured;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-10080B21",
            ResourceKey = "NoUsernameHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoUsernameHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// Its code, 11CA3ACE, differs from the codes of the other two username variants, so issues
    /// from the three can be told apart by code alone.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-11CA3ACE", "11CA3ACE", "Plugins", "ValidationIssue", "NoUsernameHasBeenProvided")]
    public static ValidationIssue NoUsernameHasBeenProvided()
    {
        // Reads the NoUsernameHasBeenProvided entry. The short NoUsernameProvided entry further
        // down is a different key, and mixing up the two gives a similar-looking text under the
        // wrong code.
        var __translated_message = ValidationIssueResources.NoUsernameHasBeenProvided;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-11CA3ACE",
            ResourceKey = "NoUsernameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoUsernameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }

    /// <summary>
    /// This is the last of the three username variants. Each one returns a new ValidationIssue, so
    /// callers may change the result without affecting other calls.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-38D3EA82", "38D3EA82", "Plugins", "ValidationIssue", "NoUsernameProvided")]
    public static ValidationIssue NoUsernameProvided()
    {
        var __translated_message = ValidationIssueResources.NoUsernameProvided;
        var __result = new ValidationIssue()
        {
            Message = __translated_message,
            ValidationCode = "Plugins-ValidationIssue-38D3EA82",
            ResourceKey = "NoUsernameProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!ValidationIssueResources.Culture.IsInvariantUICulture())
        {
            __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoUsernameProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return __result;
    }
}
