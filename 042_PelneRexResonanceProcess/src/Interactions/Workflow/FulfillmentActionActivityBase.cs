/*
 * Provides the shared behaviour for workflow actions that deliver content through a fulfillment
 * channel. Concrete subclasses supply the channel, and this base derives IDs and labels from the
 * inherited activity members. GetAllStates flattens every fulfillment state the channel exposes
 * into FulfillmentStateItem records, each tagged with the name of its source as the category.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public abstract class FulfillmentActionActivityBase : ActionActivityBase, IFulfillmentActivity
    {
        protected FulfillmentActionActivityBase()
        {
        }

        /// <summary>
        /// When this is null, GetAllStates returns an empty list.
        /// </summary>
        public abstract IChannel FulfillmentChannel { get; }

        /// <summary>
        /// Gets the ID of the fulfillment activity that this activity belongs to and that
        /// its options will be rendered within.
        /// </summary>
        public Guid WorkflowActivityID
        {
            get
            {
                // An activity with no parent is its own workflow activity.
                if (ParentActivity == null)
                {
                    return this.ID;
                }

                // if this action comes from an interactive, set its activity ID as the workflow ID instead
                if (ParentActivity is InteractiveDataflowActivity interactive)
                {
                    return ((ISerializor)interactive).ID;
                }

                return ID;
            }
        }

        /// <summary>
        /// Gets the ID of the actual activity itself, _not_ the workflow activity.
        /// </summary>
        public Guid ActualActivityID
        {
            get
            {
                return ID;
            }
        }

        public string ActivityName
        {
            get
            {
                // ActivityName and Label both return Name, so they always match.
                return this.Name;
            }
        }

        public string Label
        {
            get
            {
                return this.Name;
            }
        }

        public void PassOfferContext(OfferContext context, List<IInteractionActivity> activities)
        {
            // Forwards the offer context and activity list to the inherited SetOfferContext
            // unchanged.
            this.SetOfferContext(context, activities);
        }

        /// <summary>
        /// Defaults to true; a subclass can override it to opt out.
        /// </summary>
        protected virtual bool IsAutoCreateFulfillmentOptionSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsFulfillmentActivity
        {
            get
            {
                return true;
            }
        }

        public List<FulfillmentStateItem> GetAllStates()
        {
            var states = new List<FulfillmentStateItem>();
            // States are gathered in a fixed order: the channel's own states, then each web
            // adaptor's states, then the custom states. Items from one source therefore stay
            // grouped together in the result.
            if (FulfillmentChannel != null)
            {
                foreach (var state in FulfillmentChannel.ChannelFulfillmentStates.GetAllStates())
                {
                    // Only entries that implement IFulfillmentState are kept; other state types
                    // are skipped.
                    if (state is IFulfillmentState fulfillmentState)
                    {
                        states.Add(new FulfillmentStateItem
                        {
                            FulfillmentState = fulfillmentState,
                            Category = FulfillmentChannel.Name
                        });
                    }
                }

                // Web adaptors and custom states are optional, so each is null-checked before use.
                if (FulfillmentChannel.WebAdaptors != null)
                {
                    foreach (var webAdaptor in FulfillmentChannel.WebAdaptors)
                    {
                        if (webAdaptor.FulfillmentStates != null)
                        {
                            foreach (IFulfillmentState state in webAdaptor.FulfillmentStates.GetAllStates())
                            {
                                states.Add(new FulfillmentStateItem
                                {
                                    FulfillmentState = state,
                                    Category = webAdaptor.Name,
                                });
                            }
                        }
                    }
                }

                if (FulfillmentChannel.CustomStates != null)
                {
                    foreach (var state in FulfillmentChannel.CustomStates.GetAllStates())
                    {
                        if (state is IFulfillmentState fulfillmentState)
                        {
                            states.Add(new FulfillmentStateItem
                            {
                                FulfillmentState = fulfillmentState,
                                Category = FulfillmentChannel.CustomStates.Name
                            });
                        }
                    }
                }
            }

            return states;
        }
    }

    public class FulfillmentStateItem : PersistanceObjectBase
    {
        public FulfillmentStateItem()
        {
            // Both lists start empty so callers can add to them without a null check.
            this.ContentSpecificSubStates = new List<string>();
            this.FilterIDS = new List<Guid>();
        }

        private string _Category;
        [SerializorProperty("cat")]
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                if (_Category == value)
                    return;
                _Category = value;
                RaisePropertyChanged("Category");
            }
        }

        /// <summary>
        /// FilterIDS is a plain auto-property: it raises no change notification and has no
        /// serialization key attribute.
        /// </summary>
        public List<Guid> FilterIDS { get; set; }

        private IFulfillmentState _FulfillmentState;
        [SerializorProperty("fS")]
        public IFulfillmentState FulfillmentState
        {
            get
            {
                return _FulfillmentState;
            }
            set
            {
                if (_FulfillmentState == value)
                    return;
                _FulfillmentState = value;
                RaisePropertyChanged("FulfillmentState");
            }
        }

        private List<string> _ContentSpecificSubStates;
        [SerializorProperty("cSS")]
        public List<string> ContentSpecificSubStates
        {
            get
            {
                return _ContentSpecificSubStates;
            }
            set
            {
                if (_ContentSpecificSubStates == value)
                    return;

                _ContentSpecificSubStates = value;
                RaisePropertyChanged("ContentSpecificSubStates");
            }
        }
    }
}
