/*
 * Builds ValidationIssue objects that report a required setting as missing, one static factory per
 * message. Each factory reads a localized resource text and uses it as the Message. Factories that
 * take arg0 pass it through string.Format; the rest use the text as is. Each one also stamps a
 * fixed validation code, resource key, resource file name and group name on the issue. When the
 * resource class's Culture fails the IsInvariantUICulture check, the factory also stores an
 * invariant-culture copy of the text. The only shared state is that static resource class, and the
 * methods can be called in any order.
 */
namespace PelneRex.Plugins.Validation
{
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

public static partial class PluginValidationIssue
{
    /// <summary>
    /// The attribute repeats the values the body writes: its first argument equals ValidationCode,
    /// its second is the part of that code after the last dash, and the rest equal
    /// ResourceGroupName, ResourceFileName and ResourceKey. None of these is derived from the
    /// others, so editing one by hand means editing its twin as well.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5BB23778", "5BB23778", "Plugins", "ValidationIssue", "NoAdNameHasBeenProvided")]
    public static ValidationIssue NoAdNameHasBeenProvided(object arg0)
    {
        // string.Format puts arg0 into the {0} slot of the localized template, and a null arg0
        // becomes an empty string. For example, a template "Missing: {0}" with arg0 "Banner" gives
        // "Missing: Banner". A template that refers to {1} or higher throws FormatException here,
        // because only one argument is supplied.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAdNameHasBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-5BB23778", 
            ResourceKey = "NoAdNameHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The invariant copy is needed only when the resource class is set to a
                // non-invariant culture. Otherwise Message already holds invariant text, and
                // InvariantMessage keeps whatever value the object initializer leaves it.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // ResourceManager.GetString returns null when the key is missing from the
                    // invariant resources, and string.Format then throws ArgumentNullException.
                    // The text is invariant, but arg0 is still formatted with the current culture:
                    // 1234.5 becomes "1234,5" under a German culture.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAdNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // A new object is built on every call and nothing is cached, so a caller can change the
        // returned issue without affecting later calls.
        return result;

    }


    /// <summary>
    /// Each factory has its own code, so callers can tell issues apart by ValidationCode without
    /// comparing message text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5010E646", "5010E646", "Plugins", "ValidationIssue", "NoAdPlacementSelected")]
    public static ValidationIssue NoAdPlacementSelected(object arg0)
    {
        // arg0 is typed object, so any value is accepted. string.Format uses IFormattable when the
        // value supports it and ToString otherwise.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAdPlacementSelected, arg0), 
            ValidationCode = "Plugins-ValidationIssue-5010E646", 
            ResourceKey = "NoAdPlacementSelected", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // Culture is read again on every call, so changing it between two calls can change
                // whether the second issue gets an invariant copy.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The lookup key is the same literal as ResourceKey above. Neither uses
                    // nameof, so renaming the resource entry does not update them.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAdPlacementSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // Message is always set, while InvariantMessage is set only on the non-invariant path.
        return result;

    }


    /// <summary>
    /// The code suffix here has seven characters rather than eight, and the first attribute
    /// argument contains exactly the same suffix.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-699D688", "699D688", "Plugins", "ValidationIssue", "NoAdSetNameHasBeenProvided")]
    public static ValidationIssue NoAdSetNameHasBeenProvided(object arg0)
    {
        // The property read and the GetString lookup below name the same resource entry, once
        // through the typed property and once by string key.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAdSetNameHasBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-699D688", 
            ResourceKey = "NoAdSetNameHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // In the invariant case no second lookup is made, so only one resource read and
                // one format call happen.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // If the invariant template has no {0}, arg0 is silently ignored rather than
                    // raising an error.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAdSetNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // The issue is handed back unvalidated, so an empty template gives an empty Message.
        return result;

    }


    /// <summary>
    /// Same layout as the factories above, with its own code and resource key.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-55C38C84", "55C38C84", "Plugins", "ValidationIssue", "NoAdTextHasBeenProvided")]
    public static ValidationIssue NoAdTextHasBeenProvided(object arg0)
    {
        // Message and InvariantMessage come from two lookups of one key, which differ only in the
        // culture applied.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAdTextHasBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-55C38C84", 
            ResourceKey = "NoAdTextHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The check goes through the resource class's Culture, not
                // CultureInfo.CurrentUICulture, so the two can disagree.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // Formatting is repeated rather than copied from Message because the invariant
                    // template can order or word the {0} slot differently.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAdTextHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // The caller decides whether to collect, log or throw the returned issue; this method does
        // neither.
        return result;

    }


