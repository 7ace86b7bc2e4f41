/*
 * Channel that writes the selected targets into the Realtime Cache through its own action
 * instance, keyed by one configured attribute. It requires a template and select attributes,
 * supports seeds and data transfer, and needs no file export. It adds no fulfillment states beyond
 * the base flow. The cache key is the only attribute it exports and the only one it listens on.
 * Validation requires the key and checks the limits on insert threads and batch size.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.Interactions.Offers;

// <warning-disable>
#pragma warning disable CS0108 // Member hides inherited member, missing new keyword
// <warning-enable>

namespace PelneRex.Resonance.Process.Interactions.Channels
{
	/// <summary>
	/// Targeting channel that deposits targets into the Realtime Cache.
	/// </summary>
	public class ChannelRealtimeCache : ChannelDataflowBase
	{
		public override IOfferTemplate CreateEmptyOfferTemplate()
		{
			return new Offers.RealtimeCacheOffer();
		}

		public override IActionInstance GetActionInstance()
		{
			return new ActionInstanceRealtimeCache();
		}

		public override bool IsDataTransferActivitySupported
		{
			get
			{
				return true;
			}
		}

		public override bool RequiresTemplate
		{
			get
			{
				return true;
			}
		}

		public override bool SupportsSeeds
		{
			get
			{
				return true;
			}
		}

		public override bool IsFileExportRequired
		{
			get
			{
				return false;
			}
		}

		public override string DeliveryMethod
		{
			get
			{
				return "Realtime Cache";
			}
		}

		/// <summary>
		/// The getter turns any stored value below 1 into 1 and writes it back to the field, so 0
		/// reads as 1. The setter stores any value as given.
		/// </summary>
		private int _maximumInsertThreads = 1;
		[SerializorProperty("mIT")]
		public int MaximumInsertThreads
		{
			get
			{
				if (this._maximumInsertThreads < 1)
				{
					this._maximumInsertThreads = 1;
				}
				return this._maximumInsertThreads;
			}
			set
			{
				if (this._maximumInsertThreads == value) return;
				this._maximumInsertThreads = value;
				this.RaisePropertyChanged("MaximumInsertThreads");
			}
		}

		/// <summary>
		/// Values below 1 read as the default 100 and are written back, so -5 becomes 100. Values
		/// above 99999 are left for ValidationIssues to report.
		/// </summary>
		private int _insertBatchSize = 100;
		[SerializorProperty("iBS")]
		public int InsertBatchSize
		{
			get
			{
				if (this._insertBatchSize < 1)
				{
					this._insertBatchSize = 100;
				}
				return this._insertBatchSize;
			}
			set
			{
				if (this._insertBatchSize == value) return;
				this._insertBatchSize = value;
				this.RaisePropertyChanged("InsertBatchSize");
			}
		}

		public override string DefaultDataTransferDeliveryMethod
		{
			get
			{
				return this.DeliveryMethod;
			}
		}

		public override bool RequiresSelectAttributes
		{
			get
			{
				return true;
			}
		}

		private Attribute.IAttribute _cacheKey;
		[SerializorProperty("chKey", IsDynamic = true)]
		public Attribute.IAttribute CacheKey
		{
			get
			{
				return _cacheKey;
			}
			set
			{
				if (_cacheKey == value) return;
				_cacheKey = value;
				this.RaisePropertyChanged("CacheKey");
			}
		}

		/// <summary>
		/// Empty override, so this channel adds nothing under the Targeted state.
		/// </summary>
		protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
		{
		}

		public override bool SupportsDataSynchronisation
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Ignores every argument and returns only the cache key, exported under its database
		/// column name, left-aligned and space-padded to the attribute's length. With no key the
		/// collection is empty.
		/// </summary>
		public override OrderedCollection<ExportAttribute> GetChannelAttributeList(string opsConnection, IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey)
		{
			var parameters = new OrderedCollection<ExportAttribute>();

			if (_cacheKey != null)
			{
				parameters.Add(new ExportAttribute()
				{
					Attribute = _cacheKey,
					Name = _cacheKey.Name,
					ExportedAttributeName = _cacheKey.DatabaseColumnName,
					Length = _cacheKey.Length,
					Padding = ' ',
					TextAllignment = TextAllignment.Left,
				});
			}

			return parameters;
		}

		public override List<IAttribute> GetChannelListenerAttributes()
		{
			// Mirrors the export list: the cache key alone, or an empty list when no key is set.
			var parameters = new List<IAttribute>();
			if (_cacheKey != null)
			{
				parameters.Add(_cacheKey);
			}
			return parameters;
		}

		public override List<string> ValidationIssues
		{
			get
			{
				var vfc = base.ValidationIssues;

				// Reads the backing fields directly, so the upper bounds of 99 and 99999 are
				// enforced only by these checks, not by the setters or getters.
				if (this._maximumInsertThreads < 1 || this._maximumInsertThreads > 99)
				{
					vfc.Add(PelneRex.Shared.Validation.ValidationIssue.TheNumberOfImportThreadsMustBeBetween1And99());
				}

				if (this._insertBatchSize < 1 || this._insertBatchSize > 99999)
				{
					vfc.Add(PelneRex.Shared.Validation.ValidationIssue.TheInsertBatchSizeMustBeBetween1And99999());
				}

				if (this._cacheKey == null)
				{
					vfc.Add(PelneRex.Shared.Validation.ValidationIssue.TheKeyAttributeHasNotBeenConfigured());
				}

				return vfc;
			}
		}
	}
}
