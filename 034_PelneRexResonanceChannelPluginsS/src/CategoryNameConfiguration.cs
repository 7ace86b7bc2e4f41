/*
 * Holds an editable category-name template for outgoing messages and keeps change notifications
 * flowing from it to the owning object. Assigning the text builder subscribes this object to its
 * edit-status and property events and gives it a context of bracketed labels such as "[Trigger]"
 * in place of real values. A separate part factory is filled with templates whose context keys
 * match the keys that GetTextContext sets. When the builder's text changes, the CategoryName
 * change and a validation refresh are raised.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    public class CategoryNameConfiguration : SerializorBase
    {
        private TextBuilder _categoryNameTextBuilder;

        /// <summary>
        /// Assigning through the property, not the field, makes the new builder get its event
        /// subscriptions and label context straight away.
        /// </summary>
        public CategoryNameConfiguration()
        {
            CategoryNameTextBuilder = new TextBuilder();
            CurrentTextPartFactory = new TextPartFactory();
            InitializeFactory(CurrentTextPartFactory);
        }

        /// <summary>
        /// Category name associated with the message. SendGrid requires that category names must not exceed 255 characters.
        /// </summary>
        public TextBuilder CategoryNameTextBuilder
        {
            get
            {
                return _categoryNameTextBuilder;
            }
            set
            {
                // Reassigning the same builder returns early, so handlers are never attached twice
                // and no change event is raised.
                if (object.ReferenceEquals(_categoryNameTextBuilder, value))
                {
                    return;
                }
                // The old builder is detached first so it stops driving this object's
                // notifications and edit status once replaced.
                if (_categoryNameTextBuilder != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_categoryNameTextBuilder);
                    _categoryNameTextBuilder.PropertyChanged -= _categoryNameTextBuilder_PropertyChanged;
                }
                _categoryNameTextBuilder = value;
                if (_categoryNameTextBuilder != null)
                {
                    MonitorChildObjectEditStatusEvents(_categoryNameTextBuilder);
                    _categoryNameTextBuilder.PropertyChanged += _categoryNameTextBuilder_PropertyChanged;
                    // Each newly attached builder gets the label context, so its text shows the
                    // bracketed labels.
                    SetContext(_categoryNameTextBuilder);
                }
                // This is raised even when the builder is set to null.
                RaisePropertyChanged(nameof(CategoryNameTextBuilder));
            }
        }

        public string CategoryName
        {
            get
            {
                // Yields null when no builder is attached.
                return _categoryNameTextBuilder?.Text;
            }
        }

        public void SetContext(TextBuilder context)
        {
            // The arguments are positional: each label lands in the parameter of the same
            // position, so "[Channel]" becomes the channel value and "[TEST]" becomes the
            // test-mode value.
            SetTextContext(context,
                "[Interaction]",
                "[Trigger]",
                "[Activity]",
                "[Offer]",
                "[Channel]",
                "[Offer channel]",
                "[Execution ID]",
                "[Workflow ID]",
                "[Audience ID]",
                "[TEST]"
            );
        }

        public TextPartFactory CurrentTextPartFactory { get; }

        /// <summary>
        /// Only changes to Text are forwarded, and other builder property changes are ignored.
        /// </summary>
        private void _categoryNameTextBuilder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(TextBuilder.Text))
            {
                return;
            }

            RaisePropertyChanged(nameof(CategoryName));
            // Revalidates after every text edit, because the category name is derived directly
            // from the builder's text.
            ValidationStateChanged();
        }

        private static void InitializeFactory(TextPartFactory factory)
        {
            // Each context-value template reads one key, and that key must match a parameter set
            // in GetTextContext. For example, the audience entry reads "dataflowid", which
            // GetTextContext fills from the dataflowID argument. A mismatched key would leave that
            // part with no value.
            var items = new List<ITextPart> {
                new TextPartString          {Name = Shared.String,                   StringValue = string.Empty },
                new TextPartDatePart        {Name = Shared.DatePartLowerCase,               DatePart = DatePartType.Date},
                new TextPartContextValue    {Name = Shared.InteractionName,          ContextKey = "interaction"},
                new TextPartContextValue    {Name = Shared.TriggerName,              ContextKey = "trigger"},
                new TextPartContextValue    {Name = Shared.ActivityName,             ContextKey = "activity"},
                new TextPartContextValue    {Name = Shared.OfferName,                ContextKey = "offer"},
                new TextPartContextValue    {Name = Shared.ChannelNameLowerCase,            ContextKey = "channel"},
                new TextPartContextValue    {Name = Shared.OfferChannelName,         ContextKey = "offerchannel"},
                new TextPartContextValue    {Name = Shared.ExecutionID,              ContextKey = "id"},
                new TextPartContextValue    {Name = Shared.WorkflowID,               ContextKey = "workflowid"},
                new TextPartContextValue    {Name = Shared.AudienceID,         ContextKey = "dataflowid"},
                new TextPartContextValue    {Name = Shared.TestIndicator,                ContextKey = "testmode"},
            };
            // The factory is built once per instance, so all builders used by this object share
            // these templates.
            factory.SetTextPartTemplates(items);
        }

        private void SetTextContext(TextBuilder textBuilder,
            string interactionName,
            string triggerName,
            string activityName,
            string offerName,
            string channelName,
            string offerChannelName,
            string executionID,
            string workflowID,
            string dataflowID,
            string isTest)
        {
            var context = GetTextContext(
                interactionName,
                triggerName,
                activityName,
                offerName,
                channelName,
                offerChannelName,
                executionID,
                workflowID,
                dataflowID,
                isTest);
            // If no builder is passed, the context is built but not applied.
            textBuilder?.SetContext(context);
        }

        private static TextContext GetTextContext(string interactionName,
            string triggerName,
            string activityName,
            string offerName,
            string channelName,
            string offerChannelName,
            string executionID,
            string workflowID,
            string dataflowID,
            string isTest)
        {
            var labelsContext = new TextContext()
            {
            };
            // These ten keys are the full set the templates look up, including "id" for the
            // execution and "testmode" for the test indicator.
            labelsContext.SetParameter("interaction", interactionName);
            labelsContext.SetParameter("trigger", triggerName);
            labelsContext.SetParameter("activity", activityName);
            labelsContext.SetParameter("offer", offerName);
            labelsContext.SetParameter("channel", channelName);
            labelsContext.SetParameter("offerchannel", offerChannelName);
            labelsContext.SetParameter("id", executionID);
            labelsContext.SetParameter("workflowid", workflowID);
            labelsContext.SetParameter("dataflowid", dataflowID);
            labelsContext.SetParameter("testmode", isTest);
            return labelsContext;
        }
    }
}