    /// <summary>
    /// The attribute and body must stay in step, as in the other factories.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B84446F5", "B84446F5", "Plugins", "ValidationIssue", "NoAdTitleHasBeenProvided")]
    public static ValidationIssue NoAdTitleHasBeenProvided(object arg0)
    {
        // An argument that only formats to text, such as a field label, keeps the same value in
        // both messages.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAdTitleHasBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-B84446F5", 
            ResourceKey = "NoAdTitleHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // Only this single condition guards the second lookup; there is no else branch.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // If the lookup returns null, the exception escapes this factory, because
                    // nothing here catches it.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAdTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // Returned directly to the caller.
        return result;

    }


    /// <summary>
    /// This factory takes no argument, so the resource text is used without formatting.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-3694BBBB", "3694BBBB", "Plugins", "ValidationIssue", "NoAggregationHasBeenConfiguredToOrderResultsBy")]
    public static ValidationIssue NoAggregationHasBeenConfiguredToOrderResultsBy()
    {
        // Because string.Format is not called, any braces in this resource text appear literally
        // in Message.
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAggregationHasBeenConfiguredToOrderResultsBy, 
            ValidationCode = "Plugins-ValidationIssue-3694BBBB", 
            ResourceKey = "NoAggregationHasBeenConfiguredToOrderResultsBy", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The same culture check as in the formatted factories decides whether to add the
                // invariant copy.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // Without string.Format, a missing invariant key makes InvariantMessage null
                    // instead of throwing.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAggregationHasBeenConfiguredToOrderResultsBy", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        // The issue returned depends only on the resource class's state at the time of the call.
        return result;

    }


    /// <summary>
    /// Its message comes only from the resource text, without any caller data.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-A442BE79", "A442BE79", "Plugins", "ValidationIssue", "NoAggregationsHaveBeenSelected")]
    public static ValidationIssue NoAggregationsHaveBeenSelected()
    {
        // The typed property is read once and its text stored unchanged as Message.
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAggregationsHaveBeenSelected, 
            ValidationCode = "Plugins-ValidationIssue-A442BE79", 
            ResourceKey = "NoAggregationsHaveBeenSelected", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The invariant check is needed even without an argument, because the two cultures
                // can hold different wording.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The key string must equal the resource entry's name; a typo yields null, not
                    // an error.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAggregationsHaveBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        // Returned without side effects on shared state.
        return result;

    }


    /// <summary>
    /// This key and NoAndroidTitleBeenProvided omit "Has", while NoAndroidTitleHasBeenProvided
    /// keeps it. They are separate entries with separate codes.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-27D7DDD", "27D7DDD", "Plugins", "ValidationIssue", "NoAndroidBodyBeenProvided")]
    public static ValidationIssue NoAndroidBodyBeenProvided(object arg0)
    {
        // arg0 fills the template's {0} slot, as in the other formatted factories.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAndroidBodyBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-27D7DDD", 
            ResourceKey = "NoAndroidBodyBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The non-invariant case fills the invariant message.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The invariant template is formatted with the same arg0 so both messages
                    // describe the same item.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAndroidBodyBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // Returned as built.
        return result;

    }


    /// <summary>
    /// This issue has its own code, distinct from the other Android body code above.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-1171FD46", "1171FD46", "Plugins", "ValidationIssue", "NoAndroidFcmNotificationBodyHasBeenProvided")]
    public static ValidationIssue NoAndroidFcmNotificationBodyHasBeenProvided(object arg0)
    {
        // The key named here is the one the typed property reads.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAndroidFcmNotificationBodyHasBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-1171FD46", 
            ResourceKey = "NoAndroidFcmNotificationBodyHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The culture check is repeated per call, not stored per factory.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The current-culture formatting of arg0 applies here too.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAndroidFcmNotificationBodyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // Returned as built.
        return result;

    }


    /// <summary>
    /// This key and NoAndroidTitleHasBeenProvided below are two separate entries with two separate
    /// codes. Calling one instead of the other changes the ValidationCode callers see.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-9CC8DC7D", "9CC8DC7D", "Plugins", "ValidationIssue", "NoAndroidTitleBeenProvided")]
    public static ValidationIssue NoAndroidTitleBeenProvided(object arg0)
    {
        // Formatted exactly like the other argument-taking factories.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAndroidTitleBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-9CC8DC7D", 
            ResourceKey = "NoAndroidTitleBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The invariant copy is skipped under the invariant culture.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The key literal must match ResourceKey and the attribute's last argument.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAndroidTitleBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // Returned as built.
        return result;

    }


