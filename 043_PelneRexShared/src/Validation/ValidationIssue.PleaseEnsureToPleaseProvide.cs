/*
 * Builds ValidationIssue objects that carry a localized validation message, a fixed code and the
 * place that message lives in the resource class Globalization.ValidationIssue, which is a
 * separate type despite the shared name. Each static factory reads its text through that resource
 * class and, when it takes an argument, substitutes arg0 into the {0} placeholder. It then sets
 * the code, resource key, resource file name and group name. Only when
 * ExceptionExtensions.IsInvariantUICulture returns false for the resource class's Culture does the
 * factory also fetch the same key from the ResourceManager for CultureInfo.InvariantCulture and
 * store that as InvariantMessage. The factories share no state beyond that resource class's static
 * Culture and ResourceManager, and no call order is required.
 */
using System;
using System.Linq;
using System.Text;
using System.Resources;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Validation.Globalization;

namespace PelneRex.Shared.Validation;

/// <summary>
/// When a validation is triggered, this object contains the information about the validation that has been returned.
/// </summary>
public partial class ValidationIssue : IValidationIssue, IResource, IInvariantMessage
{
    #region Validation Issue Messages

    /// <summary>
    /// Please ensure the function attribute is from the same database  from the chosen attribute .
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-86CCC69E", "86CCC69E", "Shared", "ValidationIssue", "PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute")]
    public static ValidationIssue PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute()
    {
        // The text is read from the resource class once, at call time, and stored as a plain
        // string. A later change to that class's Culture does not alter an issue already built;
        // only new calls see the new culture.
        string message = Globalization.ValidationIssue.PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute;
        // Three values must agree here. ValidationCode must equal the first argument of the
        // attribute above. ResourceKey must equal the attribute's last argument and the key passed
        // to GetString below, or the invariant text will come from a different entry than Message.
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-86CCC69E",
            ResourceKey = "PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // When IsInvariantUICulture returns true, the branch is skipped and this method does not
        // assign InvariantMessage, so it keeps whatever value the new object started with. Only a
        // non-invariant Culture yields an issue that carries two texts.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please ensure the Heatmap Attribute differs from the chosen attribute.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-6DEBA847", "6DEBA847", "Shared", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute")]
    public static ValidationIssue PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute()
    {
        // Unlike the lookup further down, this read passes no explicit culture: it goes through
        // the resource property, so Message reflects whichever culture that property uses.
        // InvariantMessage, by contrast, is pinned to CultureInfo.InvariantCulture.
        string message = Globalization.ValidationIssue.PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-6DEBA847",
            ResourceKey = "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // GetString with CultureInfo.InvariantCulture returns the entry from the neutral resources
        // for this key. When no entry has that key it returns null, which then becomes the
        // InvariantMessage of this issue.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute", System.Globalization.CultureInfo.InvariantCulture);
        // Each call returns a new instance, so a caller that changes its fields does not affect
        // issues returned by earlier or later calls.
        return issue;
    }

    /// <summary>
    /// Please ensure the Heatmap Attribute differs from the chosen function attribute.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-90B408AD", "90B408AD", "Shared", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute")]
    public static ValidationIssue PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute()
    {
        // The heatmap factories come in pairs, one for a chosen attribute and one for a chosen
        // function attribute. Each member of a pair has its own key, code and text, and nothing in
        // this code links them at runtime.
        string message = Globalization.ValidationIssue.PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute;
        // ResourceGroupName and ResourceFileName repeat the attribute's third and fourth
        // arguments. Together with ResourceKey they record where Message was read from, whatever
        // culture it was read in.
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-90B408AD",
            ResourceKey = "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute", System.Globalization.CultureInfo.InvariantCulture);
        // The returned reference is never null, because the object is always constructed before
        // the optional branch runs.
        return issue;
    }

