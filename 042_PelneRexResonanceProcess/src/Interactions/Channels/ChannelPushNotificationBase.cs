/*
 * Base for non-broadcast push notification channels, built on the dataflow channel base. Virtual
 * capability flags supply defaults that subclasses override: Android and iOS overrides on, and
 * SMS, Facebook, message actions and re-targeting tags off. AddRuntimeValidationForActivity
 * compares a direct push template against these flags and warns about settings that will be
 * ignored. The class also builds the fulfillment state flow from a single Targeted state, adds a
 * Duplicates metric when a contact key is set, and keeps the flow's name in step with the
 * channel's Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.Interactions.Offers;

// <warning-disable>
#pragma warning disable CS0108 // Member hides inherited member, missing new keyword
// <warning-enable>

namespace PelneRex.Resonance.Process.Interactions.Channels
{
	public abstract class ChannelPushNotificationBase : ChannelDataflowBase, IChannelPushNotification
	{
		protected ChannelPushNotificationBase()
			: base()
		{
			IsSuppressionTableOverridden = false;
		}

		public override string SubTypeName
		{
			get
			{
				return "Mobile";
			}
		}

		/// <summary>
		/// Extends the base rule parameters with the default filter's rule meta items whenever a
		/// default filter is set.
		/// </summary>
		public override ParameterList<IParameter> RuleParameters
		{
			get
			{
				var parameters = base.RuleParameters;
				if (this.DefaultFilter != null)
				{
					parameters.AddRange(this.DefaultFilter.RuleMetaItems, true);
				}
				return parameters;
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

		public virtual bool IsRetargetingTagsSupported
		{
			get
			{
				return false;
			}
		}

		public virtual bool IsMessageActionsSupported
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// A new list is built on each read; runtime validation consults it only when
		/// IsMessageActionsSupported is true.
		/// </summary>
		public virtual IEnumerable<MessageActionEnum> SupportedMessageActions
		{
			get
			{
				return new List<MessageActionEnum>
				{
					MessageActionEnum.Home,
					MessageActionEnum.LandingPage,
					MessageActionEnum.WebPage,
					MessageActionEnum.DeepLink,
					MessageActionEnum.Share
				};
			}
		}

		public override bool RequiresDatabaseObjects
		{
			get
			{
				return false;
			}
		}

		public override bool IsExternalServiceSupported
		{
			get { return true; }
		}

		public override bool IsURLShortenerWebAdaptorSupported
		{
			get { return false; }
		}

		protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
		{
			var fulfillments = base.BuildChannelFulfillmentMetrics();

			// The Duplicates metric is reported only when a contact key exists, and its ID is
			// derived from this channel's ID through GetDuplicateMetricID.
			if (this.ContactKey != null)
			{
				fulfillments.InitialStates.Add(new FulfillmentMetric
				{
					Name = "Duplicates",
					Channel = this,
					ID = GetDuplicateMetricID(this.ID),
				});
			}

			return fulfillments;
		}

		public override List<string> ValidationIssues
		{
			get
			{
				return base.ValidationIssues;
			}
		}

		public override bool IsBroadcastChannel
		{
			get
			{
				return false;
			}
		}

		public override Offers.IOfferTemplate CreateEmptyOfferTemplate()
		{
			return new Offers.PushNotificationTemplate();
		}

		/// <summary>
		/// Adds warnings for template settings this channel cannot honour. Templates that are not a
		/// PushNotificationDirectTemplate get only the base checks.
		/// </summary>
		protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, Offers.IOfferTemplate template)
		{
			try
			{
				base.AddRuntimeValidationForActivity(issues, activity, template);

				var pushTemplate = template as Offers.PushNotificationDirectTemplate;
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

				// An action of None is never flagged. When actions are unsupported, any other
				// action is flagged; when they are supported, only an action outside
				// SupportedMessageActions is flagged. For example, with the defaults DeepLink is
				// flagged because IsMessageActionsSupported is false, while a subclass returning
				// true would accept it because DeepLink is in the list.
				if ((!this.IsMessageActionsSupported && pushTemplate.NotifyAction != MessageActionEnum.None)
					|| (this.IsMessageActionsSupported && pushTemplate.NotifyAction != MessageActionEnum.None && !SupportedMessageActions.Contains(pushTemplate.NotifyAction)))
				{
					issues.Add(string.Format("Message action of type '{0}' is not supported and will be ignored", pushTemplate.NotifyAction.ToString()));
				}

				// The null-conditional combined with == true treats a null tag collection like an
				// empty one, so only templates with at least one tag are flagged.
				if (!this.IsRetargetingTagsSupported
					&& pushTemplate.Tags?.Any() == true)
				{
					issues.Add("Re-targeting tags are not supported and will be ignored");
				}
			}
			catch (Exception ex)
			{
				PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		#region Channel Specific States

		/// <summary>
		/// Every flow starts from one Targeted state with a one-day lifespan, recorded in the
		/// Selected field and identified by this channel's ID. AddChannelSpecificStates runs after
		/// the flow is created, so subclasses can attach their own states to that Targeted state.
		/// </summary>
		protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
		{
			var targetedState = new ChannelFulfillmentState
			{
				DaysLifespan = 1,
				DBFieldName = "Selected",
				Description = PelneRex.Shared.Globalization.Shared.AllSelectedTargetsOfThisActivity,
				Name = "Targeted",
				StateType = eFulfillmentStateType.TransitionalState,
				ID = this.ID,
				Channel = this,
			};

			// Named "{Name} state flow"; a channel named Push Offers, for example, yields "Push
			// Offers state flow". The Name setter rewrites this once the flow exists.
			FulfillmentStateFlow flow = new FulfillmentStateFlow()
			{
				Name = string.Format("{0} state flow", Name),
				InitialStates = { targetedState }
			};

			AddChannelSpecificStates(targetedState);
			return flow;
		}

		public override string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				// The base name is set first, so the Name read below already returns the new
				// value.
				base.Name = value;

				// Before the flow has been built there is nothing to rename, and the build itself
				// uses the current Name.
				if (this._channelFulfillmentStates != null)
				{
					this._channelFulfillmentStates.Name = string.Format("{0} state flow", Name);
				}
			}
		}

		#endregion
	}
}
