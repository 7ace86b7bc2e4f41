using System;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

/// <summary>
/// Database version of serializable metric class.
/// </summary>
public class MetricHistory
{
    /// <summary>
    /// GET OR SET FOR METRIC ID FOR THIS METRIC HISTORY ROW ON THE STORE DB. THIS GETS RESET WHEN THE ROW IS MOVED FROM THE INCOMING DB TO THE HISTORY DB
    /// </summary>
    public long MetricId
    {
        get;
        set;
    }
    /// <summary>
    /// GET OR SET FOR ORIGIONAL USER NAME WHO DID THIS METRIC ROW IN THE APPLICATION
    /// </summary>
    public string UserName
    {
        get;
        set;
    }
    /// <summary>
    /// GET OR SET FOR ORIGIONAL COMPUTER NAME IN THE APPLIACTION
    /// </summary>
    public string ComputerName
    {
        get;
        set;
    }
    /// <summary>
    /// GET OR SET FOR ORIGIONAL COMPUTER IP ADDRESS IN THE APPLICATION
    /// </summary>
    public string ComputerIp
    {
        get;
        set;
    }
    /// <summary>
    /// Server namne (resonance, plugin)
    /// </summary>
    public string ServerName
    {
        get;
        set;
    }

    /// <summary>
    /// GET OR SET FOR METRIC HISOTRY ROW TIMESTAMP * 
    /// </summary>
    public DateTime Timestamp
    {
        get;
        set;
    }

    /// <summary>
    /// duration stored in millisecods
    /// </summary>
    public long ElapsedDurationInMS
    {
        get;
        set;
    }

    /// <summary>
    /// GET OR SET FOR THE TARGET OBJECT GUID ID IF ANY IN THE APPLICATION, THIS GETS USED TO GROUP METRICS ON THE PORTAL SERVER
    /// </summary>
    public Guid? ObjectId
    {
        get;
        set;
    }
    /// <summary>
    /// GET OR SET FOR THE NAME TARGET OBJECT GUID ID IF ANY IN THE APPLICATION, THIS GETS STORED FOR HISTORIC PURPOSE ONLY
    /// </summary>
    public string ObjectName
    {
        get;
        set;
    }
    /// <summary>
    /// GET OR SET FOR THE NAME TARGET OBJECT FOLDER ID IF ANY IN THE APPLICATION, THIS GETS STORED FOR HISTORIC PURPOSE ONLY
    /// </summary>
    public string ObjectFolder
    {
        get;
        set;
    }
    /// <summary>
    /// GET OR SET FOR THE NAME TARGET OBJECT TYPE IF ANY IN THE APPLICATION, THIS GETS STORED FOR HISTORIC PURPOSE ONLY
    /// </summary>
    public string ObjectType
    {
        get;
        set;
    }
    /// <summary>
    /// Minor part of the version; nullable, so null means no version was recorded. Kept as decimal
    /// rather than int, unlike VersionMajor.
    /// </summary>
    public decimal? VersionMinor
    {
        get;
        set;
    }
    /// <summary>
    /// Top-level category of the metric. MetricSubType refines it, and the two are kept as separate
    /// free-text fields.
    /// </summary>
    public string MetricType
    {
        get;
        set;
    }
    public string MetricSubType
    {
        get;
        set;
    }
    /// <summary>
    /// Free-form text that goes with the metric. Any value, including null, is accepted.
    /// </summary>
    public string Details
    {
        get;
        set;
    }
    /// <summary>
    /// Name of the class that recorded the metric. Together with AssemblyName, it locates the code
    /// path behind the entry.
    /// </summary>
    public string ClassName
    {
        get;
        set;
    }

    public string AssemblyName
    {
        get;
        set;
    }

    /// <summary>
    /// Major part of the version; null when absent. It is stored separately from VersionMinor and
    /// may be set without it.
    /// </summary>
    public int? VersionMajor
    {
        get;
        set;
    }
}
