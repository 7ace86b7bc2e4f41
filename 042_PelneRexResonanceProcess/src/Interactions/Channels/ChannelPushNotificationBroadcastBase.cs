/*
 * Base for broadcast push notification channels, built on the broadcast channel base. It holds the
 * push delivery settings (tags, the JSON payload flag, and the time-to-live value and format),
 * each of which re-runs validation when changed. Virtual flags state which platform message
 * overrides are supported, defaulting to Android and iOS only. Runtime validation checks a push
 * template against those flags and warns about overrides that will be ignored. Reporting metrics
 * tied to a channel are made default.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;

// <warning-disable>
#pragma warning disable CS0108 // Member hides inherited member, missing new keyword
// <warning-enable>

namespace PelneRex.Resonance.Process.Interactions.Channels
{
	public abstract class ChannelPushNotificationBroadcastBase : ChannelBroadcastBase, IChannelPushNotificationBroadcast
	{
		public override bool IsBroadcastChannel
		{
			get
			{
				return true;
			}
		}

		public override string SubTypeName
		{
			get
			{
				return "Mobile";
			}
		}

		public override bool RequiresDatabaseObjects
		{
			get
			{
				return false;
			}
		}

		public override bool SupportsDataSynchronisation
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Subclasses can override these defaults; AddRuntimeValidationForActivity reads them to
		/// decide which override settings produce warnings.
		/// </summary>
		public virtual bool IsAndroidMessagingOverrideSupported
		{
			get
			{
				return true;
			}
		}

		public virtual bool IsIosMessagingOverrideSupported
		{
			get
			{
				return true;
			}
		}

		public virtual bool IsSmsMessagingOverrideSupported
		{
			get
			{
				return false;
			}
		}

		public virtual bool IsFacebookMessagingOverrideSupported
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Held as a single string; this class does not check its format.
		/// </summary>
		private string _tags;
		[SerializorProperty("tg")]
		public string Tags
		{
			get
			{
				return _tags;
			}
			set
			{
				if (_tags == value) return;
				_tags = value;
				this.RaisePropertyChanged("Tags");
                this.ValidationStateChanged();
            }
		}

		private bool _sendMessageAsJsonPayload;
		[SerializorProperty("sMAJP")]
		public bool SendMessageAsJsonPayload
		{
			get
			{
				return _sendMessageAsJsonPayload;
			}
			set
			{
				if (this._sendMessageAsJsonPayload == value) return;
				this._sendMessageAsJsonPayload = value;
				this.RaisePropertyChanged("SendMessageAsJsonPayload");
                this.ValidationStateChanged();
            }
		}

		private int _timeToLiveValue;
		[SerializorProperty("tTLV")]
		public int TimeToLiveValue
		{
			get
			{
				return _timeToLiveValue;
			}
			set
			{
				if (_timeToLiveValue == value) return;
				this._timeToLiveValue = value;
				this.RaisePropertyChanged("TimeToLiveValue");
                this.ValidationStateChanged();
            }
		}

		private PushNotificationTimeFormat _timeToLiveFormat;
		[SerializorProperty("tTLF")]
		public PushNotificationTimeFormat TimeToLiveFormat
		{
			get
			{
				return _timeToLiveFormat;
			}
			set
			{
				if (_timeToLiveFormat == value) return;
				this._timeToLiveFormat = value;
				this.RaisePropertyChanged("TimeToLiveFormat");
                this.ValidationStateChanged();
            }
		}

		public override bool IsExternalServiceSupported
		{
			get { return false; }
		}

		/// <summary>
		/// Only PushNotificationTemplate instances get the override checks; any other template
		/// returns after the base checks. Each enabled override whose platform flag is false adds a
		/// warning. For example, OverrideSms set on a channel that keeps the default SMS flag
		/// yields the SMS message.
		/// </summary>
		protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, Offers.IOfferTemplate template)
		{
			try
			{
				base.AddRuntimeValidationForActivity(issues, activity, template);

				var pushTemplate = template as Offers.PushNotificationTemplate;
				if (pushTemplate == null)
				{
					return;
				}

				if (!this.IsAndroidMessagingOverrideSupported && pushTemplate.OverrideAndroid)
				{
					issues.Add("Override Android messaging is not supported and will be ignored");
				}

				if (!this.IsIosMessagingOverrideSupported && pushTemplate.OverrideIos)
				{
					issues.Add("Override iOS messaging is not supported and will be ignored");
				}

				if (!this.IsSmsMessagingOverrideSupported && pushTemplate.OverrideSms)
				{
					issues.Add("Override SMS messaging is not supported and will be ignored");
				}

				if (!this.IsFacebookMessagingOverrideSupported && pushTemplate.OverrideMessenger)
				{
					issues.Add("Override Facebook messaging is not supported and will be ignored");
				}
			}
			catch (Exception ex)
			{
				PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Replaces the base behaviour without calling it. Every metric with a ChannelID is made
		/// default, and metrics without one are left unchanged rather than cleared.
		/// </summary>
		protected override void SetDefaultReportingMetrics(List<ReportMetric> metrics)
		{
			foreach (ReportMetric m in metrics)
			{
				if (m.ChannelID.HasValue)
				{
					m.IsDefault = true;
				}
			}
		}

		public override List<string> ValidationIssues
		{
			get
			{
				return base.ValidationIssues;
			}
		}
	}
}
