/*
 * Runs a waterfall count for a database rule, giving the number of records left after each
 * criterion. The definition holds the rule and optional test metaitems, and CreateJob copies them
 * into a SelectionRuleWaterfallJob. Execute converts the rule to a SelectionRule and runs it as
 * the single block of a process through ProcessManager. It then reads the per-criterion results, a
 * total count and the worksheet bytes back from that block's instance. The counts are returned in
 * a serializable SelectionRuleWaterfallResults made of WaterfallCriterionResult rows, and
 * FileAttachment exposes the worksheet bytes.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Configuration;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Resonance.Process.ProcessManager;
using PelneRex.Resonance.Process.General.ProcessInstance;
using PelneRex.Resonance.Process.General;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Audit;
using PelneRex.Resonance.Process.General.ProcessBlock;
using PelneRex.Resonance.ClientJobs;
namespace PelneRex.Resonance.Process.ClientJobs
{
/// <summary>
/// Persisted description of a waterfall job; it is turned into a runnable job by CreateJob.
/// </summary>
public class SelectionRuleWaterfallDefinition : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobDefinition, PelneRex.Shared.Serialization.ISerializor, PelneRex.Shared.Validation.IValidation, PelneRex.Shared.Serialization.IPersistanceObject, System.ComponentModel.INotifyPropertyChanged, PelneRex.Shared.Serialization.IFileMetaAssociation
{
    /// <summary>
    /// Rule whose criteria are counted; CreateJob and SystemDescription read it.
    /// </summary>
    private PelneRex.Resonance.SelectionRules.IDatabaseRule _selection;

    /// <summary>
    /// Optional test overrides; Execute applies them only when the rule supports placeholder
    /// parameters.
    /// </summary>
    private PelneRex.Resonance.SelectionRules.Execution.ITestRuleMetaitems _testMetaitems;

    public bool IsClientSideOnly
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Serialized under the key "sl"; the setter raises PropertyChanged only when a different
    /// reference is assigned.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("sl")]
    public PelneRex.Resonance.SelectionRules.IDatabaseRule Selection
    {
        get
        {
            return _selection;
        }
        set
        {
            if (_selection == value)
            {
                return;
            }
            _selection = value;
            RaisePropertyChanged("Selection");
        }
    }

    /// <summary>
    /// Serialized under the key "tMIs"; setting the same reference again raises no change event.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("tMIs")]
    public PelneRex.Resonance.SelectionRules.Execution.ITestRuleMetaitems TestMetaitems
    {
        get
        {
            return _testMetaitems;
        }
        set
        {
            if (_testMetaitems == value)
            {
                return;
            }
            _testMetaitems = value;
            RaisePropertyChanged("TestMetaitems");
        }
    }

    /// <summary>
    /// Selection must be set before this call, because DatabaseID is read from it and a null rule
    /// throws here. The job gets the same rule and metaitems references that the definition holds.
    /// </summary>
    public PelneRex.Resonance.ClientJobs.IClientJob CreateJob()
    {
        return new SelectionRuleWaterfallJob
        {
            Selection = _selection,
            DatabaseID = _selection.DatabaseID,
            TestMetaitems = _testMetaitems
        };
    }

    public string JobType
    {
        get
        {
            return "Selection rule waterfall";
        }
    }

    /// <summary>
    /// Returns an empty string while no rule is set, so callers get no null text.
    /// </summary>
    public string SystemDescription
    {
        get
        {
            if (_selection != null)
            {
                return $"Provides drop-off counts for database rule '{_selection.Name}'";
            }
            return "";
        }
    }

    /// <summary>
    /// The job's lifetime in days is fixed at 90 and does not depend on the rule.
    /// </summary>
    public int DaysLifetime
    {
        get
        {
            return 90;
        }
    }

    public SelectionRuleWaterfallDefinition()
    {
    }

    /// <summary>
    /// The SelectionRule ID flag is turned on only while base serialization runs and is turned off
    /// again afterwards, so the ID is written into this XML without changing how the rule
    /// serializes elsewhere. Rules of any other IDatabaseRule type are serialized without the flag.
    /// </summary>
    public override System.Xml.Linq.XElement GetXML(Dictionary<string, object> param, PelneRex.Shared.Serialization.SharedSerializedObjectList sharedObjects)
    {
        SelectionRule selection = _selection as SelectionRule;
        if (selection != null)
        {
            selection.SetSerializeID(true);
        }
        System.Xml.Linq.XElement xml = base.GetXML(param, sharedObjects);
        // The field is cast again so that the flag is cleared on the same object it was set on.
        SelectionRule serializedSelection = _selection as SelectionRule;
        if (serializedSelection != null)
        {
            serializedSelection.SetSerializeID(false);
        }
        return xml;
    }

    /// <summary>
    /// No audit entry is produced for this job type.
    /// </summary>
    public IAuditItem GetAuditItem()
    {
        return null;
    }

    /// <summary>
    /// Every caller is granted permission, and the message is always empty.
    /// </summary>
    public bool HasPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, Guid userID, out string informationalMessage)
    {
        informationalMessage = string.Empty;
        return true;
    }
}
/// <summary>
/// Runnable form of the waterfall job; it keeps the worksheet bytes of its last successful run.
/// </summary>
public class SelectionRuleWaterfallJob : PelneRex.Resonance.ClientJobs.ClientJobBase
{
    /// <summary>
    /// Stays null until Execute reaches the point after all checks and the count step.
    /// </summary>
    private byte[] _worksheetResult;

    public PelneRex.Resonance.SelectionRules.IDatabaseRule Selection { get; set; }

    public PelneRex.Resonance.SelectionRules.Execution.ITestRuleMetaitems TestMetaitems { get; set; }

    /// <summary>
    /// Steps run in this order: refresh the rule, reject non-SQL rules and PII Vault connections,
    /// apply the overrides, convert the rule, run the waterfall process, check its outcome, pick a
    /// total, and store the worksheet. Any exception is logged and rethrown unchanged.
    /// </summary>
    public override PelneRex.Shared.Serialization.ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
    {
        try
        {
            PelneRex.Resonance.Process.ProcessManager.ProcessManager processManager = new PelneRex.Resonance.Process.ProcessManager.ProcessManager(connectionDetails, base.OutputWriter);
            string defaultDatabase = connectionDetails.ConnectionStrings.OperationDatabase;
            // The rule is refreshed from the session before any check, so the checks and the
            // conversion below see the session's values.
            Selection.UpdateFromSessionObjects(base.Session);
            if (!Selection.IsSQLRule)
            {
                throw PelneRex.Shared.Exceptions.PelneRexException.WithMessage("The rule cannot be converted to a selection rule");
            }
            if (connectionDetails.DatabaseObjects.IsPIIVault)
            {
                throw new PelneRex.Shared.Exceptions.UserException("Waterfall counts cannot be executed against a PII Vault");
            }
            // Overrides are applied before the rule is converted below.
            if (TestMetaitems != null && Selection.IsPlaceholderParametersSupported)
            {
                TestMetaitems!.ApplyOverrides(Selection);
            }
            SelectionRule rule = null;
            // A DocumentDatabaseDecision is wrapped in a new SelectionRule with the flag true;
            // every other rule converts itself through GetSelectionRule.
            DocumentDatabaseDecision documentDatabaseDecision = Selection as DocumentDatabaseDecision;
            if (documentDatabaseDecision != null)
            {
                rule = new SelectionRule(documentDatabaseDecision, true);
            }
            else
            {
                rule = Selection.GetSelectionRule();
            }
            // With this option true, both NestSubCounts and ResolutionCountsOnly are false. With
            // it false, the waterfall nests its sub-counts and reports resolution counts only.
            bool configurationOption = ConfigurationHelper.GetValue<bool>(defaultDatabase, "EnableNonNestedStyleWaterfallReport");
            BlockSelectionWaterfall blockSelectionWaterfall = new BlockSelectionWaterfall
            {
                SelectionRule = rule,
                ExportMode = BlockSelectionWaterfall.eExportMode.Stream,
                NestSubCounts = !configurationOption,
                ResolutionCountsOnly = !configurationOption
            };
            // The waterfall block is the only block added to the process.
            ProcessGeneral processGeneral = new ProcessGeneral();
            processGeneral.AddInitialProcesBlock(blockSelectionWaterfall);
            IProcessInstance instance = processGeneral.GetInstance();
            // The handler is attached before the instance is added and triggered, so stage
            // completions during the run reach it.
            instance.ProcessStageCompleted += new ProcessStageCompleteEventHandler(instance_ProcessStageCompleted);
            int instanceID = processManager.AddProcessInstance(instance);
            processManager.TriggerProcessInstance(instanceID);
            // The instance is looked up again by its ID after triggering, and its state is read
            // straight away.
            IProcessInstance processInstance = processManager.GetProcessInstance(instanceID);
            if (processInstance == null)
            {
                throw PelneRex.Shared.Exceptions.ClientJobsException.ResultsInstanceNotFoundForInstance(instanceID);
            }
            // A failed run rethrows the error the instance stored. A separate exception is used
            // when no error was recorded, so the failure is never lost.
            if (processInstance.CurrentState == ProcessState.Failed)
            {
                if (processInstance.Error == null)
                {
                    throw PelneRex.Shared.Exceptions.ClientJobsException.WaterfallFailedUnexpectedlyNoErrorReported();
                }
                throw processInstance.Error;
            }
            // The block instance is found by the ID of the block definition added above. The cast
            // throws if that ID maps to a block instance of another type.
            BlockInstanceSelectionWaterfall blockInstanceSelectionWaterfall = (BlockInstanceSelectionWaterfall)processInstance.GetProcessBlockInstance(blockSelectionWaterfall.ID);
            if (blockInstanceSelectionWaterfall == null)
            {
                throw PelneRex.Shared.Exceptions.ClientJobsException.CompletedResultsNotFoundForWaterfallInstance();
            }
            // The total stays null unless one of the two branches below finds a value.
            long? count = null;
            // When both the results and the rule's criteria exist, the total is the count recorded
            // for the rule's last criterion. For example, with criteria A, B and C the total is
            // C's count, and it stays null if no result has C's ID.
            if (blockInstanceSelectionWaterfall.CriterionResults.Any() && rule.Any())
            {
                WaterfallCriterionResult waterfallCriterionResult = blockInstanceSelectionWaterfall.CriterionResults.Where((WaterfallCriterionResult cc) => cc.CriterionID == rule.Last().Criterion!.ID).FirstOrDefault();
                if (waterfallCriterionResult != null)
                {
                    count = waterfallCriterionResult.Count;
                }
            }
            else
            {
                // Without criterion results, the total comes from a direct count query on the
                // converted rule. A failure here is only logged, so the job still returns with a
                // null total.
                try
                {
                    count = connectionDetails.DatabaseObjects.DatabaseAccess.GetCount(connectionDetails.DatabaseObjects.QueryGenerator.GetCountQueryString(rule, true));
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
            // The worksheet is stored only here, after every check has passed.
            _worksheetResult = blockInstanceSelectionWaterfall.GetWorksheetResult();
            return new SelectionRuleWaterfallResults
            {
                Selection = Selection,
                CriterionCounts = blockInstanceSelectionWaterfall.CriterionResults,
                TotalCount = count,
                NestedLevels = blockInstanceSelectionWaterfall.NumberOfNestedLevels
            };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Raises a results update built from the process's first block instance each time a stage
    /// completes. These updates carry criterion counts only: no total and no nested levels. Sources
    /// that are not process instances are ignored, and exceptions are logged and rethrown to the
    /// event's raiser.
    /// </summary>
    private void instance_ProcessStageCompleted(object source, EventArgs args)
    {
        try
        {
            IProcessInstance processInstance = source as IProcessInstance;
            if (processInstance == null)
            {
                return;
            }
            // Only the first block instance is read, which matches the single-block process built
            // in Execute.
            IBlockInstance blockInstance = processInstance!.BlockInstances.FirstOrDefault();
            if (blockInstance != null && blockInstance is BlockInstanceSelectionWaterfall blockInstanceSelectionWaterfall)
            {
                List<WaterfallCriterionResult> criterionResults = blockInstanceSelectionWaterfall.CriterionResults;
                SelectionRuleWaterfallResults selectionRuleWaterfallResults = new SelectionRuleWaterfallResults();
                selectionRuleWaterfallResults.Selection = Selection;
                selectionRuleWaterfallResults.CriterionCounts = criterionResults;
                RaiseResultsUpdateEvent(selectionRuleWaterfallResults, partialResults: false);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns null if Execute has not completed successfully.
    /// </summary>
    public override byte[] FileAttachment
    {
        get
        {
            return _worksheetResult;
        }
    }

    public SelectionRuleWaterfallJob()
    {
    }
}
/// <summary>
/// Serializable result of a waterfall job: the rule, the per-criterion rows, an optional total and
/// the number of nesting levels.
/// </summary>
public class SelectionRuleWaterfallResults : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobResults, PelneRex.Shared.Serialization.ISerializor, PelneRex.Shared.Validation.IValidation, PelneRex.Shared.Serialization.IPersistanceObject, System.ComponentModel.INotifyPropertyChanged, PelneRex.Shared.Serialization.IFileMetaAssociation
{
    private PelneRex.Resonance.SelectionRules.IDatabaseRule _selection;

    /// <summary>
    /// Null when no total could be found, for example when the fallback count query failed.
    /// </summary>
    private long? _totalCount;

    private List<WaterfallCriterionResult> _criterionCounts;

    private int? _nestedLevels;

    [PelneRex.Shared.Serialization.SerializorProperty("sl")]
    public PelneRex.Resonance.SelectionRules.IDatabaseRule Selection
    {
        get
        {
            return _selection;
        }
        set
        {
            if (_selection == value)
            {
                return;
            }
            _selection = value;
            RaisePropertyChanged("Selection");
        }
    }

    /// <summary>
    /// The setter treats null and 0 as different values. Going from null to 0 gives equal
    /// GetValueOrDefault results (0 and 0) but a different HasValue, so PropertyChanged is raised.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("tC")]
    public long? TotalCount
    {
        get
        {
            return _totalCount;
        }
        set
        {
            long? oldValue = _totalCount;
            long? newValue = value;
            if (oldValue.GetValueOrDefault() == newValue.GetValueOrDefault() && oldValue.HasValue == newValue.HasValue)
            {
                return;
            }
            _totalCount = value;
            RaisePropertyChanged("TotalCount");
        }
    }

    /// <summary>
    /// Serialized under the key "cc". Equality is by reference, so changes made inside the same
    /// list raise no event.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("cc")]
    public List<WaterfallCriterionResult> CriterionCounts
    {
        get
        {
            return _criterionCounts;
        }
        set
        {
            if (_criterionCounts == value)
            {
                return;
            }
            _criterionCounts = value;
            RaisePropertyChanged("CriterionCounts");
        }
    }

    [PelneRex.Shared.Serialization.SerializorProperty("nLv")]
    public int? NestedLevels
    {
        get
        {
            return _nestedLevels;
        }
        set
        {
            int? oldValue = _nestedLevels;
            int? newValue = value;
            if (oldValue.GetValueOrDefault() == newValue.GetValueOrDefault() && oldValue.HasValue == newValue.HasValue)
            {
                return;
            }
            _nestedLevels = value;
            RaisePropertyChanged("NestedLevels");
        }
    }

    /// <summary>
    /// Starts with an empty list, so GetCountForCriterionID throws only if the list is later set to
    /// null.
    /// </summary>
    public SelectionRuleWaterfallResults()
    {
        CriterionCounts = new List<WaterfallCriterionResult>();
    }

    /// <summary>
    /// Returns the Count of the first row whose CriterionID matches. The result is null when no row
    /// matches and also when the matching row's Count is null. A null list throws
    /// NoResultsAvailable, which is logged and rethrown.
    /// </summary>
    public long? GetCountForCriterionID(Guid criterionID)
    {
        try
        {
            if (_criterionCounts == null)
            {
                throw ClientJobsException.NoResultsAvailable();
            }
            return _criterionCounts.Where((WaterfallCriterionResult cc) => cc.CriterionID == criterionID).Select((WaterfallCriterionResult cc) => cc.Count).FirstOrDefault();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Paging is not supported, so the whole result is returned whatever page number is asked for.
    /// </summary>
    public PelneRex.Resonance.ClientJobs.IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
    {
        return this;
    }

    public bool IsPagingSupported
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Same ID flag handling as the definition's GetXML, so the rule's ID is written into the
    /// results XML too.
    /// </summary>
    public override System.Xml.Linq.XElement GetXML(Dictionary<string, object> param, PelneRex.Shared.Serialization.SharedSerializedObjectList sharedObjects)
    {
        SelectionRule selection = _selection as SelectionRule;
        if (selection != null)
        {
            selection.SetSerializeID(true);
        }
        System.Xml.Linq.XElement xml = base.GetXML(param, sharedObjects);
        SelectionRule serializedSelection = _selection as SelectionRule;
        if (serializedSelection != null)
        {
            serializedSelection.SetSerializeID(false);
        }
        return xml;
    }
}
/// <summary>
/// One row of the waterfall for a single criterion, matched to the rule by CriterionID.
/// </summary>
public class WaterfallCriterionResult : PelneRex.Shared.Serialization.PersistanceObjectBase
{
    private Guid _criterionID;

    private long? _count;

    private long? _dropOffCount;

    private AndOrLabel _andOrLabel;

    private InclusionRule _includeExclude;

    private WaterfallCriterionStatus _status;

    [PelneRex.Shared.Serialization.SerializorProperty("critID")]
    public Guid CriterionID
    {
        get
        {
            return _criterionID;
        }
        set
        {
            // The double negation is plain equality: an equal Guid returns early and raises no
            // event.
            if (!(_criterionID != value))
            {
                return;
            }
            _criterionID = value;
            RaisePropertyChanged("CriterionID");
        }
    }

    /// <summary>
    /// Count of records at this criterion. The setter tells null apart from 0 in the same way as
    /// TotalCount.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("c")]
    public long? Count
    {
        get
        {
            return _count;
        }
        set
        {
            long? oldValue = _count;
            long? newValue = value;
            if (oldValue.GetValueOrDefault() == newValue.GetValueOrDefault() && oldValue.HasValue == newValue.HasValue)
            {
                return;
            }
            _count = value;
            RaisePropertyChanged("Count");
        }
    }

    /// <summary>
    /// Serialized under the key "dOC", with the same null handling as Count.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("dOC")]
    public long? DropOffCount
    {
        get
        {
            return _dropOffCount;
        }
        set
        {
            long? oldValue = _dropOffCount;
            long? newValue = value;
            if (oldValue.GetValueOrDefault() == newValue.GetValueOrDefault() && oldValue.HasValue == newValue.HasValue)
            {
                return;
            }
            _dropOffCount = value;
            RaisePropertyChanged("DropOffCount");
        }
    }

    [PelneRex.Shared.Serialization.SerializorProperty("aOL")]
    public AndOrLabel AndOrLabel
    {
        get
        {
            return _andOrLabel;
        }
        set
        {
            if (_andOrLabel == value)
            {
                return;
            }
            _andOrLabel = value;
            RaisePropertyChanged("AndOrLabel");
        }
    }

    [PelneRex.Shared.Serialization.SerializorProperty("incExl")]
    public InclusionRule IncludeExclude
    {
        get
        {
            return _includeExclude;
        }
        set
        {
            if (_includeExclude == value)
            {
                return;
            }
            _includeExclude = value;
            RaisePropertyChanged("IncludeExclude");
        }
    }

    /// <summary>
    /// Unlike the other properties, these two carry no SerializorProperty attribute and have no
    /// change notification.
    /// </summary>
    public bool IsFirstInGroup { get; set; }

    public Guid? PreviousCriterionID { get; set; }

    [PelneRex.Shared.Serialization.SerializorProperty("s")]
    public WaterfallCriterionStatus Status
    {
        get
        {
            return _status;
        }
        set
        {
            if (_status == value)
            {
                return;
            }
            _status = value;
            RaisePropertyChanged("Status");
        }
    }

    public WaterfallCriterionResult()
    {
    }
}
}
