/*
 * Delivers web content through a fixed web channel that each instance builds itself, instead of a
 * channel the user selects. The WebContent setter tracks the template's OnSave event, so saving
 * the template revalidates the activity. BuildActions produces a single ActionChannelExecution
 * that uses the template as its offer template and adds seed groups when there are any. The
 * activity lists itself as its only fulfillment activity, and validation requires web content that
 * reports itself valid.
 */
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class WebContentActivity : FulfillmentActionActivityBase
    {
        /// <summary>
        /// A new channel object is created for each activity, but every instance gets the same
        /// hard-coded ID and cannot replace the channel later.
        /// </summary>
        private readonly ChannelWeb _webChannel;
        private WebTemplate _webContent;

        public WebContentActivity()
        {
            _webChannel = new ChannelWeb()
            {
                Name = "Web Content",
                CallExternalService = false,
                ID = new Guid("48d52f04-9750-4c66-923d-d617d2540b7e")
            };

            // Fulfillment states are set up once here, before the channel is exposed through
            // FulfillmentChannel.
            _webChannel.InitializeFulfillmentStates();
        }
        
        [SerializorProperty("wC", IsDynamic = true)]
        public WebTemplate WebContent
        {
            get
            {
                return _webContent;
            }
            set
            {
                // Assigning the same template again does nothing. Otherwise the OnSave handler
                // moves from the old template to the new one.
                if (_webContent == value)
                {
                    return;
                }
                            
                if (_webContent != null)
                {
                    _webContent.OnSave -= _WebContent_OnSave;
                }

                // No undo action is recorded for this property.
                _webContent = value;

                if (_webContent != null)
                {
                    _webContent.OnSave += _WebContent_OnSave;
                }

                RaisePropertyChanged("WebContent");

                this.ValidationStateChanged();
            }
        }
        private void _WebContent_OnSave(object sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        public override IChannel FulfillmentChannel
        {
            get { return _webChannel; }
        }
        public override bool IsValidEndActivity
        {
            get { return false; }
        }
        public override string SubTypeName
        {
            get
            {
                return "Web Content";
            }
        }

        public override List<IActionDataflow> BuildActions()
        {
            // The offer name is the fixed text "NA", and the template may be null when no web
            // content has been set.
            var action = new ActionChannelExecution
            {
                Name = Name,
                Description = Description,
                Channel = _webChannel,
                ActivityName = Name,
                OfferName = "NA",
                ActivityID = this.ID,
                OfferTemplate = _webContent,
            };

            // Seed groups are assigned only when present, so a null value leaves the action's own
            // default in place.
            var seeds = DataflowSeedGroups;
            if (seeds != null)
            {
                action.SeedGroups = seeds;
            }

            return new List<IActionDataflow>
            {
                action
            };
        }

        /// <summary>
        /// Each read returns a new one-item list containing this activity.
        /// </summary>
        public override List<IFulfillmentActivity> FulfillmentActvities
        {
            get
            {
                return new List<IFulfillmentActivity>
                {
                    this
                };
            }
        }

        protected override string ReportObjectName
        {
            get
            {
                return string.Empty;
            }
        }

        protected override string ReportObjectDescription
        {
            get
            {
                return string.Empty;
            }
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;

                // A missing template and an invalid template are reported as mutually exclusive
                // issues.
                if (WebContent == null)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheWebContent());
                }
                else
                {
                    if (!WebContent.IsValid)
                    {
                        issues.Add(ValidationIssue.TheWebContentConfigurationIsNotValid());
                    }
                }

                return issues;
            }
        }
    }
}
