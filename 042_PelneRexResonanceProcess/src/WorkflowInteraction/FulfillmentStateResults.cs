/*
 * Groups the aggregated state results recorded for one fulfillment metric and picks a latest
 * result from them. The metric is an interface, so it is serialized as its own XML string and
 * rebuilt on read. LatestResult either returns the newest stored result or builds a new one that
 * sums every result's values, depending on CumulateLatestResult.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Interactions;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class FulfillmentStateResults : IStateResults
    {
        public IFulfillmentMetric FulfillmentMetric { get; set; }

        [DataMember]
        private String SerializedFulfillmentMetric
        {
            get
            {
                // A missing metric writes null, and the setter maps null or empty back to a null
                // metric.
                if (FulfillmentMetric == null)
                {
                    return null;
                }

                return FulfillmentMetric.GetXML().ToString(SaveOptions.None);
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    FulfillmentMetric = null;
                }
                else
                {
                    // The parsed XML must deserialize to an IFulfillmentMetric or the cast throws.
                    FulfillmentMetric = (IFulfillmentMetric)Deserializor.Deserialize(XElement.Parse(value));
                }
            }
        }

        [DataMember]
        public List<AggregatedStateResult> Results { get; set; } = new List<AggregatedStateResult>();

        public List<IStateResult> StateResults
        {
            get
            {
                if (Results != null)
                {
                    // Builds a new list on each read, so adding to the returned list does not
                    // change Results.
                    return Results.Select(result => (IStateResult)result).ToList();
                }

                return new List<IStateResult>();
            }
        }

        public AggregatedStateResult LatestResult
        {
            get
            {
                // No results, or a null list, gives null rather than letting First throw.
                if ((Results == null) || (Results.Count == 0))
                {
                    return null;
                }

                // Example: A at 09:00 with Value 3 and CumulativeValue 5, and B at 10:00 with
                // Value 4 and CumulativeValue 9, give a new result named after B, stamped 10:00,
                // with Value 7 and CumulativeValue 14. Its InteractionResults collection is empty.
                if (CumulateLatestResult)
                {
                    AggregatedStateResult latestResult = Results.OrderByDescending(r => r.ResultTimestamp).First();
                    AggregatedStateResult result =
                        new AggregatedStateResult
                        {
                            StateName = latestResult.StateName,
                            ResultTimestamp = latestResult.ResultTimestamp,
                            Value = decimal.Zero,
                            CumulativeValue = decimal.Zero
                        };

                    foreach (AggregatedStateResult aResult in Results)
                    {
                        result.Value += aResult.Value;
                        result.CumulativeValue += aResult.CumulativeValue;
                    }

                    return result;
                }
                else
                {
                    // Returns the stored instance itself. OrderByDescending is stable, so among
                    // equal timestamps the one earliest in the list wins.
                    return Results.OrderByDescending(r => r.ResultTimestamp).First();
                }
            }
        }

        /// <summary>
        /// Not a data member, so after deserialization it stays false until set.
        /// </summary>
        public bool CumulateLatestResult { get; set; }
    }
}
