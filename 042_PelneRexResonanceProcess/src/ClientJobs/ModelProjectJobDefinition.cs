/*
 * Describes a model-building job whose definition holds a rule, an audience definition, a training
 * set, optional attribute overrides and a range of cluster counts. The job is not client-side
 * only. Each value sits behind a change-notifying property tagged with a short serializer key, and
 * a new instance starts with a 6 to 12 cluster range and an empty override list. CreateJob hands
 * this definition object itself to the job. ValidationIssues adds one rule to the base checks,
 * while the permission and audit hooks impose nothing.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Process.ClientJobs;

public class ModelProjectJobDefinition : SerializorBase, IClientJobDefinition
{
    private string _modelProjectName;
    private Guid _ruleID;
    private Guid _audienceDefinitionID;
    private Guid _modelTrainingSetID;
    private ObservableCollection<IAttribute> _attributeOverrides;
    private int _minimumNumberOfClusters;
    private int _maxNumberOfClusters;

    /// <summary>
    /// These defaults give a cluster range of 6 to 12 and a non-null, empty override list, so a
    /// freshly built definition passes the override check in ValidationIssues.
    /// </summary>
    public ModelProjectJobDefinition()
    {
        this.MinimumNumberOfClusters = 6;
        this.MaxNumberOfClusters = 12;
        this.AttributeOverrides = new ObservableCollection<IAttribute>();
    }

    public string JobType
    {
        get { return "AML Model Builder"; }
    }

    public string SystemDescription
    {
        get { return "Creates an AML model for use within NORTALIA"; }
    }

    public bool IsClientSideOnly
    {
        get { return false; }
    }

    public int DaysLifetime
    {
        get
        {
            return 30;
        }
    }

    [SerializorProperty("mpN")]
    public string ModelProjectName
    {
        get
        {
            return _modelProjectName;
        }
        set
        {
            // Each setter returns early when the value is unchanged, so a property-changed
            // notification is raised only on a real change.
            if (_modelProjectName == value)
            {
                return;
            }
            _modelProjectName = value;
            RaisePropertyChanged("ModelProjectName");
        }
    }

    [SerializorProperty("rID")]
    public Guid RuleID
    {
        get
        {
            return _ruleID;
        }
        set
        {
            if (_ruleID == value)
            {
                return;
            }
            _ruleID = value;
            RaisePropertyChanged("RuleID");
        }
    }

    [SerializorProperty("aDefID")]
    public Guid AudienceDefinitionID
    {
        get
        {
            return _audienceDefinitionID;
        }
        set
        {
            if (_audienceDefinitionID == value)
            {
                return;
            }
            _audienceDefinitionID = value;
            RaisePropertyChanged("AudienceDefinitionID");
        }
    }

    [SerializorProperty("mTSID")]
    public Guid ModelTrainingSetID
    {
        get
        {
            return _modelTrainingSetID;
        }
        set
        {
            if (_modelTrainingSetID == value)
            {
                return;
            }
            _modelTrainingSetID = value;
            RaisePropertyChanged("ModelTrainingSetID");
        }
    }

    [SerializorProperty("aOV")]
    public ObservableCollection<IAttribute> AttributeOverrides
    {
        get
        {
            return _attributeOverrides;
        }
        set
        {
            // The collection is compared by reference. Assigning a different instance with the
            // same items still notifies, but adding or removing items in the current collection
            // raises no change for this property.
            if (_attributeOverrides == value)
            {
                return;
            }
            _attributeOverrides = value;
            RaisePropertyChanged("AttributeOverrides");
        }
    }

    [SerializorProperty("mnC")]
    public int MinimumNumberOfClusters
    {
        get
        {
            return _minimumNumberOfClusters;
        }
        set
        {
            if (_minimumNumberOfClusters == value)
            {
                return;
            }
            _minimumNumberOfClusters = value;
            RaisePropertyChanged("MinimumNumberOfClusters");
        }
    }

    [SerializorProperty("mxC")]
    public int MaxNumberOfClusters
    {
        get
        {
            return _maxNumberOfClusters;
        }
        set
        {
            if (_maxNumberOfClusters == value)
            {
                return;
            }
            _maxNumberOfClusters = value;
            RaisePropertyChanged("MaxNumberOfClusters");
        }
    }

    public IClientJob CreateJob()
    {
        // The job receives this definition instance rather than copied values, so edits made to
        // the definition after this call are seen by the job.
        return new ModelProjectJob()
        {
            Definition = this,
        };
    }

    public IAuditItem? GetAuditItem()
    {
        // No audit record is produced for this job type.
        return null;
    }

    public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
    {
        // Permission is granted to every user in any context, with an empty message.
        informationalMessage = string.Empty;
        return true;
    }

    public override List<string> ValidationIssues
    {
        get
        {
            // Extra issues are added to the list returned by the base class.
            var result = base.ValidationIssues;

            // Only a non-empty list with fewer than two items adds the message. One override adds
            // it, a null or empty list adds nothing, and two or more pass.
            if (_attributeOverrides?.Any() == true && _attributeOverrides.Count < 2)
            {
                result.Add("At least two attributes are required for the the training set");
            }
            return result;
        }
    }
}
