using System;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.ClientFramework;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Media.Animation;
using PelneRex.Resonance.Common.Services;
using PelneRex.Resonance.Common.Services.Workflow;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Shared;
using Telerik.Windows.Controls.ScheduleView;
using System.Xml.XPath;
using PelneRex.Resonance.Client.Designer.Activity.OfferComposite;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.Common.Services.ResonanceClient;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.Client.InteractionDesigner.Blocks;
using PelneRex.Resonance.ClientFramework.Processing;
using PelneRex.Resonance.Client.Processing;
using System.IO.Compression;
using PelneRex.Resonance.Client.Messaging;
using System.Xml.Serialization;
using PelneRex.Resonance.Client.Infrastructure;
using PelneRex.Resonance.Client;
using PelneRex.Resonance.Client.InteractionDesigner.Activities;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.Common.Services.AI;
using PelneRex.Resonance.ClientFramework.Status;
using PelneRex.Resonance.Common.Services.Marketing;
using PelneRex.Resonance.Common.Services.Marketing.Activities;
using PelneRex.Plugins.ErrorCodes.Plugin;
using PelneRex.Resonance.ClientFramework.Central;
using PelneRex.Resonance.ClientFramework.Dialog;
using System.Windows.Threading;
using PelneRex.Resonance.Client.InteractionDesigner.Activities.Marketing;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls.Navigation;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// Interaction logic for InteractionDesignerPage.xaml
    /// </summary>
    [ResonancePlugin("660822ac-04a1-453e-8b9d-23fda3dfae28",
        IsAdministrationRequired = false,
        Type = "ClientPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Resonance.Client;component/Pages/InteractionDesignerPage.xaml")]
    public partial class InteractionDesignerPage : ClientPage, INotifyPropertyChanged, IConfigPanelHost
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Required by INotifyPropertyChanged; WPF bindings subscribe here to refresh their
        /// targets. The field stays null until a handler attaches, so raise it with a
        /// null-conditional invoke. Pass the exact property name, because a misspelled name updates
        /// nothing and throws nothing. WPF treats a null or empty name as "all properties changed"
        /// and re-reads every binding.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
