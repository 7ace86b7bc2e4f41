/*
 * Holds the model of a tracked web visitor, their devices, and each device's page visits, decision
 * results, parameters, keys, offers, scores and goals, plus a cache that gathers visitors with
 * related lookups. Only members marked DataMember go through a DataContractSerializer. DateTime
 * and JObject values are kept off the wire and exposed instead through derived TS strings and Meta
 * dictionaries. Those derived members have empty setters, so anything read back into them is
 * dropped, and Timestamp and PublishedMeta stay at their defaults after deserialization.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Unlike the other classes here it has no DataContract attribute. The constructor fills every
    /// collection with an empty instance so callers can add to them without null checks.
    /// </summary>
    public class WebVisitorCache
    {
        public WebVisitorCache()
        {
            Visitors = new List<WebVisitor>();
            ChannelExecutions = new List<ChannelExecution>();
            PublishedHistories = new List<op_PublishHistory>();
            // Both dictionaries are keyed by int, and nothing in this class checks those keys
            // against the lists above.
            FileMeta = new Dictionary<int, JObject>();
            PubSourceLookup = new Dictionary<int, string>();
        }

        public List<WebVisitor> Visitors { get; set; }
        public List<ChannelExecution> ChannelExecutions { get; set; }
        public List<op_PublishHistory> PublishedHistories { get; set; }
        public Dictionary<int, JObject> FileMeta { get; set; }
        public Dictionary<int, string> PubSourceLookup { get; set; }
    }

    [DataContract]
    public class WebVisitor
    {
        public WebVisitor()
        {
            Devices = new List<WebDevice>();

            // Setting false is the same as the bool default; it only makes the starting value
            // explicit.
            IsNoTrack = false;
        }

        [DataMember]
        public string VisitorID { get; set; }
        /// <summary>
        /// Not a DataMember, so it is not serialized. FirstRegister below is a separate string that
        /// this class never derives from it, so the two can disagree.
        /// </summary>
        public DateTime FirstRegisterDate { get; set; }
        [DataMember]
        public string FirstRegister { get; set; }
        public DateTime LastRegisterDate { get; set; }
        [DataMember]
        public string LastRegister { get; set; }
        [DataMember]
        public List<WebDevice> Devices { get; set; }
        [DataMember]
        public bool IsNoTrack { get; set; }
    }

    [DataContract]
    public class WebDevice
    {
        /// <summary>
        /// Every list starts empty rather than null, so an unused list serializes as an empty
        /// collection.
        /// </summary>
        public WebDevice()
        {
            PublishedPages = new List<PageVisit>();
            DecisionResults = new List<DecisionResult>();
            Parameters = new List<WebParameter>();
            IdentityKeys = new List<WebKey>();
            Offers = new List<WebOffer>();
            Scores = new List<WebScore>();
            Goals = new List<WebGoal>();
        }

        [DataMember]
        public string DeviceID { get; set; }
        [DataMember]
        public string IPAddress { get; set; }
        [DataMember]
        public string UserAgentString { get; set; }
        /// <summary>
        /// As with WebVisitor, only the string registers are serialized and nothing here keeps them
        /// in step with the DateTime values.
        /// </summary>
        public DateTime FirstRegisterDate { get; set; }
        [DataMember]
        public string FirstRegister { get; set; }
        public DateTime LastRegisterDate { get; set; }
        [DataMember]
        public string LastRegister { get; set; }
        [DataMember]
        public List<PageVisit> PublishedPages { get; set; }
        [DataMember]
        public List<DecisionResult> DecisionResults { get; set; }
        [DataMember]
        public List<WebParameter> Parameters { get; set; }
        [DataMember]
        public List<WebKey> IdentityKeys { get; set; }
        [DataMember]
        public List<WebOffer> Offers { get; set; }
        [DataMember]
        public List<WebScore> Scores { get; set; }
        [DataMember]
        public List<WebGoal> Goals { get; set; }
    }

    [DataContract]
    public class PageVisit
    {
        [DataMember]
        public string PageName { get; set; }
        [DataMember]
        public string HostDomain { get; set; }
        [DataMember]
        public int? PublishedPageInstanceID { get; set; }

        /// <summary>
        /// Left out of the contract; TS below carries its serialized form.
        /// </summary>
        public DateTime Timestamp { get; set; }
        [DataMember]
        public string TS { get { return Timestamp.ToString("s"); } set { /* empty */ } }
        [DataMember]
        public string ImpressionID { get; set; }

        /// <summary>
        /// Not serialized; Meta below is its flattened form.
        /// </summary>
        public JObject PublishedMeta { get; set; }
        [DataMember]
        public Dictionary<string, object> Meta
        {
            get
            {
                // A new dictionary is built on every read, so edits to the returned instance never
                // reach PublishedMeta.
                var result = new Dictionary<string, object>();

                if (PublishedMeta != null)
                {
                    try
                    {
                        // Only direct JProperty children are visited. Nested objects reach the
                        // result only if ConvertJTokenValue returns something for them.
                        foreach (var prop in PublishedMeta.Children<JProperty>())
                        {
                            var retrieval = ExecutionContextBase.ConvertJTokenValue(prop.Value);
                            // A null conversion result skips that property entirely instead of
                            // storing a null value.
                            if (retrieval != null)
                            {
                                // If any conversion or Add throws, the empty catch stops the loop
                                // but keeps the entries already added. For example, with
                                // properties a and b where b's conversion throws, the result holds
                                // only a.
                                result.Add(prop.Name, retrieval.Value);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return result;
            }

            // Assigning Meta has no effect; PublishedMeta is the only input.
            set { }
        }
    }

    /// <summary>
    /// Has the same TS and Meta shape as PageVisit, so the same loss of Timestamp and PublishedMeta
    /// on deserialization applies here.
    /// </summary>
    [DataContract]
    public class DecisionResult
    {
        [DataMember]
        public Guid DecisionID { get; set; }
        [DataMember]
        public string DecisionValue { get; set; }
        [DataMember]
        public int? PublishedPageInstanceID { get; set; }
        [DataMember]
        public string ImpressionID { get; set; }
        public DateTime Timestamp { get; set; }
        [DataMember]
        public string TS { get { return Timestamp.ToString("s"); } set { /* empty */ } }
        [DataMember]
        public string ContentName { get; set; }
        [DataMember]
        public Guid? ResultID { get; set; }
        [DataMember]
        public string DecisionContent { get; set; }
        [DataMember]
        public string ContentPath { get; set; }
        [DataMember]
        public string ContentFormat { get; set; }
        [DataMember]
        public string ContextName { get; set; }
        [DataMember]
        public string ContextSlotName { get; set; }
        [DataMember]
        public string DecisionType { get; set; }
        [DataMember]
        public int DefaultResult { get; set; }
        [DataMember]
        public string Source { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value serializes as 0, unlike the nullable IDs next to it.
        /// </summary>
        [DataMember]
        public int PublishHistoryID { get; set; }
        [DataMember]
        public int? ChannelExecutionID { get; set; }
        /// <summary>
        /// RPContactIDStr is a separate property and is not derived from this one.
        /// </summary>
        [DataMember]
        public long? RPContactID { get; set; }
        [DataMember]
        public string RPContactIDStr { get; set; }

        public JObject PublishedMeta { get; set; }
        [DataMember]
        public Dictionary<string, object> Meta
        {
            get
            {
                // This getter matches PageVisit.Meta line for line, including the partial result
                // returned after a swallowed exception.
                var result = new Dictionary<string, object>();

                if (PublishedMeta != null)
                {
                    try
                    {
                        foreach (var prop in PublishedMeta.Children<JProperty>())
                        {
                            var retrieval = ExecutionContextBase.ConvertJTokenValue(prop.Value);
                            if (retrieval != null)
                            {
                                result.Add(prop.Name, retrieval.Value);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return result;
            }

            set { }
        }
    }

    [DataContract]
    public class WebParameter
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        /// <summary>
        /// Not initialized, so it can be null. Nothing ties IsCollection to whether Value or
        /// ValueCollection is filled, and readers have to check both.
        /// </summary>
        [DataMember]
        public List<string> ValueCollection { get; set; }
        [DataMember]
        public bool IsCollection { get; set; }

        public DateTime Timestamp { get; set; }
        [DataMember]
        public string TS { get { return Timestamp.ToString("s"); } set { /* empty */ } }
    }

    [DataContract]
    public class WebKey
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
    }

    [DataContract]
    public class WebOffer
    {
        [DataMember]
        public int ChannelExecutionID { get; set; }
        /// <summary>
        /// Unlike DecisionResult, where it is a long?, the contact ID here is a string.
        /// </summary>
        [DataMember]
        public string RPContactID { get; set; }
        public DateTime Timestamp { get; set; }
        [DataMember]
        public string TS { get { return Timestamp.ToString("s"); } set { /* empty */ } }
        [DataMember]
        public string ChannelType { get; set; }
        [DataMember]
        public string ActivityName { get; set; }
    }

    [DataContract]
    public class WebScore
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public double Score { get; set; }
        public DateTime Timestamp { get; set; }
        [DataMember]
        public string TS { get { return Timestamp.ToString("s"); } set { /* empty */ } }
        /// <summary>
        /// Typed as a string, while the publish history ID in DecisionResult is an int.
        /// </summary>
        [DataMember]
        public string PublishID { get; set; }
    }

    [DataContract]
    public class WebGoal
    {
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a goal can be recorded without a published page instance.
        /// </summary>
        [DataMember]
        public int? PublishedPageInstanceID { get; set; }
        public DateTime Timestamp { get; set; }
        [DataMember]
        public string TS { get { return Timestamp.ToString("s"); } set { /* empty */ } }
    }
}
