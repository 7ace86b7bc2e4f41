using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Security;

/// <summary>
/// This is the licence record passed between services. DataContractSerializer does not run the
/// constructor when reading, so lists missing from the payload arrive as null despite the defaults
/// below.
/// </summary>
[DataContract]

public class LicenseDetails
{
    /// <summary>
    /// These are the defaults for objects built in code: empty lists rather than null, and not a
    /// trial licence.
    /// </summary>
    public LicenseDetails()
    {
        Permissions = new List<PermissionLicenseDetails>();
        NodeSerialNumbers = new List<string>();
        IsTrialLicense = false;
    }

    /// <summary>
    /// A design friendly string which summarises the license status
    /// </summary>
    [DataMember] public string Status { get; set; }

    /// <summary>
    /// If true, the license allows the system to run
    /// </summary>
    [DataMember] public bool IsValid { get; set; }

    /// <summary>
    /// If supplied, the number of days to expiration, from the time of activation
    /// </summary>
    [DataMember] public int? DaysToExpiry { get; set; }

    /// <summary>
    /// The company name as defined when procuring the license
    /// </summary>
    [DataMember] public string CompanyName { get; set; }

    /// <summary>
    /// The customers name as defined when procuring the license
    /// </summary>
    [DataMember] public string IssuedTo { get; set; }

    /// <summary>
    /// The date the license was issued
    /// </summary>
    [DataMember] public DateTime DateIssued { get; set; }

    /// <summary>
    /// The number of active nodes permitted by the license.
    /// </summary>
    [DataMember] public int NumberOfNodes { get; set; }
    
    /// <summary>
    /// The number of active cloud nodes permitted by the license.
    /// </summary>
    [DataMember] public int NumberOfCloudNodes { get; set; }

    /// <summary>
    /// Nodes that are attached to this license at the time of activation
    /// </summary>
    [DataMember] public List<string> NodeSerialNumbers { get; set; }

    /// <summary>
    /// The number of clients permitted to be simultaneously active, per node
    /// </summary>
    [DataMember] public int MaximumNumberOfClients { get; set; }

    /// <summary>
    /// If true, the expiryDate value is not present, as the client has a license that does not expire
    /// </summary>
    [DataMember] public bool IsPerpetual { get; set; }
    
    /// <summary>
    /// If true, the database=mongo connection string mode is permitted
    /// </summary>
    [DataMember] public bool IsDocumentDatabaseModeEnabled { get; set; }

    /// <summary>
    /// The date this license is valid until
    /// </summary>
    [DataMember] public DateTime? ExpiryDate { get; set; }

    /// <summary>
    /// True, if this license will only work when used for certain versions of Resonance
    /// </summary>
    [DataMember] public bool IsVersionConstrained { get; set; }

    /// <summary>
    /// If Resonance version constrained, this value will tell you the Major version used for limiting
    /// </summary>
    [DataMember] public int? MajorVersion { get; set; }

    /// <summary>
    /// If Resonance version constrained, this value will tell you the Minor version used for limiting
    /// </summary>
    [DataMember] public int? MinorVersion { get; set; }

    /// <summary>
    /// Holds one entry per feature permission. Each entry carries its own IsLicensed flag and
    /// ExpiryDate, separate from the licence-level values.
    /// </summary>
    [DataMember] public List<PermissionLicenseDetails> Permissions { get; set; }
    
    /// <summary>
    /// The determined machine code of the server, when retrieving details of the license
    /// from the perspective of an activated server node.
    /// </summary>
    [DataMember] public string ServerMachineCode { get; set; }
    
    /// <summary>
    /// The determined operational database connection string for the server, when retrieving details of the license
    /// from the perspective of an activated server node.
    /// </summary>
    [DataMember] public string OperationalDatabaseServer { get; set; }
    
    /// <summary>
    /// The determined server, when retrieving details of the license
    /// from the perspective of an activated server node.
    /// </summary>
    [DataMember] public string ServerSuffix { get; set; }

    /// <summary>
    /// The version of license that this information aligns with.
    /// This property will be set if a new license has been activated.
    /// </summary>
    [DataMember] public LicenseVersion Version { get; set; }
    
    /// <summary>
    /// If true, the activated license is tied to hardware.
    /// </summary>
    [DataMember] public bool IsLicenseTiedToHardware { get; set; }
    
    /// <summary>
    /// The activation key for the license.
    /// </summary>
    [DataMember] public string ActivationKey { get; set; }
    
    /// <summary>
    /// The unique license identifier
    /// </summary>
    [DataMember] public Guid LicenseID { get; set; }

    /// <summary>
    /// If true, this license is a trial license.
    /// </summary>
    [DataMember] public bool IsTrialLicense { get; set; }
}

/// <summary>
/// Describes one feature's entry in LicenseDetails.Permissions. It has no constructor, so every
/// field keeps its type's default until set: no expiry date and not licensed.
/// </summary>
[DataContract]
public class PermissionLicenseDetails
{
    /// <summary>
    /// The name of the license permission, which is defined by the SystemComponents.Name field
    /// </summary>
    [DataMember] public string PermissionName { get; set; }

    /// <summary>
    /// The date this permission license is valid until
    /// </summary>
    [DataMember] public DateTime? ExpiryDate { get; set; }

    /// <summary>
    /// If true, the license permission is valid
    /// </summary>
    [DataMember] public bool IsLicensed { get; set; }

    /// <summary>
    /// If supplied, the number of days to expiration, from the time of activation
    /// </summary>
    [DataMember] public int? DaysToExpiry { get; set; }
}
