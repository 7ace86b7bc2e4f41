/*
 * Configures a workflow step that sends data through a channel, optionally using an offer's
 * template, with offer history turned off. Changes to Channel and Offer record undo/redo steps and
 * refresh validation. A channel change can also tell the workflow that this activity was detached.
 * UpdateChannelDefaults fills an empty channel from the offer's delivery methods. BuildActions
 * turns the current channel and offer into one ActionChannelExecution.
 * ActivityOnlyValidationIssues checks the same pair in a fixed order and reports only the first
 * problem it finds.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// The data transfer activity, which allows this workflow to send data through a channel,
    /// optionally using an offer, without recording offer history.
    /// </summary>
    public class DataTransferActivity : ActionActivityBase
    {
        /// <summary>
        /// Null until configured; BuildActions reads members of this channel whenever an offer is
        /// set, so it expects a channel then.
        /// </summary>
        private IChannelDataflow _channel;
        private Offer _Offer;

        [SerializorProperty("ch", IsUpdatableFromSession = true)]
        public IChannelDataflow Channel
        {
            get
            {
                return _channel;
            }
            set
            {
                if (_channel == value)
                {
                    return;
                }
                // Detach is signalled only when a workflow exists and a channel is cleared or
                // swapped for a different ID. Going from no channel to one does not detach.
                if (Workflow != null && !IsDeserializing)
                {
                    if (value == null ||
                        (_channel != null && value != null && !IsDeserializing && _channel.ID != value.ID))
                    {
                        Workflow.OnActivityDetached(this);
                    }
                }

                // Undo and redo go back through this setter, so they repeat the detach check and
                // validation refresh.
                AddUndoRedoAction<IChannelDataflow>(
                    "channel",
                    x =>
                    {
                        this.Channel = x;
                    }, _channel, value);

                _channel = value;
                RaisePropertyChanged("Channel");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("ofr", IsDynamic = true)]
        public Offer Offer
        {
            get
            {
                return _Offer;
            }
            set
            {
                if (_Offer == value)
                {
                    return;
                }
                // The save handler is moved from the old offer to the new one, so only the current
                // offer's saves refresh validation.
                if (_Offer != null)
                {
                    _Offer.OnSave -= _Offer_OnSave;
                }
                AddUndoRedoAction<Offer>(
                    "offer",
                    x =>
                    {
                        this.Offer = x;
                    }, _Offer, value);
                _Offer = value;
                if (_Offer != null)
                {
                    _Offer.OnSave += _Offer_OnSave;
                }
                RaisePropertyChanged("Offer");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// A saved offer may have changed its templates or validity, which the validation checks
        /// read.
        /// </summary>
        private void _Offer_OnSave(object sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        public override bool HasAssetOutputs
        {
            get { return true; }
        }

        /// <summary>
        /// Matches DisableOfferHistory being set on the built action.
        /// </summary>
        public override bool ProducesOfferHistory
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Updates the current channel to default to the default channel,
        /// if no channel is configured.
        /// </summary>
        public void UpdateChannelDefaults(Channels.Channels channels)
        {
            try 
            {
                // Runs only when an offer is set and no channel is chosen yet.
                if (_Offer == null || _channel != null)
                    return;

                // Templates are tried in order. For each one, a default channel with the same
                // delivery method is preferred, and the first channel with that method is the
                // fallback.
                foreach (var offer in _Offer.OfferTemplateList)
                {
                    var defaultChannel = channels.Where(
                        ch => ch.DeliveryMethod == offer.DeliveryMethod &&
                            ch.IsDefault &&
                            ch is IChannelDataflow).Select(ch => (IChannelDataflow)ch).FirstOrDefault();
                    if (defaultChannel == null)
                    {
                        defaultChannel = channels.Where(
                            ch => ch.DeliveryMethod == offer.DeliveryMethod &&
                                ch is IChannelDataflow).Select(ch => (IChannelDataflow)ch).FirstOrDefault();
                    }
                    // A disabled match skips to the next template rather than to another channel.
                    // If no template yields an enabled channel, the channel stays null.
                    if (defaultChannel != null && !defaultChannel.IsDisabled)
                    {
                        // Goes through the setter, so the choice is recorded for undo and
                        // revalidated.
                        Channel = defaultChannel;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<IFulfillmentActivity> FulfillmentActvities
        {
            get { return new List<IFulfillmentActivity>(); }
        }
        public override bool IsFulfillmentActivity
        {
            get { return false; }
        }

        public override bool IsPassInputActivity
        {
            get { return true; }
        }

        protected override string ReportObjectDescription
        {
            get { return string.Empty; }
        }

        protected override string ReportObjectName
        {
            get { return string.Empty; }
        }

        public override string SubTypeName
        {
            get
            {
                return "Data Transfer";
            }
        }

        public override List<IActionDataflow> BuildActions()
        {
            // Always exactly one action, even with no offer.
            var actions = new List<IActionDataflow>();

            var templateExec = new ActionChannelExecution();
            if (_Offer != null)
            {
                // The template is picked by the channel's default data transfer delivery method.
                templateExec.OfferTemplate = _Offer.GetFirstTemplate(_channel.DefaultDataTransferDeliveryMethod);
                templateExec.OfferName = _Offer.Name;
                templateExec.OfferID = _Offer.ID;
            }
            else
            {
                // Without an offer, the action still gets an offer name, using this placeholder.
                templateExec.OfferName = "NA";
            }
            templateExec.Channel = _channel;
            templateExec.Name = Name;
            templateExec.ActivityID = ID;
            templateExec.ActivityName = Name;
            // This run records no offer history, and the action is also set to ignore the
            // execution window.
            templateExec.DisableOfferHistory = true;
            templateExec.IgnoreExecutionWindow = true;
            actions.Add(templateExec);
            return actions;
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var errors = base.ActivityOnlyValidationIssues;

                // The checks are an else-if chain, so at most one activity-specific issue is
                // added: the first that applies, in this order.
                if (_channel == null)
                {
                    errors.Add(ValidationIssue.PleaseConfigureAChannelSupportedByTheDataTransferActivity());
                }
                else if (!_channel.IsDataTransferActivitySupported)
                {
                    errors.Add(ValidationIssue.SelectedChannelDoesNotSupportTheDataTransferActivity());
                }
                else if (_channel.RequiresTemplate && _Offer == null)
                {
                    errors.Add(ValidationIssue.PleaseConfigureAnOfferThatSupportsTheSelectedChannel());
                }
                else if (_Offer != null && !_Offer.IsValid)
                {
                    errors.Add(ValidationIssue.ConfiguredOfferHasValidationIssues());
                }
                else if (_Offer != null && _Offer.IsFileTemplate)
                {
                    errors.Add(ValidationIssue.OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnActivity(Offer.Name));
                }
                else if (_Offer != null && _Offer.GetFirstTemplate(_channel.DeliveryMethod) == null)
                {
                    errors.Add(ValidationIssue.ConfiguredOfferDoesNotSupportTheSelectedChannel());
                }

                return errors;
            }
        }
    }
}
