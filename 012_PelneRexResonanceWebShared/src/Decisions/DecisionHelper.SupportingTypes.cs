/*
 * Holds the argument and result types passed around decision evaluation, and adds two kinds of
 * parsing logic. The ModelDetails constructor reads a model's XML element into properties. It
 * builds one input field per "Inp" child. It also registers each "Cal" child on the supplied
 * decision, skipping any whose DatabaseLookupID is already there, so repeated models built against
 * one decision share that list. RelativeDateHelper turns a PresetTimespan either into a readable
 * phrase or into a start/end pair computed from a caller-supplied date.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PelneRex.Resonance.Web.Shared.ModelService;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.Decisions;

public static partial class DecisionHelper
{
    /// <summary>
    /// Pairs a readiness flag with the model profile it refers to; ModelInstance may be null.
    /// </summary>
    private struct ModelReadiness
    {
        public bool IsReady;
        public ModelService.ModelDataProfile? ModelInstance;
    }
}

/// <summary>
/// Per-evaluation state bag; every collection property starts empty rather than null so callers can
/// add to it directly, but AgentClient has no default and is null until assigned.
/// </summary>
public class DecisionArgs
{
    public string? VisitorID { get; set; }

    public string? DeviceID { get; set; }

    public List<WebMessage> Messages { get; set; } = [];

    public List<RealtimeServiceModels.RealtimeEvent> Events { get; set; } = [];

    public WebVisitor? VisitorDetails { get; set; }

    public WebEventsWrapper? WebEvents { get; set; }

    public Dictionary<string, bool> EngagementDecisions { get; set; } = [];

    public AgentServiceClient AgentClient { get; set; }

    public List<DecisionScorecard> Scorecards { get; set; } = [];

    public Dictionary<string, double> ScorecardResults { get; set; } = [];

    public Dictionary<string, XElement> NestedDecisions { get; set; } = [];

    public string? PublishID { get; set; }

    public DateTime CurrentUserTime { get; set; }

    public bool IsMasterMessage { get; set; }

    public List<DecisionResult> ParentResults { get; set; } = [];

    public VisitorProfile.RequestDetails? RequestDetails { get; set; }

    public RealtimeServiceModels.RecommendationRankRequest? RecommendationRank { get; set; }

    public bool ReturnAllRuleResults { get; set; }
}

/// <summary>
/// Request options whose defaults ask for a single result, with visitor saving, empty results and
/// message-history application all switched on; ContextName and SlotName start as empty strings,
/// not null.
/// </summary>
public class DecisionRequestArgs
{
    public int NumberOfResults { get; set; } = 1;

    public bool ReturnAllRuleResults { get; set; }

    public bool IsVisitorSaveEnabled { get; set; } = true;

    public bool AddEmptyResults { get; set; } = true;

    public string ContextName { get; set; } = string.Empty;

    public string? ContextTag { get; set; }

    public string SlotName { get; set; } = string.Empty;

    public bool ApplyNumberResultsNested { get; set; }

    public bool ApplyMessageHistoryToProfile { get; set; } = true;

    public RequestAuditUpdate? RequestAuditItem { get; set; }

    public List<WebMessage>? MessageHistory { get; set; }

    public bool IgnoreMissingSmartAssets { get; set; }

    public RealtimeServiceModels.TrackingMode TrackingMode { get; set; }
}

public class TableParam
{
    public int Size { get; set; }

    public string? Name { get; set; }

    public string? Type { get; set; }

    public string? Default { get; set; }

    /// <summary>
    /// Unlike the list properties on the other types here, this one has no initializer and stays
    /// null until set.
    /// </summary>
    public List<string> Values { get; set; }
}

public class RuleResult
{
    public string? PublishID { get; set; }

    public string? RuleName { get; set; }

    public WebDecision? Decision { get; set; }

    public bool IsAvailable { get; set; }

    public string? ErrorMessage { get; set; }

    public bool? Result { get; set; }
}

public class DecisionSelectionRuleDefiniton
{
    /// <summary>
    /// This is the list of STRING (not real dataset) field names that are read from
    /// the system and calculated. They will comprise the KEY values of any dictionary,
    /// such that Dictionary[key_value,selection_rule_results].
    /// </summary>
    public List<PelneRex.Resonance.Web.Shared.AgentModels.ResolutionKey> KeyFieldNames { get; set; } = [];

    /// <summary>
    /// This is the list of selection rules that will be applied.
    /// </summary>
    public List<Guid> SelectionRuleIDs { get; set; } = [];
}

/// <summary>
/// Model settings read from an XML element; any attribute that is absent leaves its property null
/// or at its default.
/// </summary>
public class ModelDetails
{
    public string? Name { get; set; }

    public string? ModelType { get; set; }

    public string? ModelID { get; set; }

    public string? ModelFileID { get; set; }

    public string? FileSystemID { get; set; }

    public string? OutputField { get; set; }

    public double? CacheDuration { get; set; }

    public RecommendLookupSource LookupLocation { get; set; }

    public List<ModelInputField>? Inputs { get; set; }

    /// <summary>
    /// Reads attributes by exact, case-sensitive name, so a misspelled attribute simply yields
    /// null; decision may be null, in which case "Cal" children are parsed but not recorded
    /// anywhere.
    /// </summary>
    public ModelDetails(WebDecision decision, XElement elemModel)
    {
        ModelID = elemModel.Attribute("modelID")?.Value;
        OutputField = elemModel.Attribute("outputField")?.Value;
        ModelFileID = elemModel.Attribute("fileID")?.Value;
        Name = elemModel.Attribute("name")?.Value;
        this.ModelType = elemModel.Attribute("type")?.Value;
        this.FileSystemID = elemModel.Attribute("fileSystemID")?.Value;
        // A missing or unparsable cacheDuration leaves CacheDuration null; parsing uses the
        // current culture's number format.
        if (elemModel.Attribute("cacheDuration") != null)
        {
            if (Double.TryParse(elemModel.Attribute("cacheDuration")!.Value, out double cacheDuration))
            {
                this.CacheDuration = cacheDuration;
            }
        }
        {
            // The local starts at NoLookup, but the property is only assigned when Enum.TryParse
            // succeeds, so a missing or unparsable value leaves LookupLocation at the enum's
            // default value.
            RecommendLookupSource lookupLocation = RecommendLookupSource.NoLookup;
            if (elemModel.Attribute("lookupLocation") != null)
            {
                // Enum.TryParse here is case-sensitive and also accepts numeric strings, including
                // numbers that match no named member.
                if (Enum.TryParse(elemModel.Attribute("lookupLocation")!.Value, out lookupLocation))
                {
                    this.LookupLocation = lookupLocation;
                }
            }
        }

        // Always replaced with a fresh list, so Inputs is never null after construction even when
        // there are no "Inp" children.
        this.Inputs = [];
        // The parameter name falls back to the input name; for example, <Inp i="age"/> gives both
        // as "age", while <Inp i="age" p="visitorAge"/> gives parameter "visitorAge". A missing
        // "i" makes both null unless "p" is given.
        foreach (var elemInput in elemModel.Elements("Inp"))
        {
            var input = new ModelInputField();
            input.InputName = elemInput.Attribute("i")?.Value;
            input.ParameterName = input.InputName;
            if (elemInput.Attribute("p") != null)
            {
                input.ParameterName = elemInput.Attribute("p")!.Value;
            }
            // CALID is set only when calID parses as a GUID; otherwise it stays null and the input
            // is still added.
            if (elemInput.Attribute("calID") != null &&
                Guid.TryParse(elemInput.Attribute("calID")!.Value, out Guid calID))
            {
                input.CALID = calID;
            }
            Inputs.Add(input);
        }
        // The decision's CALDetails list is created lazily and deduplicated by DatabaseLookupID,
        // so the first entry for a lookup wins and later models built against the same decision do
        // not add it again.
        foreach (var elemCAL in elemModel.Elements("Cal"))
        {
            var cal = new CALDetails(elemCAL);
            {
                if (decision != null)
                {
                    if (decision.CALDetails == null)
                    {
                        decision.CALDetails = [];
                    }
                    if (decision.CALDetails.Where(c => c.DatabaseLookupID == cal.DatabaseLookupID).Any() == false)
                    {
                        decision.CALDetails.Add(cal);
                    }
                }
            }
        }
    }
}

public class ModelInputField
{
    public string? InputName { get; set; }

    public string? ParameterName { get; set; }

    public Guid? CALID { get; set; }
}

public class RelativeDateHelper
{
    /// <summary>
    /// Appends a fixed phrase to the display text; any value without a case returns an empty
    /// string, dropping the display text as well.
    /// </summary>
    public static string GetDescription(string display, PresetTimespan dynamicTimespan)
    {

        switch (dynamicTimespan)
        {
            case PresetTimespan.Today:
                return display + " is today";
            case PresetTimespan.Yesterday:
                return display + " is yesterday";
            case PresetTimespan.Tomorrow:
                return display + " is tomorrow";
            case PresetTimespan.ThisWeek:
                return display + " is this week";
            case PresetTimespan.LastWeek:
                return display + " is last week";
            case PresetTimespan.NextWeek:
                return display + " is next week";
            case PresetTimespan.ThisMonth:
                return display + " is this month";
            case PresetTimespan.LastMonth:
                return display + " is last month";
            case PresetTimespan.NextMonth:
                return display + " is next month";
            case PresetTimespan.ThisYear:
                return display + " is this year";
            case PresetTimespan.LastYear:
                return display + " is last year";
            case PresetTimespan.NextYear:
                return display + " is next year";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// EndDate is the start of the period after the one requested. The time of day in currentDate
    /// is carried through, not truncated; for example, Today from 14:30 gives 14:30 to 14:30 the
    /// next day. Unmatched values return a zero-length range at currentDate.
    /// </summary>
    public static PresetTimespanRange GetPresetDateRange(PresetTimespan timespan, DateTime currentDate)
    {
        try
        {

            PresetTimespanRange range = new PresetTimespanRange();
            DateTime startDate = currentDate;
            DateTime endDate = currentDate;

            switch (timespan)
            {
                case PresetTimespan.Today:
                    startDate = currentDate;
                    endDate = startDate.AddDays(1);
                    break;
                case PresetTimespan.Yesterday:
                    endDate = currentDate;
                    startDate = endDate.AddDays(-1);
                    break;
                case PresetTimespan.Tomorrow:
                    startDate = currentDate.AddDays(1);
                    endDate = startDate.AddDays(1);
                    break;
                case PresetTimespan.ThisWeek:
                    startDate = currentDate;
                    // DayOfWeek numbers Sunday as 0, so subtracting the day number lands on the
                    // preceding Sunday; from a Wednesday (3) that is three days back. The end is
                    // seven days later.
                    startDate = startDate.AddDays(-((int)startDate.DayOfWeek - 0));
                    endDate = startDate.AddDays((int)DayOfWeek.Saturday - (int)DayOfWeek.Sunday + 1);
                    break;
                case PresetTimespan.LastWeek:
                    startDate = currentDate;
                    // The end is this week's Sunday and the start the Sunday seven days before it.
                    endDate = startDate.AddDays(-((int)startDate.DayOfWeek - 0));
                    startDate = endDate.AddDays(-((int)DayOfWeek.Saturday - (int)DayOfWeek.Sunday + 1));
                    break;
                case PresetTimespan.NextWeek:
                    startDate = currentDate;
                    // The start is this week's Sunday plus seven days, and the end is seven days
                    // after that.
                    startDate = startDate.AddDays(-((int)startDate.DayOfWeek - 0)).AddDays((int)DayOfWeek.Saturday - (int)DayOfWeek.Sunday + 1);
                    endDate = startDate.AddDays((int)DayOfWeek.Saturday - (int)DayOfWeek.Sunday + 1);
                    break;
                case PresetTimespan.ThisMonth:
                    startDate = currentDate;
                    // Subtracting Day - 1 reaches the first of the month; on the 17th that is 16
                    // days back. Working from day 1 means AddMonths never has to clamp a day such
                    // as the 31st.
                    startDate = startDate.AddDays(-(startDate.Day - 1));
                    endDate = startDate.AddMonths(1);
                    break;
                case PresetTimespan.LastMonth:
                    startDate = currentDate;
                    startDate = startDate.AddDays(-(startDate.Day - 1)).AddMonths(-1);
                    endDate = startDate.AddMonths(1);
                    break;
                case PresetTimespan.NextMonth:
                    startDate = currentDate;
                    startDate = startDate.AddDays(-(startDate.Day - 1)).AddMonths(1);
                    endDate = startDate.AddMonths(1);
                    break;
                case PresetTimespan.ThisYear:
                    startDate = currentDate;
                    // Subtracting DayOfYear - 1 reaches January 1; for day 45 that is 44 days
                    // back. From there AddYears moves whole years.
                    startDate = startDate.AddDays(-(startDate.DayOfYear - 1));
                    endDate = startDate.AddYears(1);
                    break;
                case PresetTimespan.LastYear:
                    startDate = currentDate;
                    startDate = startDate.AddDays(-(startDate.DayOfYear - 1)).AddYears(-1);
                    endDate = startDate.AddYears(1);
                    break;
                case PresetTimespan.NextYear:
                    startDate = currentDate;
                    startDate = startDate.AddDays(-(startDate.DayOfYear - 1)).AddYears(1);
                    endDate = startDate.AddYears(1);
                    break;
                default:
                    break;
            }
            range.StartDate = startDate;
            range.EndDate = endDate;
            return range;

        }
        catch (Exception)
        {
            // Rethrows with the original stack trace, for instance the ArgumentOutOfRangeException
            // that AddDays or AddMonths raises when a result falls outside DateTime's range.
            throw;
        }
    }
}

/// <summary>
/// GetPresetDateRange only fills StartDate and EndDate, leaving ErrorMessage and Error null.
/// </summary>
public class PresetTimespanRange
{
    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }

    public string? ErrorMessage { get; set; }

    public Exception? Error { get; set; }
}
