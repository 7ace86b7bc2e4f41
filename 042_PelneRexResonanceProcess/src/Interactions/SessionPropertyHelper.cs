/*
 * Turns the session's stored objects and config into name lists for channels, delivery methods,
 * interactions, offers, dataflow sample outputs, fulfillment states and workflow activities, plus
 * a typed config lookup. Every method reads the one SessionObjects handed to the constructor. The
 * three methods that gather names from nested collections ignore case when spotting repeats and
 * swallow exceptions from each source, so one bad item does not empty the whole list.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.Interactions
{
    public class SessionPropertyHelper : ISessionPropertyHelper
    {
        /// <summary>
        /// Kept for the helper's lifetime; each call queries it again, so lists reflect the session
        /// at call time.
        /// </summary>
        private SessionObjects _session;

        public SessionPropertyHelper(SessionObjects session)
        {
            _session = session;
        }

        public List<string> GetChannelNames()
        {
            // Without a Channels collection in the session, an empty list is returned instead of
            // querying it.
            if (_session.ContainsSerializationCollection(typeof(Channels.Channels)))
            {
                // Sorted but not deduplicated, so two channels sharing a name both appear.
                return _session.GetSerializationCollection(typeof(Channels.Channels)).Objects.OrderBy(c => c.Name).Select(c => c.Name).ToList();
            }
            return new List<string>();
        }

        public List<string> GetChannelDeliveryMethods()
        {
            if (_session.ContainsSerializationCollection(typeof(Channels.Channels)))
            {
                // Distinct uses the default case-sensitive string comparison, so "Email" and
                // "email" both survive.
                return ((Channels.Channels)(object)_session.GetSerializationCollection(typeof(Channels.Channels))).OrderBy(c => c.DeliveryMethod).Select(c => c.DeliveryMethod).Distinct().ToList();
            }
            // Fixed four-item list returned when the session holds no Channels collection.
            return new List<string>
            {
                "Email",
                "SMS",
                "Data Extract",
                "None"
            };
        }

        public List<string> GetInteractionNames()
        {
            // Sorted with duplicates kept, as are offer names below.
            return _session.GetObjects(typeof(Interaction)).OrderBy(c => c.Name).Select(c => c.Name).ToList();
        }

        public List<string> GetOfferNames()
        {
            return _session.GetObjects(typeof(Offer)).OrderBy(c => c.Name).Select(c => c.Name).ToList();
        }

        public List<string> GetAudienceOutputs()
        {
            var dataflows = _session.GetObjects(typeof(Dataflow.DataflowTemplate));
            var results = new List<string>();
            foreach (Dataflow.DataflowTemplate dataflow in dataflows)
            {
                // If reading a dataflow's outputs throws, that dataflow is skipped, but names
                // added from it before the throw stay.
                try
                {
                    foreach (Dataflow.IBlockOutput oput in dataflow.ProcessOutputs)
                    {
                        // Case-insensitive check against names already gathered keeps the first
                        // spelling seen, so "Out" then "OUT" yields only "Out".
                        if (!(from o in results where o.Equals(oput.SampleName, StringComparison.InvariantCultureIgnoreCase) select o).Any())
                        {
                            results.Add(oput.SampleName);
                            // This break leaves only the loop over the current dataflow's outputs;
                            // the outer loop still moves on to the next dataflow.
                            if (results.Count >= 100)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            // Sorting happens after gathering, so the order of dataflows does not affect the
            // result.
            return results.OrderBy(c => c).ToList();
        }

        public List<string> GetStateNames()
        {
            var results = new List<string>();

            if (_session.ContainsSerializationCollection(typeof(Channels.Channels)))
            {
                foreach (IChannel channel in _session.GetSerializationCollection(typeof(Channels.Channels)).Objects)
                {
                    try
                    {
                        // States come from every channel's fulfillment states, with the same
                        // case-insensitive repeat check and 100 check as audience outputs.
                        foreach (IFulfillmentMetric state in channel.ChannelFulfillmentStates.GetAllStates())
                        {
                            if (!(from o in results where o.Equals(state.Name, StringComparison.InvariantCultureIgnoreCase) select o).Any())
                            {
                                results.Add(state.Name);
                                if (results.Count >= 100)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            // Unlike the other gathering methods, state names are returned in the order found,
            // unsorted.
            return results;
        }

        public List<string> GetActivityNames()
        {
            var interactions = _session.GetObjects(typeof(Interaction));
            var results = new List<string>();
            foreach (Interaction interaction in interactions)
            {
                try
                {
                    // Only activities matching IActionActivity are gathered; the catch below skips
                    // an interaction whose activities cannot be read.
                    foreach (IActionActivity oput in interaction.GetWorkflowActivities<IActionActivity>())
                    {
                        if (!(from o in results where o.Equals(oput.Name, StringComparison.InvariantCultureIgnoreCase) select o).Any())
                        {
                            results.Add(oput.Name);
                            if (results.Count >= 100)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            return results.OrderBy(c => c).ToList();
        }

        public T GetConfigRawValueOrDefault<T>(string parameterName)
        {
            try
            {
                if(_session.ConfigValueExists(parameterName))
                {
                    var value = _session.GetConfigRawValue(parameterName);
                    // An exact type test, so a stored boxed int requested as long fails and
                    // returns 0; a null value also fails and returns default.
                    if(value is T)
                    {
                        return (T)value!;
                    }
                }
                return default(T);
            }
            catch
            {
                // Any exception from the lookup returns default, so callers cannot tell a failure
                // from a missing or mistyped value.
                return default(T);
            }
        }
    }
}
