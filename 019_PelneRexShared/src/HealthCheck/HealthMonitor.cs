/*
 * A serializable tree node that records one component's health, its child monitors, its issues and
 * its display data. SystemHealth combines the node's own stored value with its descendants' values
 * recursively. Any AttentionRequired node ends the walk with AttentionRequired, and otherwise any
 * Warning child makes the result Warning. DataContractSerializer stores the private health and
 * issue fields directly, which lets whole trees be written to and read back from task details as
 * XML.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using PelneRex.Shared.Converters;

namespace PelneRex.Shared.HealthCheck;

[DataContract]
public class HealthMonitor
{
    #region Fields
    /// <summary>
    /// These fields are DataMembers so the stored health and issues survive a round trip.
    /// DataContractSerializer does not run the constructor, so deserialized values come only from
    /// the XML.
    /// </summary>
    [DataMember]
    private eSystemHealth _componentHealth;
    [DataMember]
    private List<string> _issues;
    #endregion

    #region Constructors
    public HealthMonitor(string name, string description)
    {
        ChildSystems = new List<HealthMonitor>();
        // Only the constructor converts the name; assigning Name later stores the value as given.
        Name = CamelCaseStringConverter.ConvertFromString(name);
        Description = description;
        _issues = new List<string>();
    }
    #endregion

    #region Properties
    /// <summary>
    /// The getter computes a value while the setter stores only this node's own health. Reading
    /// back right after setting can therefore give a worse value when a child is unhealthy.
    /// </summary>
    public eSystemHealth SystemHealth
    {
        get
        {
            // Start off with this component's own health.
            eSystemHealth minimumHealth = _componentHealth;

            // An own value of AttentionRequired returns at once without visiting the children.
            if (minimumHealth == eSystemHealth.AttentionRequired)
            {
                return eSystemHealth.AttentionRequired;
            }

            // Take the minimum health of children, tracking the
            // lowest result we find.
            foreach (var childMonitor in ChildSystems)
            {
                // This recurses through the whole subtree, so the cost grows with the number of
                // descendants.
                switch (childMonitor.SystemHealth)
                {
                    case eSystemHealth.Warning:
                        minimumHealth = eSystemHealth.Warning;
                        break;

                    case eSystemHealth.AttentionRequired:
                        return eSystemHealth.AttentionRequired;
                }
            }

            // Return lowest result we tracked.
            return minimumHealth;
        }
        set
        {
            _componentHealth = value;
        }
    }

    [DataMember]
    public List<HealthMonitor> ChildSystems { get; set; }

    [DataMember]
    public eMonitorType Type { get; set; }

    public List<string> Issues
    {
        get
        {
            return _issues;
        }
    }

    /// <summary>
    /// Builds a new list on every read, in depth-first order with each node's issues before its
    /// children's issues.
    /// </summary>
    public List<string> AllIssues
    {
        get
        {
            var allIssues = new List<string>();
            allIssues.AddRange(_issues);
            foreach (var child in ChildSystems)
            {
                allIssues.AddRange(child.AllIssues);
            }
            return allIssues;
        }
    }
    #endregion

    #region Methods
    public void AddIssue(string issue)
    {
        // Each issue is prefixed with the node's Type and Name on separate lines.
        _issues.Add(string.Format("Type: {0}\nName: {1}\nIssue: {2}", CamelCaseStringConverter.Convert(Type), CamelCaseStringConverter.ConvertFromString(Name), issue));
    }
    #endregion

    #region Properties

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public System.DateTime LastRefresh { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// Get the health of the child systems. This returns the child health without check this
    /// systems health.
    /// </summary>
    protected eSystemHealth GetChildrensHealth()
    {
        // Follows the same rule as SystemHealth but starts from Healthy, so this node's own stored
        // value is ignored.
        var minimumHealth = eSystemHealth.Healthy;

        foreach (var childMonitor in ChildSystems)
        {
            switch (childMonitor.SystemHealth)
            {
                case eSystemHealth.Warning:
                    minimumHealth = eSystemHealth.Warning;
                    break;

                case eSystemHealth.AttentionRequired:
                    return eSystemHealth.AttentionRequired;
            }
        }

        //Return lowest result we tracked.
        return minimumHealth;
    }
    #endregion
}
