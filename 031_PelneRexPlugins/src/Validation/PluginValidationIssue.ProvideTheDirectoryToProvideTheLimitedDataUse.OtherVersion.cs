/*
 * Creates the validation issues the plugins report when a required value is missing, and each
 * static factory returns a new ValidationIssue. Every factory reads the localized text from the
 * Globalization resource class and copies a fixed code and the resource coordinates into the
 * issue. When that class's Culture is not invariant, it also fetches the invariant text through
 * the class's ResourceManager. The factories share only that class's static Culture and
 * ResourceManager, so Culture must be set before a call for Message and InvariantMessage to
 * reflect it. One factory fills a format placeholder from an argument; the rest take none.
 */
namespace PelneRex.Plugins.Validation;

using PelneRex.Shared;
using PelneRex.Shared.Validation;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

public static partial class PluginValidationIssue
{
    /// <summary>
    /// The attribute's first argument must stay identical to ValidationCode below, and the second
    /// must be its hex suffix. Both name the same issue, so changing one without the other leaves
    /// the display metadata and the returned instance pointing at different codes.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F2363A4C", "F2363A4C", "Plugins", "ValidationIssue", "PleaseProvideTheDirectoryPath")]
    public static ValidationIssue PleaseProvideTheDirectoryPath()
    {
        // Message takes the text from the generated resource property, so it follows whatever
        // Culture that resource class is set to.
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheDirectoryPath;
        // ResourceKey, ResourceFileName and ResourceGroupName together locate the message text.
        // ResourceKey must match the GetString key used below and the property read above, or the
        // two texts could come from different entries.
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-F2363A4C", ResourceKey = "PleaseProvideTheDirectoryPath", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        // InvariantMessage is filled only when the UI culture is not invariant. In the invariant
        // case Message already holds that text, so InvariantMessage stays null and consumers must
        // allow for that.
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // The key is passed as a literal string and is not checked at compile time. If it is
            // renamed in the resource file, GetString returns null and InvariantMessage silently
            // becomes null.
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheDirectoryPath", CultureInfo.InvariantCulture);
        }
        // Every call builds a separate instance, so a caller that edits the returned issue, for
        // example by replacing Message, leaves the next issue from this factory unchanged.
        return __instance;
    }
    /// <summary>
    /// The fifth attribute argument repeats the method name, which is also the ResourceKey, the
    /// GetString key and the name of the resource property read in the body; none is derived from
    /// another, so renaming the issue means changing all four together.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-ED32DFA4", "ED32DFA4", "Plugins", "ValidationIssue", "PleaseProvideTheDomain")]
    public static ValidationIssue PleaseProvideTheDomain()
    {
        // The resource class shares the name ValidationIssue with the issue type being returned,
        // so it is always reached through its Globalization namespace; the unqualified
        // ValidationIssue in this class means the issue type with settable Message and code
        // properties.
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheDomain;
        // ValidationCode joins ResourceGroupName, ResourceFileName and the attribute's hex suffix
        // with hyphens: Plugins, ValidationIssue and ED32DFA4 give
        // Plugins-ValidationIssue-ED32DFA4. The string is written out in full rather than built
        // from the other fields, so each part has to be kept in step by hand.
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-ED32DFA4", ResourceKey = "PleaseProvideTheDomain", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        // Culture is read again here after Message was taken, so both values depend on the Culture
        // set at call time; with a culture such as fr-FR, Message comes from whichever resource
        // entry serves that culture, while InvariantMessage comes from the neutral entry.
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // This key must match ResourceKey "PleaseProvideTheDomain" exactly. A mismatch yields
            // a null InvariantMessage rather than an error.
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheDomain", CultureInfo.InvariantCulture);
        }
        // The factory performs no check of its own and has no parameters, so apart from the effect
        // of Culture the issue it returns is the same whatever the caller was validating.
        return __instance;
    }
    /// <summary>
    /// EmailAddress and EmailAddressAttribute are separate issues with their own codes, keys and
    /// resource texts; the caller decides which one applies, and merging them would change the code
    /// consumers receive.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-AF45E40C", "AF45E40C", "Plugins", "ValidationIssue", "PleaseProvideTheEmailAddress")]
    public static ValidationIssue PleaseProvideTheEmailAddress()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailAddress;
        // These resource coordinates are literals copied into the instance, not read from the
        // attribute, so the attribute matters only to code that inspects the method's metadata;
        // the instance never refers back to it.
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-AF45E40C", ResourceKey = "PleaseProvideTheEmailAddress", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // Passing CultureInfo.InvariantCulture picks the neutral resource entry regardless of
            // Culture or the thread's culture, so InvariantMessage is the same text for every
            // caller.
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailAddress", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// The hex suffix appears twice per factory, once in the attribute and once inside
    /// ValidationCode; both copies must change together, and no two factories here share a suffix,
    /// so each issue has a code of its own.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-DDEF3520", "DDEF3520", "Plugins", "ValidationIssue", "PleaseProvideTheEmailAddressAttribute")]
    public static ValidationIssue PleaseProvideTheEmailAddressAttribute()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailAddressAttribute;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-DDEF3520", ResourceKey = "PleaseProvideTheEmailAddressAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailAddressAttribute", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// Every argument-free factory here runs the same four steps: read the text, build the issue,
    /// test Culture and add the invariant text. Only the key and the code differ, so a new issue is
    /// added by copying one factory and changing those two values everywhere they appear.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-2F9B89A0", "2F9B89A0", "Plugins", "ValidationIssue", "PleaseProvideTheEmailEventsSharedFolder")]
    public static ValidationIssue PleaseProvideTheEmailEventsSharedFolder()
    {
        // No string.Format call is made here, so any braces in this resource text reach Message
        // exactly as stored.
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailEventsSharedFolder;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-2F9B89A0", ResourceKey = "PleaseProvideTheEmailEventsSharedFolder", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailEventsSharedFolder", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// This is the only factory with a parameter; arg0 is typed object, so any value is accepted
    /// and turned into text by string.Format, and callers must pass the value the template's single
    /// placeholder expects.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-98594848", "98594848", "Plugins", "ValidationIssue", "PleaseProvideTheEmailNameFormat")]
    public static ValidationIssue PleaseProvideTheEmailNameFormat(object arg0)
    {
        // string.Format with no provider formats arg0 using the current culture. A null arg0 is
        // written as an empty string, while a placeholder index above zero in the resource text
        // throws a FormatException here.
        var __result = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailNameFormat, arg0);
        // Message holds the formatted text while ResourceKey names the template, so reading the
        // entry again by key gives the placeholder form: if the template were Name {0} and arg0
        // were x, Message would be Name x and a lookup by key would return Name {0}.
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-98594848", ResourceKey = "PleaseProvideTheEmailNameFormat", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        // Both texts format arg0 with the thread's current culture, because neither string.Format
        // call passes a provider; only the template of InvariantMessage is invariant. For arg0 =
        // 1.5 under a culture whose decimal separator is a comma, both messages contain 1,5.
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // If GetString returns null because the key is missing, string.Format throws
            // ArgumentNullException instead of leaving InvariantMessage null. This differs from
            // the argument-free factories.
            __instance.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailNameFormat", CultureInfo.InvariantCulture), arg0);
        }
        // When Culture is invariant, Message already is the invariant template formatted with
        // arg0, so only one string.Format call runs instead of two.
        return __instance;
    }
    /// <summary>
    /// The method name, resource property and key are identical strings in this class, but a symbol
    /// rename changes only identifiers: it updates the method and the property access and leaves
    /// the two string literals and the attribute's fifth argument untouched.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F0AEFCC7", "F0AEFCC7", "Plugins", "ValidationIssue", "PleaseProvideTheEmailUnsubscribe")]
    public static ValidationIssue PleaseProvideTheEmailUnsubscribe()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailUnsubscribe;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-F0AEFCC7", ResourceKey = "PleaseProvideTheEmailUnsubscribe", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailUnsubscribe", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// The factory never returns null, because it always returns the object created by the
    /// initializer; only Message or InvariantMessage inside it can be null.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-144B7C5D", "144B7C5D", "Plugins", "ValidationIssue", "PleaseProvideTheEndTag")]
    public static ValidationIssue PleaseProvideTheEndTag()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEndTag;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-144B7C5D", ResourceKey = "PleaseProvideTheEndTag", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        // Culture is a static property of the resource class, not of the thread, so a value set
        // for one caller applies to every factory call in the process until it is changed.
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEndTag", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// GetString matches keys case-sensitively unless the ResourceManager's IgnoreCase is set, so
    /// the capitals in EUPII must match the resource entry exactly, in the property name as well as
    /// in the literal below.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-75DAAE14", "75DAAE14", "Plugins", "ValidationIssue", "PleaseProvideTheEUPIIExportTemplate")]
    public static ValidationIssue PleaseProvideTheEUPIIExportTemplate()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEUPIIExportTemplate;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-75DAAE14", ResourceKey = "PleaseProvideTheEUPIIExportTemplate", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            // InvariantMessage is assigned after the initializer because it depends on the Culture
            // test; in the invariant case the initializer's values are all the issue carries.
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEUPIIExportTemplate", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// Issues from this factory can be matched by ValidationCode whatever Culture was set, since
    /// Message changes with Culture while the code stays Plugins-ValidationIssue-AC67E02F.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-AC67E02F", "AC67E02F", "Plugins", "ValidationIssue", "PleaseProvideTheEventNameAttribute")]
    public static ValidationIssue PleaseProvideTheEventNameAttribute()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEventNameAttribute;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-AC67E02F", ResourceKey = "PleaseProvideTheEventNameAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEventNameAttribute", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// EventTimeAttribute and EventNameAttribute are separate issues with codes 4A958685 and
    /// AC67E02F; a consumer that reacts to either by code has to name both.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-4A958685", "4A958685", "Plugins", "ValidationIssue", "PleaseProvideTheEventTimeAttribute")]
    public static ValidationIssue PleaseProvideTheEventTimeAttribute()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEventTimeAttribute;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-4A958685", ResourceKey = "PleaseProvideTheEventTimeAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEventTimeAttribute", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// Calling a factory changes no static field and never sets Culture, so repeated calls with the
    /// same Culture return issues with identical values.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-4ACFE8F7", "4ACFE8F7", "Plugins", "ValidationIssue", "PleaseProvideTheExternalFolder")]
    public static ValidationIssue PleaseProvideTheExternalFolder()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheExternalFolder;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-4ACFE8F7", ResourceKey = "PleaseProvideTheExternalFolder", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheExternalFolder", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// The AppID and PageID issues differ in one word of the key, which appears three times per
    /// factory as a literal or member name; a copy of a neighbour that misses one occurrence pairs
    /// this code with the other issue's text.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-36E8AB3E", "36E8AB3E", "Plugins", "ValidationIssue", "PleaseProvideTheFacebookAppID")]
    public static ValidationIssue PleaseProvideTheFacebookAppID()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFacebookAppID;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-36E8AB3E", ResourceKey = "PleaseProvideTheFacebookAppID", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFacebookAppID", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-FFB1613A", "FFB1613A", "Plugins", "ValidationIssue", "PleaseProvideTheFacebookPageID")]
    public static ValidationIssue PleaseProvideTheFacebookPageID()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFacebookPageID;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-FFB1613A", ResourceKey = "PleaseProvideTheFacebookPageID", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFacebookPageID", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// This factory takes no argument, so its Message cannot say which custom data field is meant;
    /// a caller that needs that detail must attach it separately.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-67C1FFA5", "67C1FFA5", "Plugins", "ValidationIssue", "PleaseProvideTheFieldNameForCustomData")]
    public static ValidationIssue PleaseProvideTheFieldNameForCustomData()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFieldNameForCustomData;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-67C1FFA5", ResourceKey = "PleaseProvideTheFieldNameForCustomData", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFieldNameForCustomData", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-5F7EBA55", "5F7EBA55", "Plugins", "ValidationIssue", "PleaseProvideTheFirstName")]
    public static ValidationIssue PleaseProvideTheFirstName()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFirstName;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-5F7EBA55", ResourceKey = "PleaseProvideTheFirstName", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFirstName", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// FirstNameAttribute and FirstName are distinct issues, ABB91419 and 5F7EBA55, whose keys
    /// share a prefix; a search by key prefix finds both, while the codes tell them apart.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-ABB91419", "ABB91419", "Plugins", "ValidationIssue", "PleaseProvideTheFirstNameAttribute")]
    public static ValidationIssue PleaseProvideTheFirstNameAttribute()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFirstNameAttribute;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-ABB91419", ResourceKey = "PleaseProvideTheFirstNameAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFirstNameAttribute", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// ResourceFileName and ResourceGroupName name one resource file for every issue here, so the
    /// key PleaseProvideTheFTPServerAddress has to be an entry of that same file.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-FF518A25", "FF518A25", "Plugins", "ValidationIssue", "PleaseProvideTheFTPServerAddress")]
    public static ValidationIssue PleaseProvideTheFTPServerAddress()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFTPServerAddress;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-FF518A25", ResourceKey = "PleaseProvideTheFTPServerAddress", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFTPServerAddress", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// The AccountProfileID and WebPropertyID issues are separate, with codes EADFCDD8 and
    /// 2935A129, so a consumer that handles both must check two codes.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-EADFCDD8", "EADFCDD8", "Plugins", "ValidationIssue", "PleaseProvideTheGoogleAnalyticsAccountProfileID")]
    public static ValidationIssue PleaseProvideTheGoogleAnalyticsAccountProfileID()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheGoogleAnalyticsAccountProfileID;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-EADFCDD8", ResourceKey = "PleaseProvideTheGoogleAnalyticsAccountProfileID", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheGoogleAnalyticsAccountProfileID", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-2935A129", "2935A129", "Plugins", "ValidationIssue", "PleaseProvideTheGoogleAnalyticsWebPropertyID")]
    public static ValidationIssue PleaseProvideTheGoogleAnalyticsWebPropertyID()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheGoogleAnalyticsWebPropertyID;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-2935A129", ResourceKey = "PleaseProvideTheGoogleAnalyticsWebPropertyID", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheGoogleAnalyticsWebPropertyID", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// Code 99F54EBE is produced only by this factory in this class; anything that identifies the
    /// issue by code depends on the literal staying as it is, since editing it gives the issue a
    /// new identity.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-99F54EBE", "99F54EBE", "Plugins", "ValidationIssue", "PleaseProvideTheGroupID")]
    public static ValidationIssue PleaseProvideTheGroupID()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheGroupID;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-99F54EBE", ResourceKey = "PleaseProvideTheGroupID", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheGroupID", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// Message is assigned before the Culture test in every factory, so the localized text is set
    /// on the issue even in the cases where InvariantMessage is not.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E64E3203", "E64E3203", "Plugins", "ValidationIssue", "PleaseProvideTheHostURL")]
    public static ValidationIssue PleaseProvideTheHostURL()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheHostURL;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-E64E3203", ResourceKey = "PleaseProvideTheHostURL", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheHostURL", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// No trimming, casing or other change is applied to the resource text, so Message is exactly
    /// what the resource property for PleaseProvideTheKeyword returns.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-90A34E4D", "90A34E4D", "Plugins", "ValidationIssue", "PleaseProvideTheKeyword")]
    public static ValidationIssue PleaseProvideTheKeyword()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheKeyword;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-90A34E4D", ResourceKey = "PleaseProvideTheKeyword", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheKeyword", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// LastName and LastNameAttribute follow the same split as the first-name pair: separate keys,
    /// separate codes 16149585 and C089FE39, and separate resource entries.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-16149585", "16149585", "Plugins", "ValidationIssue", "PleaseProvideTheLastName")]
    public static ValidationIssue PleaseProvideTheLastName()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLastName;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-16149585", ResourceKey = "PleaseProvideTheLastName", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLastName", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-C089FE39", "C089FE39", "Plugins", "ValidationIssue", "PleaseProvideTheLastNameAttribute")]
    public static ValidationIssue PleaseProvideTheLastNameAttribute()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLastNameAttribute;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-C089FE39", ResourceKey = "PleaseProvideTheLastNameAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLastNameAttribute", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    /// <summary>
    /// The LimitedDataUseField issue and its WhenUSStateIsProvided variant carry different codes,
    /// F60C2FA9 and 4583D779; the caller decides which one is raised, and the two factories share
    /// nothing but the resource class.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F60C2FA9", "F60C2FA9", "Plugins", "ValidationIssue", "PleaseProvideTheLimitedDataUseField")]
    public static ValidationIssue PleaseProvideTheLimitedDataUseField()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLimitedDataUseField;
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-F60C2FA9", ResourceKey = "PleaseProvideTheLimitedDataUseField", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLimitedDataUseField", CultureInfo.InvariantCulture);
        }
        return __instance;
    }
    [ValidationIssueDisplay("Plugins-ValidationIssue-4583D779", "4583D779", "Plugins", "ValidationIssue", "PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided")]
    public static ValidationIssue PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided()
    {
        var __result = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided;
        // ResourceGroupName "Plugins" and ResourceFileName "ValidationIssue" are the same for
        // every issue in this class and must match the attribute's third and fourth arguments.
        var __instance = new ValidationIssue { Message = __result, ValidationCode = "Plugins-ValidationIssue-4583D779", ResourceKey = "PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided", ResourceFileName = "ValidationIssue", ResourceGroupName="Plugins"};
        if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            __instance.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided", CultureInfo.InvariantCulture);
        }
        // Every factory in the class ends the same way, returning the issue without logging or
        // caching it, so the caller owns the instance and decides whether it is reported.
        return __instance;
    }
}
