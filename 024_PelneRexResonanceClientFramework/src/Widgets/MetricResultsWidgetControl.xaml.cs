/*
 * Registers the metric results widget as a plugin that is off by default and needs no
 * administration. It tells the host which settings type the widget uses and how to create a new
 * one with a localized title.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Plugins;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using Telerik.Windows.Controls.ChartView;
using System.Windows.Interop;
using System.Printing;
using Microsoft.Win32;
using System.Windows.Markup;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    [ResonancePlugin(
        "c8ca3e46-3b3d-4e43-925c-49754d413e61",
        TitleKey = "PelneRex.Client.Globalization.Shared.MetricResults",
        IsAdministrationRequired = false,
        IsEnabledByDefault = false,
        Type = "Widget",
        XAMLFileName = "/PelneRex.Client;component/Widgets/MetricResultsWidgetControl.xaml",
        IsDocumentDatabaseEnabled = true)]
    public partial class MetricResultsWidgetControl : WidgetControl
    {
        public MetricResultsWidgetControl()
            :base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Localized name the host shows for this widget.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return Client.Globalization.Shared.MetricResults;
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(MetricResultsWidget);
            }
        }

        /// <summary>
        /// Sets Title to the localized metric results name, whereas the widget's own default title
        /// is a fixed English string.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            //create a new instance
            var instance = new MetricResultsWidget() { Title = Client.Globalization.Shared.MetricResults };
            
            return instance;
        }
    }
}