    /// <summary>
    /// This is the "Has" variant of the Android title message, with the code shown in this
    /// attribute.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-1B0A0D9F", "1B0A0D9F", "Plugins", "ValidationIssue", "NoAndroidTitleHasBeenProvided")]
    public static ValidationIssue NoAndroidTitleHasBeenProvided(object arg0)
    {
        // A null arg0 here still yields a Message, with an empty slot where {0} was.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAndroidTitleHasBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-1B0A0D9F", 
            ResourceKey = "NoAndroidTitleHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // Same culture check as above.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // A missing invariant key raises ArgumentNullException through string.Format.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAndroidTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // Returned as built.
        return result;

    }


    /// <summary>
    /// This factory takes no argument, so the message text is fixed apart from culture.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-37376403", "37376403", "Plugins", "ValidationIssue", "NoAPIAccessKeyHasBeenProvided")]
    public static ValidationIssue NoAPIAccessKeyHasBeenProvided()
    {
        // The text is taken as stored, with no formatting step.
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAPIAccessKeyHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-37376403", 
            ResourceKey = "NoAPIAccessKeyHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The invariant copy is added only off the invariant culture.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // A null from GetString passes straight into InvariantMessage.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAPIAccessKeyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        // Returned as built.
        return result;

    }


    /// <summary>
    /// This factory takes no argument and has its own code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-74D24F9E", "74D24F9E", "Plugins", "ValidationIssue", "NoAPIAccountNameHasBeenProvided")]
    public static ValidationIssue NoAPIAccountNameHasBeenProvided()
    {
        // Stored verbatim as Message.
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAPIAccountNameHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-74D24F9E", 
            ResourceKey = "NoAPIAccountNameHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The lookup uses the same literal key as ResourceKey.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAPIAccountNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// NoAPIKeyHasBeenProvided and NoAPIKeyProvided are separate resource keys with different
    /// codes.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-7DB2BF03", "7DB2BF03", "Plugins", "ValidationIssue", "NoAPIKeyHasBeenProvided")]
    public static ValidationIssue NoAPIKeyHasBeenProvided()
    {
        // The text is taken directly from the typed property.
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAPIKeyHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-7DB2BF03", 
            ResourceKey = "NoAPIKeyHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // This unformatted lookup cannot throw on a missing key and yields null
                    // instead.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAPIKeyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// This is the shorter-named API key message. Its code differs from NoAPIKeyHasBeenProvided's,
    /// so callers matching on codes must choose one.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6569D7D1", "6569D7D1", "Plugins", "ValidationIssue", "NoAPIKeyProvided")]
    public static ValidationIssue NoAPIKeyProvided()
    {
        // The text is used as is.
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAPIKeyProvided, 
            ValidationCode = "Plugins-ValidationIssue-6569D7D1", 
            ResourceKey = "NoAPIKeyProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The invariant text is looked up by the literal key.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAPIKeyProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// This factory takes no argument and has its own code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E875185C", "E875185C", "Plugins", "ValidationIssue", "NoAPISecretHasBeenProvided")]
    public static ValidationIssue NoAPISecretHasBeenProvided()
    {
        // Stored verbatim.
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAPISecretHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-E875185C", 
            ResourceKey = "NoAPISecretHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // Same invariant lookup as above.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAPISecretHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// This is a separate entry from NoAPISecretHasBeenProvided, with its own code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-C4FB5619", "C4FB5619", "Plugins", "ValidationIssue", "NoAPISecretKeyHasBeenProvided")]
    public static ValidationIssue NoAPISecretKeyHasBeenProvided()
    {
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAPISecretKeyHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-C4FB5619", 
            ResourceKey = "NoAPISecretKeyHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The key literal must match the entry name.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAPISecretKeyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// This factory takes no argument.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-DF9B0893", "DF9B0893", "Plugins", "ValidationIssue", "NoAPIURLHasBeenProvided")]
    public static ValidationIssue NoAPIURLHasBeenProvided()
    {
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAPIURLHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-DF9B0893", 
            ResourceKey = "NoAPIURLHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // A null from GetString gives a null InvariantMessage.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAPIURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// Spelled "AppId" here; the "UpperA" variant below is a separate key and code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CE327CAE", "CE327CAE", "Plugins", "ValidationIssue", "NoAppIdHasBeenProvided")]
    public static ValidationIssue NoAppIdHasBeenProvided()
    {
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAppIdHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-CE327CAE", 
            ResourceKey = "NoAppIdHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The lookup uses the literal key.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAppIdHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// "UpperA" is part of the resource key and method name as written. Its code differs from
    /// NoAppIdHasBeenProvided's.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-DF52E97B", "DF52E97B", "Plugins", "ValidationIssue", "NoAppIDHasBeenProvidedUpperA")]
    public static ValidationIssue NoAppIDHasBeenProvidedUpperA()
    {
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAppIDHasBeenProvidedUpperA, 
            ValidationCode = "Plugins-ValidationIssue-DF52E97B", 
            ResourceKey = "NoAppIDHasBeenProvidedUpperA", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The key literal is case-sensitive as used here and must match the entry
                    // exactly.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAppIDHasBeenProvidedUpperA", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// This factory takes an argument and is formatted like the others.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-AA280D0B", "AA280D0B", "Plugins", "ValidationIssue", "NoAppleIOSBodyBeenProvided")]
    public static ValidationIssue NoAppleIOSBodyBeenProvided(object arg0)
    {
        // arg0 fills {0}; extra placeholders in the template throw FormatException.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAppleIOSBodyBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-AA280D0B", 
            ResourceKey = "NoAppleIOSBodyBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // Formatted with the invariant template and the same arg0.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAppleIOSBodyBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        return result;

    }


    /// <summary>
    /// This is a separate message from NoAppleIOSBodyBeenProvided, with its own code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-2BA20555", "2BA20555", "Plugins", "ValidationIssue", "NoAppleNotificationBodyHasBeenProvided")]
    public static ValidationIssue NoAppleNotificationBodyHasBeenProvided(object arg0)
    {
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAppleNotificationBodyHasBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-2BA20555", 
            ResourceKey = "NoAppleNotificationBodyHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // A missing invariant key throws through string.Format.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAppleNotificationBodyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        return result;

    }


    /// <summary>
    /// This factory takes no argument.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B6C4D3F0", "B6C4D3F0", "Plugins", "ValidationIssue", "NoAppPermissionHasBeenProvided")]
    public static ValidationIssue NoAppPermissionHasBeenProvided()
    {
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAppPermissionHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-B6C4D3F0", 
            ResourceKey = "NoAppPermissionHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // A null lookup is stored as is.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAppPermissionHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// This factory takes no argument and has its own code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-47D31403", "47D31403", "Plugins", "ValidationIssue", "NoApprovalUserGroupsConfigured")]
    public static ValidationIssue NoApprovalUserGroupsConfigured()
    {
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoApprovalUserGroupsConfigured, 
            ValidationCode = "Plugins-ValidationIssue-47D31403", 
            ResourceKey = "NoApprovalUserGroupsConfigured", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The lookup uses the literal key.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoApprovalUserGroupsConfigured", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// This is paired with the "UpperA" variant below, under a separate key and code.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-4FE55953", "4FE55953", "Plugins", "ValidationIssue", "NoAppSecretHasBeenProvided")]
    public static ValidationIssue NoAppSecretHasBeenProvided()
    {
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAppSecretHasBeenProvided, 
            ValidationCode = "Plugins-ValidationIssue-4FE55953", 
            ResourceKey = "NoAppSecretHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAppSecretHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// "UpperA" variant of the app secret message, with a code distinct from
    /// NoAppSecretHasBeenProvided's.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E74734E6", "E74734E6", "Plugins", "ValidationIssue", "NoAppSecretHasBeenProvidedUpperA")]
    public static ValidationIssue NoAppSecretHasBeenProvidedUpperA()
    {
        var result = new ValidationIssue() 
        { 
            Message = ValidationIssueResources.NoAppSecretHasBeenProvidedUpperA, 
            ValidationCode = "Plugins-ValidationIssue-E74734E6", 
            ResourceKey = "NoAppSecretHasBeenProvidedUpperA", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // The key literal is matched exactly.
                    result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoAppSecretHasBeenProvidedUpperA", System.Globalization.CultureInfo.InvariantCulture);
                }
        
        return result;

    }


    /// <summary>
    /// This factory takes an argument and follows the same path as the first factory.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-27676484", "27676484", "Plugins", "ValidationIssue", "NoAppStoreWebsiteURLHasBeenProvided")]
    public static ValidationIssue NoAppStoreWebsiteURLHasBeenProvided(object arg0)
    {
        // arg0 goes into {0}, and null becomes empty text.
        var result = new ValidationIssue() 
        { 
            Message = string.Format(ValidationIssueResources.NoAppStoreWebsiteURLHasBeenProvided, arg0), 
            ValidationCode = "Plugins-ValidationIssue-27676484", 
            ResourceKey = "NoAppStoreWebsiteURLHasBeenProvided", 
            ResourceFileName = "ValidationIssue", 
            ResourceGroupName = "Plugins" 
        };
        
                // The invariant copy is added only off the invariant culture.
                if (!ValidationIssueResources.Culture.IsInvariantUICulture())
                {
                    // A missing invariant key throws ArgumentNullException here, while arg0 is
                    // formatted with the current culture.
                    result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoAppStoreWebsiteURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
                }
        
        // Returned as built, with no caching.
        return result;

    }


}
}
