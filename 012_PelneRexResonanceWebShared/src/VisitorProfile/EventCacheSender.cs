/*
 * Background-thread entry that saves and forwards visitor events. SendEvent passes the thread
 * argument to one of two ProcessEvent overloads by its type and ignores any other type. The
 * standard path installs the configuration and logger and runs goal processing when the publish,
 * visitor and client IDs are all present. The link-tracking path resolves the visitor profile if
 * it is missing, fills in the event and, for goals, records the decision results of the matched
 * page and adds or refreshes a goal. Both paths may append the event to the visitor's stored
 * history, save once when a change is flagged, then send the event on. Errors are logged and not
 * rethrown.
 */
using System;
using System.Linq;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// For use as background thread process to send facet change events to rhe endpoint, after updates are made locally.
    /// </summary>
    public class EventCacheSender
    {
        /// <summary>
        /// Used with background thread.
        /// </summary>
        /// <param name="threadContext">argument passed on thread start</param>
        public void SendEvent(object threadContext)
        {
            // The as cast yields null for any other type, so control falls to the link-tracking
            // check.
            EventCacheArguments args = threadContext as EventCacheArguments;
            if (args != null)
            {
                ProcessEvent(args);
            }
            else
            {
                // An argument of neither type is dropped silently.
                WebLinkTrackingArguments webArgs = threadContext as WebLinkTrackingArguments;
                if (webArgs != null)
                {
                    ProcessEvent(webArgs);
                }
            }
        }

        public void ProcessEvent(EventCacheArguments args)
        {
            try
            {
                // before using any services initialize configuration and logger
                if (args.Config != null)
                {
                    // Set the configuration and logger before the helpers below use them; a null
                    // keeps the current static value.
                    WebConfigurationHelper.Configuration = args.Config;
                }
                if (args.Logger != null)
                {
                    TraceLogHelper.Logger = args.Logger;
                }

                // One wrapper is shared by goal processing and the event append, so the single
                // save check below covers both.
                var wrapper = new WebEventsWrapper() { VisitorID = args.VisitorID  };
                    
                // Goal processing runs only when the publish, visitor and client IDs are all
                // non-empty.
                if (!String.IsNullOrEmpty(args.PublishID) && !String.IsNullOrEmpty(args.VisitorID) && !String.IsNullOrEmpty(args.ClientID))
                {
                    WebEventHelper.ProcessGoal(wrapper, args.Event, args.EventName, args.PublishID, args.ClientID, args.VisitorID, args.EventDetail, args.DeviceID);
                }
                // The history is kept only when a positive persistence period is configured and a
                // visitor ID exists; a null event list adds nothing.
                if (WebConfigurationHelper.Configuration.AppSettings.NoDaysPersistWebEvents > 0 && !String.IsNullOrWhiteSpace(args.VisitorID))
                {
                    var events = wrapper.LoadEvents();
                    if (events != null)
                    {
                        events.AddWebEvent(new RealtimeEvent()
                        {
                            EventName = args.EventName,
                            EventDetail = args.EventDetail,
                            MetricValue = args.EventMetric
                        });
                        wrapper.IsSaveRequired = true;
                    }
                }

                if (wrapper.IsSaveRequired)
                {
                    wrapper.SaveEvents();
                }

                // The event is still sent when nothing was saved; an exception earlier skips the
                // send.
                WebEventHelper.SendEvent(args.Event);
            }
            catch (Exception exce)
            {
                // Only the event name goes into the message; no visitor ID is passed.
                TraceLogHelper.SendTraceError("Event send has failed {0}", exce, null, global::Microsoft.Extensions.Logging.LogLevel.Error, args.EventName);
            }
        }

        /// <summary>
        /// Handles web link tracking events.
        /// </summary>
        public void ProcessEvent(WebLinkTrackingArguments args)
        {
            try
            {
                // This starts as the lookup's visitor ID and is replaced through the out parameter
                // when a profile has to be loaded.
                string visitorid = args.IdentityLookup.VisitorID;

                // load profile if not yet available.
                if (args.VisitorDetails == null)
                {
                    args.VisitorDetails = VisitorRegistrationHelper.GetVisitorProfileOnIdentityLookup(args.IdentityLookup,
                            args.ClientID, args.RequestDetails, TrackingMode.Standard, out visitorid, false);
                }

                // fill event details to mock true events.
                var evt = args.RealtimeEvent;
                // The event takes the visitor ID resolved above, which may differ from the
                // lookup's own.
                evt.VisitorID = visitorid;
                if (evt.ChannelExecutionID != null)
                {
                    // For example, channel execution ID 42 gives "RPICHEX_42"; the page-name match
                    // below looks for the same pattern.
                    evt.RequestURL = $"RPICHEX_{evt.ChannelExecutionID}";
                }

                // event may contain enough detail to assert goal automatically.
                var wrapper = new WebEventsWrapper() { VisitorID = evt.VisitorID };
                // A goal is built only for goal requests that carry a channel execution ID, named
                // after it, e.g. "Goal_42".
                if (args.IsGoal && evt.ChannelExecutionID != null)
                {
                    var goalName = $"Goal_{evt.ChannelExecutionID}";
                    evt.GoalDetails = new GoalEvent()
                    {
                        GoalName = goalName,
                        DecisionResults = new System.Collections.Generic.List<GoalDecisionResult>()
                    };

                    // pull dynamic page results sent from the tracking page
                    if (args.VisitorDetails != null)
                    {
                        // Stays 0 unless a page is found, in which case goals are matched and
                        // stored with that page's published instance.
                        int publishedInstanceID = 0;

                        var events = wrapper.LoadEvents();                            
                        WebPageName pageName = null;
                        // A positive page published ID picks the page by published instance;
                        // otherwise the page is found by the "RPICHEX_" name.
                        if (evt.PagePublishedID != null && evt.PagePublishedID > 0)
                        {
                            pageName = args.VisitorDetails.History.Pages.FirstOrDefault(pg => pg.PublishedInstanceID == evt.PagePublishedID.Value);
                        }
                        else
                        {
                            pageName = args.VisitorDetails.History.Pages.FirstOrDefault(pg => !String.IsNullOrWhiteSpace(pg.PageName) && pg.PageName == $"RPICHEX_{evt.ChannelExecutionID.Value}");
                        }

                        if (pageName != null)
                        {
                            // For example, a matched page with published instance 7 stores the
                            // goal against 7; no match leaves 0.
                            publishedInstanceID = Convert.ToInt32(pageName.PublishedInstanceID);
                        }

                        // Each dynamic content lookup on the page becomes one decision result on
                        // the goal.
                        if (pageName != null && pageName.DynamicContentLookup != null)
                        {
                            foreach (var item in pageName.DynamicContentLookup)
                            {
                                evt.GoalDetails.DecisionResults.Add(new GoalDecisionResult()
                                {
                                    ContentID = item.PublishID,
                                    IndexResult = item.Index,
                                    HistoryID = item.HistoryID
                                });
                            }
                        }

                        if (events != null)
                        {
                            // Create the list so the Add below can't fail on a null list.
                            if (events.Goals == null)
                            {
                                events.Goals = new System.Collections.Generic.List<WebGoal>();
                            }
                            // Goals match on a case-insensitive name and the published instance,
                            // so "Goal_42" on instances 7 and 0 are kept apart.
                            var goal = events.Goals
                                                .Where(goal => goal.Name.Equals(goalName, StringComparison.InvariantCultureIgnoreCase) && goal.PublishedInstanceID == publishedInstanceID)
                                                .FirstOrDefault();
                            // A new goal is added, or the existing one has its DateAttained
                            // refreshed, in local time.
                            if (goal == null)
                            {
                                events.Goals.Add(new WebGoal()
                                {
                                    Name = goalName,
                                    DateAttained = DateTime.Now,
                                    PublishedInstanceID = publishedInstanceID
                                });
                            }
                            else
                            {
                                goal.DateAttained = DateTime.Now;
                            }
                            wrapper.IsSaveRequired = true;
                        }
                    }
                }

                // The enriched event is appended to the stored history under the same conditions
                // as on the standard path.
                if (WebConfigurationHelper.Configuration.AppSettings.NoDaysPersistWebEvents > 0 && !String.IsNullOrWhiteSpace(evt.VisitorID))
                {
                    var events = wrapper.LoadEvents();
                    if (events != null)
                    {
                        events.AddWebEvent(evt);
                        wrapper.IsSaveRequired = true;
                    }
                }

                if (wrapper.IsSaveRequired)
                {
                    wrapper.SaveEvents();
                }
                
                // Send the event with its filled-in visitor, URL and goal details.
                WebEventHelper.SendEvent(evt);
            }
            catch (Exception exce)
            {
                // No event detail is logged here, only the exception.
                TraceLogHelper.SendTraceError("Event send has failed", exce, null, global::Microsoft.Extensions.Logging.LogLevel.Error);
            }
        }
    }
}
