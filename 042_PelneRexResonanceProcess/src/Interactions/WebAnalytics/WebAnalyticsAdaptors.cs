using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    /// <summary>
    /// Provides collection features around <see cref="IWebAdaptor" />.
    /// </summary>
    public class WebAnalyticsAdaptors : BaseSerializationCollection<IWebAdaptor>
    {
        /// <inheritdoc/>
        public override void Intialize()
        {
            // Any exception thrown while seeding the default tracker is swallowed, so a failed
            // seed leaves the collection empty rather than stopping initialization.
            try
            {
                // check for other objects
                if (_Objects == null || _Objects.Any())
                {
                    return;
                }

                // The default tracker is created and set up before it is added, so the collection
                // never holds an adaptor that is only half initialized.
                var adaptor = new Resonance.WebAnalytics.WebEvents.WebEventsAdaptor();
                adaptor.InitializeAsDefault();
                _Objects.Add(adaptor);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Gets specific adaptors for a given type.
        /// </summary>
        /// <typeparam name="T">The specific type to return.</typeparam>
        /// <returns>A list of <typeparamref name="T"/> objects.</returns>
        public List<T> GetAdaptors<T>() where T :
            IWebAdaptor
        {
            var typedList = new List<T>();

            // Entries that are not of type T are skipped, so an empty list means no adaptor of
            // that type exists, not that an error occurred.
            foreach (var src in _Objects)
            {
                if (src is T)
                {
                    typedList.Add((T)src);
                }
            }

            return typedList;
        }

        /// <summary>
        /// Gets the list of URL shortening adaptors.
        /// </summary>
        /// <returns>A list of URL shortening adaptors.</returns>
        public List<IWebAdaptor> GetURLShorteners()
        {
            // The result is a new list, so changing it does not change the collection.
            return this.Where((adaptor) => adaptor.IsURLShortener).ToList();
        }

        /// <summary>
        /// Raises the 'IsValidatedPropertyChange' event.
        /// </summary>
        public void RaiseIsValidatedPropertyChangeEvent()
        {
            // The property name raised here differs from the method name, and listeners must
            // subscribe to "IsValidationUpdateRequired".
            RaisePropertyChanged("IsValidationUpdateRequired");
        }

        /// <summary>
        /// Gets the fulfillment metric with the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public IFulfillmentMetric GetFulfillmentMetric(Guid id)
        {
            // check all fulfillment metric collections for objects with the ID ...
            foreach (IWebAdaptor adaptor in this)
            {
                // States are searched before metrics in each adaptor, so if both hold the same ID,
                // the state is the one returned.
                if (adaptor.FulfillmentStates != null)
                {
                    IFulfillmentMetric state = adaptor.FulfillmentStates.GetState(id);
                    if (state != null)
                    {
                        return state;
                    }
                }
                if (adaptor.FulfillmentMetrics != null)
                {
                    IFulfillmentMetric dataPoint = adaptor.FulfillmentMetrics.GetState(id);
                    if (dataPoint != null)
                    {
                        return dataPoint;
                    }
                }
            }

            // Null means no adaptor holds an entry with this ID.
            return null;
        }

        /// <summary>
        /// Gets the fulfillment state with the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public IFulfillmentState GetFulfillmentState(Guid id)
        {
            // check all fulfillment metric collections for objects with the ID ...
            foreach (IWebAdaptor adaptor in this)
            {
                if (adaptor.FulfillmentStates != null)
                {
                    // The cast assumes every entry in FulfillmentStates is an IFulfillmentState,
                    // and an entry of another type throws InvalidCastException.
                    IFulfillmentState state = (IFulfillmentState)adaptor.FulfillmentStates.GetState(id);
                    if (state != null)
                    {
                        return state;
                    }
                }
            }

            return null;
        }

        /// <inheritdoc/>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // Adaptors marked Deleted are ignored, and each type name with more than one
                // remaining default tracker is reported once.
                var webAdaptors = from adapter in _Objects
                                  where adapter is IWebAdaptor && ((IWebAdaptor)adapter).IsDefaultWebTracker && adapter.PersistanceState != ePersistanceState.Deleted
                                  group adapter by adapter.TypeName into adapterG
                                  where adapterG.Count() > 1
                                  select adapterG.Key;

                foreach (string adpName in webAdaptors.ToList())
                {
                    issues.Add(ValidationIssue.ChooseOnlyOneDefaultWebTrackerOfType(adpName));
                }

                return issues;
            }
        }

        /// <inheritdoc />
        public override List<Type> Dependencies
        {
            get
            {
                // MetadataListsCollection is declared as the only collection this one depends on.
                return new List<Type>(new[] { typeof(MetadataListsCollection) });
            }
        }
    }
}