    /// <summary>
    /// Please ensure the Heatmap Attribute is from the same database  from the chosen attribute.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-5E639698", "5E639698", "Shared", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute")]
    public static ValidationIssue PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute()
    {
        // Traced: if IsInvariantUICulture returns false for the current Culture, this issue ends
        // with Message in that culture and InvariantMessage from the invariant entry. If it
        // returns true, only Message is set here.
        string message = Globalization.ValidationIssue.PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-5E639698",
            ResourceKey = "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // This check is not cached between calls, so each issue reflects Culture as it stands at
        // the moment that issue is created.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please ensure the Heatmap Attribute is from the same database  from the chosen function attribute.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-3EE64AC8", "3EE64AC8", "Shared", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute")]
    public static ValidationIssue PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute()
    {
        // The compiler checks the property read on this line, but not the copies of the key as
        // string literals below. A misspelling in ResourceKey or in the GetString argument still
        // compiles and only shows up at runtime.
        string message = Globalization.ValidationIssue.PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-3EE64AC8",
            ResourceKey = "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please ensure weight is associated with every decision.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-67F3EE3D", "67F3EE3D", "Shared", "ValidationIssue", "PleaseEnsureWeightIsAssociatedWithEveryDecision")]
    public static ValidationIssue PleaseEnsureWeightIsAssociatedWithEveryDecision()
    {
        // The message states a rule about every decision, but this factory takes no input and
        // checks nothing. The caller decides when the rule is broken and calls this to describe
        // it.
        string message = Globalization.ValidationIssue.PleaseEnsureWeightIsAssociatedWithEveryDecision;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-67F3EE3D",
            ResourceKey = "PleaseEnsureWeightIsAssociatedWithEveryDecision",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // Only InvariantMessage depends on this branch. ValidationCode is the same in every
        // culture, so it identifies this specific issue regardless of language.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureWeightIsAssociatedWithEveryDecision", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please make sure every rule to chart has been assigned a selection rule.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-1C3F3732", "1C3F3732", "Shared", "ValidationIssue", "PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule")]
    public static ValidationIssue PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule()
    {
        // Message is assigned before the object is created so the initializer can set every field
        // in one expression; the order has no other effect.
        string message = Globalization.ValidationIssue.PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-1C3F3732",
            ResourceKey = "PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // The issue is fully built before the branch runs, so Message, ValidationCode and the
        // resource fields are set whether or not the invariant text is added.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a default value  {0} .
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-E42C5C4E", "E42C5C4E", "Shared", "ValidationIssue", "PleaseProvideADefaultValue")]
    public static ValidationIssue PleaseProvideADefaultValue(object arg0)
    {
        // string.Format puts arg0 in place of {0} in the localized text, and a null arg0 becomes
        // an empty string. Because no format provider is passed, a number such as 1234.5 is
        // written with the current thread culture, for instance as 1234,5 where the comma is the
        // decimal separator.
        string message = string.Format(Globalization.ValidationIssue.PleaseProvideADefaultValue, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-E42C5C4E",
            ResourceKey = "PleaseProvideADefaultValue",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // The same arg0 goes into the invariant template, so the two texts differ in wording but
        // not in the substituted value. That value is still formatted with the current thread
        // culture rather than the invariant one.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideADefaultValue", System.Globalization.CultureInfo.InvariantCulture), arg0);
        return issue;
    }

    /// <summary>
    /// Please provide a delivery method for this channel.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-C4209D49", "C4209D49", "Shared", "ValidationIssue", "PleaseProvideADeliveryMethodForThisChannel")]
    public static ValidationIssue PleaseProvideADeliveryMethodForThisChannel()
    {
        // No argument is taken, so the text cannot name the channel it refers to.
        string message = Globalization.ValidationIssue.PleaseProvideADeliveryMethodForThisChannel;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-C4209D49",
            ResourceKey = "PleaseProvideADeliveryMethodForThisChannel",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // Each factory repeats this test rather than calling a shared helper. A change to when the
        // invariant text is stored therefore has to be made in every method of this region.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideADeliveryMethodForThisChannel", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a file name.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-412188AD", "412188AD", "Shared", "ValidationIssue", "PleaseProvideAFileName")]
    public static ValidationIssue PleaseProvideAFileName()
    {
        // This factory and the next one use separate keys and codes, so the two file-name messages
        // are translated and identified independently.
        string message = Globalization.ValidationIssue.PleaseProvideAFileName;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-412188AD",
            ResourceKey = "PleaseProvideAFileName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // The code reaches ResourceManager through the resource class's type name, so it is a
        // static member shared by all factories; only the key string selects which entry comes
        // back.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAFileName", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a file name for uploaded asset.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-23036CF4", "23036CF4", "Shared", "ValidationIssue", "PleaseProvideAFileNameForUploadedAsset")]
    public static ValidationIssue PleaseProvideAFileNameForUploadedAsset()
    {
        // The key, the resource property and the method name are the same identifier here, as in
        // every factory of this region. The attribute's last argument repeats it a fourth time.
        string message = Globalization.ValidationIssue.PleaseProvideAFileNameForUploadedAsset;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-23036CF4",
            ResourceKey = "PleaseProvideAFileNameForUploadedAsset",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAFileNameForUploadedAsset", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a folder to store the placeholder attributes.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-5005005F", "5005005F", "Shared", "ValidationIssue", "PleaseProvideAFolderToStoreThePlaceholderAttributes")]
    public static ValidationIssue PleaseProvideAFolderToStoreThePlaceholderAttributes()
    {
        // Like the other argument-free factories, this one takes the text as stored. A {0} in this
        // entry would stay in Message literally, since no string.Format call is made.
        string message = Globalization.ValidationIssue.PleaseProvideAFolderToStoreThePlaceholderAttributes;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-5005005F",
            ResourceKey = "PleaseProvideAFolderToStoreThePlaceholderAttributes",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // GetString receives the invariant culture object itself, not a culture name, so this
        // lookup does not depend on the thread's cultures.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAFolderToStoreThePlaceholderAttributes", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide aggregate value {0} .
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-D6AE707F", "D6AE707F", "Shared", "ValidationIssue", "PleaseProvideAggregateValue")]
    public static ValidationIssue PleaseProvideAggregateValue(object arg0)
    {
        // With one argument, the template may use only the placeholder {0}; string.Format throws
        // FormatException for {1} or any higher index. That rule applies to the localized text in
        // every culture.
        string message = string.Format(Globalization.ValidationIssue.PleaseProvideAggregateValue, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-D6AE707F",
            ResourceKey = "PleaseProvideAggregateValue",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // The format string here comes from the invariant lookup, so an invariant text that drops or
        // renumbers the placeholder can make this call throw even when Message succeeded.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAggregateValue", System.Globalization.CultureInfo.InvariantCulture), arg0);
        return issue;
    }

    /// <summary>
    /// Please provide a goal name.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-55DFD60C", "55DFD60C", "Shared", "ValidationIssue", "PleaseProvideAGoalName")]
    public static ValidationIssue PleaseProvideAGoalName()
    {
        // This goal-name message and the tracking-purpose one further down share no key or code.
        // They are separate entries, and each culture may word them differently.
        string message = Globalization.ValidationIssue.PleaseProvideAGoalName;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-55DFD60C",
            ResourceKey = "PleaseProvideAGoalName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAGoalName", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a key value . 
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-C7908464", "C7908464", "Shared", "ValidationIssue", "PleaseProvideAKeyValue")]
    public static ValidationIssue PleaseProvideAKeyValue()
    {
        // The text is used exactly as stored. Nothing trims it, so leading or trailing spaces or
        // punctuation in the resource entry carry over into Message unchanged.
        string message = Globalization.ValidationIssue.PleaseProvideAKeyValue;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-C7908464",
            ResourceKey = "PleaseProvideAKeyValue",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAKeyValue", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a listener collection name.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-E03DF403", "E03DF403", "Shared", "ValidationIssue", "PleaseProvideAListenerCollectionName")]
    public static ValidationIssue PleaseProvideAListenerCollectionName()
    {
        string message = Globalization.ValidationIssue.PleaseProvideAListenerCollectionName;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-E03DF403",
            ResourceKey = "PleaseProvideAListenerCollectionName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAListenerCollectionName", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a name for the audience snapshot.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-784B471", "784B471", "Shared", "ValidationIssue", "PleaseProvideANameForTheAudienceSnapshot")]
    public static ValidationIssue PleaseProvideANameForTheAudienceSnapshot()
    {
        // This code has seven hex digits after the prefix, not eight. It is copied exactly as the
        // attribute gives it, with no padding, so any comparison against it must use the same
        // seven-digit form.
        string message = Globalization.ValidationIssue.PleaseProvideANameForTheAudienceSnapshot;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-784B471",
            ResourceKey = "PleaseProvideANameForTheAudienceSnapshot",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // The invariant lookup uses the key literal, not the property, so it does not pass through
        // the resource property read on the first line of this factory.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideANameForTheAudienceSnapshot", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a name for the cell list.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-4C38F3A9", "4C38F3A9", "Shared", "ValidationIssue", "PleaseProvideANameForTheCellList")]
    public static ValidationIssue PleaseProvideANameForTheCellList()
    {
        // ResourceGroupName is the literal Shared in every factory here. It matches the
        // attribute's third argument and the prefix of each ValidationCode.
        string message = Globalization.ValidationIssue.PleaseProvideANameForTheCellList;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-4C38F3A9",
            ResourceKey = "PleaseProvideANameForTheCellList",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideANameForTheCellList", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a name for the goal for tracking purposes.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-A94DD991", "A94DD991", "Shared", "ValidationIssue", "PleaseProvideANameForTheGoalForTrackingPurposes")]
    public static ValidationIssue PleaseProvideANameForTheGoalForTrackingPurposes()
    {
        string message = Globalization.ValidationIssue.PleaseProvideANameForTheGoalForTrackingPurposes;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-A94DD991",
            ResourceKey = "PleaseProvideANameForTheGoalForTrackingPurposes",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideANameForTheGoalForTrackingPurposes", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a name for the metric {0} .
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-EA09CA09", "EA09CA09", "Shared", "ValidationIssue", "PleaseProvideANameForTheMetric")]
    public static ValidationIssue PleaseProvideANameForTheMetric(object arg0)
    {
        // arg0 is typed object, so a value such as the int 3 is boxed. With a template ending in
        // metric {0} ., Message then ends in metric 3 ., while a null arg0 replaces the
        // placeholder with nothing.
        string message = string.Format(Globalization.ValidationIssue.PleaseProvideANameForTheMetric, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-EA09CA09",
            ResourceKey = "PleaseProvideANameForTheMetric",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // Formatting is repeated with the invariant template instead of reusing Message. Only the
        // template differs between cultures, and arg0 is substituted into each one.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideANameForTheMetric", System.Globalization.CultureInfo.InvariantCulture), arg0);
        return issue;
    }

    /// <summary>
    /// Please provide a name for the subscription group.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-4DF983F1", "4DF983F1", "Shared", "ValidationIssue", "PleaseProvideANameForTheSubscriptionGroup")]
    public static ValidationIssue PleaseProvideANameForTheSubscriptionGroup()
    {
        // The method name, the attribute's last argument and the resource property differ from the
        // summary text only in spacing and casing. The summary itself is not available to code at
        // runtime.
        string message = Globalization.ValidationIssue.PleaseProvideANameForTheSubscriptionGroup;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-4DF983F1",
            ResourceKey = "PleaseProvideANameForTheSubscriptionGroup",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideANameForTheSubscriptionGroup", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide an export template for auditing.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-1E55F118", "1E55F118", "Shared", "ValidationIssue", "PleaseProvideAnExportTemplateForAuditing")]
    public static ValidationIssue PleaseProvideAnExportTemplateForAuditing()
    {
        // The three export-template factories that follow differ only in key, code and text.
        // Adding another one means adding a new entry and property in the resource class as well
        // as a new method here.
        string message = Globalization.ValidationIssue.PleaseProvideAnExportTemplateForAuditing;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-1E55F118",
            ResourceKey = "PleaseProvideAnExportTemplateForAuditing",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        // The invariant text is stored next to the localized one rather than replacing it, so
        // Message always holds the text read through the resource property.
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAnExportTemplateForAuditing", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide an export template for backfill files.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-70415702", "70415702", "Shared", "ValidationIssue", "PleaseProvideAnExportTemplateForBackfillFiles")]
    public static ValidationIssue PleaseProvideAnExportTemplateForBackfillFiles()
    {
        // The backfill, auditing and validation templates each have their own code, so
        // ValidationCode alone tells which export template the issue refers to.
        string message = Globalization.ValidationIssue.PleaseProvideAnExportTemplateForBackfillFiles;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-70415702",
            ResourceKey = "PleaseProvideAnExportTemplateForBackfillFiles",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAnExportTemplateForBackfillFiles", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide an export template for validation.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-759C1556", "759C1556", "Shared", "ValidationIssue", "PleaseProvideAnExportTemplateForValidation")]
    public static ValidationIssue PleaseProvideAnExportTemplateForValidation()
    {
        string message = Globalization.ValidationIssue.PleaseProvideAnExportTemplateForValidation;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-759C1556",
            ResourceKey = "PleaseProvideAnExportTemplateForValidation",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAnExportTemplateForValidation", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide an offer history collection name.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-C94201A5", "C94201A5", "Shared", "ValidationIssue", "PleaseProvideAnOfferHistoryCollectionName")]
    public static ValidationIssue PleaseProvideAnOfferHistoryCollectionName()
    {
        // The collection-name factories for offers and listeners share this build pattern but no
        // values; their codes and keys are unrelated strings.
        string message = Globalization.ValidationIssue.PleaseProvideAnOfferHistoryCollectionName;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-C94201A5",
            ResourceKey = "PleaseProvideAnOfferHistoryCollectionName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAnOfferHistoryCollectionName", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a NoSQL DB collection definition.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-B77F0976", "B77F0976", "Shared", "ValidationIssue", "PleaseProvideANoSQLDBCollectionDefinition")]
    public static ValidationIssue PleaseProvideANoSQLDBCollectionDefinition()
    {
        // The key keeps the capitalised NoSQLDB run exactly as written. ResourceManager lookups
        // are case-sensitive by default, so ResourceKey and the GetString argument must match that
        // casing to find the entry.
        string message = Globalization.ValidationIssue.PleaseProvideANoSQLDBCollectionDefinition;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-B77F0976",
            ResourceKey = "PleaseProvideANoSQLDBCollectionDefinition",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideANoSQLDBCollectionDefinition", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a parameter name {0} .
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-3D9DDC88", "3D9DDC88", "Shared", "ValidationIssue", "PleaseProvideAParameterName")]
    public static ValidationIssue PleaseProvideAParameterName(object arg0)
    {
        // For an arbitrary object, string.Format uses IFormattable.ToString when arg0 implements
        // it and ToString otherwise. The parameter name shown is whatever that conversion yields.
        string message = string.Format(Globalization.ValidationIssue.PleaseProvideAParameterName, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-3D9DDC88",
            ResourceKey = "PleaseProvideAParameterName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAParameterName", System.Globalization.CultureInfo.InvariantCulture), arg0);
        return issue;
    }

    /// <summary>
    /// Please provide a selection rule  for every state in {0} .
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-11845B89", "11845B89", "Shared", "ValidationIssue", "PleaseProvideASelectionRuleForEachState")]
    public static ValidationIssue PleaseProvideASelectionRuleForEachState(object arg0)
    {
        // arg0 is not checked for null or type. Any value is accepted and only changes the
        // substituted text, so the issue is built the same way for every input.
        string message = string.Format(Globalization.ValidationIssue.PleaseProvideASelectionRuleForEachState, arg0);
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-11845B89",
            ResourceKey = "PleaseProvideASelectionRuleForEachState",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideASelectionRuleForEachState", System.Globalization.CultureInfo.InvariantCulture), arg0);
        return issue;
    }

    /// <summary>
    /// Please provide at least two list assets.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-5F168EF8", "5F168EF8", "Shared", "ValidationIssue", "PleaseProvideAtLeastTwoListAssets")]
    public static ValidationIssue PleaseProvideAtLeastTwoListAssets()
    {
        // The count of two appears only in the resource text. This factory takes no count and does
        // no check, so the caller must apply the rule itself.
        string message = Globalization.ValidationIssue.PleaseProvideAtLeastTwoListAssets;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-5F168EF8",
            ResourceKey = "PleaseProvideAtLeastTwoListAssets",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtLeastTwoListAssets", System.Globalization.CultureInfo.InvariantCulture);
        return issue;
    }

    /// <summary>
    /// Please provide a unique file name for the downloaded file.
    /// </summary>
    [ValidationIssueDisplay("Shared-ValidationIssue-8C31627", "8C31627", "Shared", "ValidationIssue", "PleaseProvideAUniqueFileNameForTheDownloadedFile")]
    public static ValidationIssue PleaseProvideAUniqueFileNameForTheDownloadedFile()
    {
        // This code also has seven hex digits after the prefix, matching the attribute exactly.
        // Like every factory here, this one stores the code as given.
        string message = Globalization.ValidationIssue.PleaseProvideAUniqueFileNameForTheDownloadedFile;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Shared-ValidationIssue-8C31627",
            ResourceKey = "PleaseProvideAUniqueFileNameForTheDownloadedFile",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Shared",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAUniqueFileNameForTheDownloadedFile", System.Globalization.CultureInfo.InvariantCulture);
        // The returned issue is independent of any earlier one, and nothing in this method records
        // that it was created.
        return issue;
    }

    #endregion
}
