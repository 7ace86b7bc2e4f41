/*
 * Holds the user's choices for a tenant export: six independent flags saying which groups of
 * tenant data to include, plus a derived flag that is true when any of them is set. Each flag
 * setter ignores assignments that do not change the value. On a real change it stores the value
 * and raises change notifications for both the flag and HasDataSelected, so anything bound to
 * either stays current. The export job reads these flags to decide which export steps to run.
 */
namespace PelneRex.Resonance.Process.ClientJobs;

using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

public class ExportGoldenTenant : SerializorBase
{
    private bool _exportUsers;
    private bool _exportUserGroups;
    private bool _exportAuxDbConf;
    private bool _exportOfferHistConfig;
    private bool _exportFilesAndAttachments;
    private bool _exportConfigValues;

    /// <summary>
    /// The string in SerializorProperty is the short key this flag is tagged with. The other five
    /// flags follow the same pattern with their own keys, so each key should stay distinct from its
    /// siblings.
    /// </summary>
    [SerializorProperty("expTenUsers")]
    public bool ExportTenantUsers
    {
        get
        {
            return _exportUsers;
        }
        set
        {
            // The equality guard means setting a flag to its current value raises no notifications
            // at all.
            if (_exportUsers == value)
            {
                return;
            }
            _exportUsers = value;
            // HasDataSelected has no backing field or setter, so nothing else announces its
            // change. Each of the six setters must raise it, and a new flag added here needs the
            // same line or the derived value will look stale to listeners.
            RaisePropertyChanged(nameof(HasDataSelected));
            RaisePropertyChanged(nameof(ExportTenantUsers));
        }
    }

    [SerializorProperty("expUserGrps")]
    public bool ExportUserGroups
    {
        get
        {
            return _exportUserGroups;
        }
        set
        {
            if (_exportUserGroups == value)
            {
                return;
            }
            _exportUserGroups = value;
            RaisePropertyChanged(nameof(HasDataSelected));
            RaisePropertyChanged(nameof(ExportUserGroups));
        }
    }

    [SerializorProperty("expAuxDbConf")]
    public bool ExportAuxiliaryDatabaseConfiguration
    {
        get
        {
            return _exportAuxDbConf;
        }
        set
        {
            if (_exportAuxDbConf == value)
            {
                return;
            }
            _exportAuxDbConf = value;
            RaisePropertyChanged(nameof(HasDataSelected));
            RaisePropertyChanged(nameof(ExportAuxiliaryDatabaseConfiguration));
        }
    }

    [SerializorProperty("expOffHistConf")]
    public bool ExportOfferHistoryConfiguration
    {
        get
        {
            return _exportOfferHistConfig;
        }
        set
        {
            if (_exportOfferHistConfig == value)
            {
                return;
            }
            _exportOfferHistConfig = value;
            RaisePropertyChanged(nameof(HasDataSelected));
            RaisePropertyChanged(nameof(ExportOfferHistoryConfiguration));
        }
    }

    [SerializorProperty("expFiles")]
    public bool ExportFilesAndAttachments
    {
        get
        {
            return _exportFilesAndAttachments;
        }
        set
        {
            if (_exportFilesAndAttachments == value)
            {
                return;
            }
            _exportFilesAndAttachments = value;
            RaisePropertyChanged(nameof(HasDataSelected));
            RaisePropertyChanged(nameof(ExportFilesAndAttachments));
        }
    }

    [SerializorProperty("expConfig")]
    public bool ExportConfigValues
    {
        get
        {
            return _exportConfigValues;
        }
        set
        {
            if (_exportConfigValues == value)
            {
                return;
            }
            _exportConfigValues = value;
            RaisePropertyChanged(nameof(HasDataSelected));
            RaisePropertyChanged(nameof(ExportConfigValues));
        }
    }

    /// <summary>
    /// True when at least one flag is set, for example only ExportConfigValues; false only when all
    /// six are false. It is recomputed on every read.
    /// </summary>
    public bool HasDataSelected
    {
        get
        {
            return ExportTenantUsers ||
                ExportUserGroups ||
                ExportAuxiliaryDatabaseConfiguration ||
                ExportOfferHistoryConfiguration ||
                ExportFilesAndAttachments ||
                ExportConfigValues;
        }
    }
}
