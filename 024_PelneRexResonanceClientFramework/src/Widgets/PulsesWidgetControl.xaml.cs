/*
 * Shows a pulses widget on screen and keeps its embedded message page part in step with the
 * widget's settings. When a widget is attached, the page part gets the main window as its page
 * host and Refresh runs. After that, a change to any of the five filter properties runs Refresh
 * again. Refresh turns the settings into a fresh page part configuration, applies it to the part's
 * model and fetches the latest messages, and it does nothing until a page host exists. A broadcast
 * carrying a refreshPulses key also triggers Refresh.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Pulses;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    [ResonancePlugin("dc119851-56a8-4033-b03f-26e685a2f957",
        TitleKey = "PelneRex.Client.Globalization.Shared.Pulses",
        DescriptionKey = "PelneRex.Client.Globalization.Shared.ProvidesAccessToRPISInBuiltCollaborationTool",
        IsAdministrationRequired = false,
        Icon = "/PelneRex.Client;component/images/widgets/pulses.png",
        Type = "Widget",
        XAMLFileName = "/PelneRex.Client;component/Widgets/PulsesWidgetControl.xaml",
        IsDocumentDatabaseEnabled = true)]
    public partial class PulsesWidgetControl : WidgetControl
    {
        public PulsesWidgetControl()
        {
            InitializeComponent();
        }

        public override string DisplayName
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.Pulses;
            }
        }

        public override bool CanCopyDataToClipboard => false;

        public override Type ObjectType
        {
            get
            {
                // Pairs this control with PulsesWidget, the settings type it expects to find in
                // Widget.
                return typeof(PulsesWidget);
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            // New instances start out using the localized default title.
            return new PulsesWidget()
            {
                UseDefaultTitle = true
            };
        }

        protected override void OnWidgetChanged()
        {
            try
            {
                base.OnWidgetChanged();

                if (Widget is PulsesWidget notebookWidget)
                {
                    // The page host is set once, and only when the main window implements
                    // IClientPageHost. Without it Refresh below skips all work, so this step must
                    // come first.
                    if (pulseMessagePagePart.PageHost == null && Application.Current.MainWindow is IClientPageHost)
                    {
                        pulseMessagePagePart.PageHost = (IClientPageHost)Application.Current.MainWindow;
                    }

                    // Refresh with the latest configuration.
                    this.Refresh();

                    this.ForceParentPanelUpdate(true);
                }
            }
            catch (Exception ex)
            {
                // Failures here, including the wrapped error that Refresh throws, go to the UI
                // exception handler instead of reaching the caller.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void OnWidgetPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                if (Widget is PulsesWidget notebookWidget)
                {
                    // Only these five properties feed the page part configuration, so changes such
                    // as title or size skip the reload.
                    if (e.PropertyName == nameof(Widgets.PulsesWidget.ShowOnlyMentions) ||
                        e.PropertyName == nameof(Widgets.PulsesWidget.FilterOnDuration) ||
                        e.PropertyName == nameof(Widgets.PulsesWidget.FilterDurationDays) ||
                        e.PropertyName == nameof(Widgets.PulsesWidget.RelatedFileIDFilter) ||
                        e.PropertyName == nameof(Widgets.PulsesWidget.ShowSystemMessages))
                    {
                        // Refreshing with the latest configuration.
                        this.Refresh();
                    }

                    // Runs for every property change, including the five filters, after any
                    // refresh.
                    HandleWidgetPropertyChanged(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public override void Refresh()
        {
            try
            {
                if (pulseMessagePagePart.PageHost != null)
                {
                    // The refresh time is stamped before the work starts, so it is updated even if
                    // loading later throws.
                    SetCurrentValue(LastAutoRefreshTimeProperty, DateTime.Now);

                    if (Widget is PulsesWidget notebookWidget)
                    {
                        // A new configuration is built on each call rather than edited in place,
                        // and this widget always sets the backgroundRefresh flag to true.
                        var configuration = new PagePartConfiguration();
                        configuration.SetSimpleValue("showMentionsFilter", notebookWidget.ShowOnlyMentions);
                        configuration.SetSimpleValue("withinDurationFilter", notebookWidget.FilterOnDuration);
                        configuration.SetSimpleValue("withinDurationDays", notebookWidget.FilterDurationDays);
                        configuration.SetSimpleValue("relatedFileIDFilter", notebookWidget.RelatedFileIDFilter);
                        configuration.SetSimpleValue("showSystemMessages", notebookWidget.ShowSystemMessages);
                        configuration.SetSimpleValue("backgroundRefresh", true);
                        pulseMessagePagePart.Configuration = configuration;
                        (pulseMessagePagePart.Model as PulseMessagePagePartModel).ApplyCurrentConfiguration();
                    }

                    // Messages are fetched even when Widget is not a PulsesWidget, using whatever
                    // configuration the part already holds.
                    pulseMessagePagePart.GetLatestMessages();
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a widget-specific user exception built from the
                // original.
                throw WidgetUserException.FailedToRefreshPulsesWidget(ex);
            }
        }

        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                // Only the presence of the key matters; its value is never read, and a null
                // dictionary is ignored.
                if (parameters != null && parameters.ContainsKey("refreshPulses"))
                {
                    this.Refresh();
                }
            }
            catch
            {

            }
        }
    }
}
