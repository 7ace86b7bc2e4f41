using PelneRex.Client.ErrorCodes;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.Client.Logging;
using PelneRex.Resonance.Client.Web.RequestResponse;
using PelneRex.Resonance.Client.Web;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Transport;
using PelneRex.Resonance.Common;
using PelneRex.Resonance.Web.Shared.Model;
using PelneRex.Shared;
using PelneRex.Shared.Messages;
using PelneRex.Shared.Web.Plugins;
using PelneRex.Shared.Plugins;
using System;
using System.Diagnostics.Contracts;
using System.IO.Compression;
using System.Net.WebSockets;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.UI.ListView;
using PelneRex.Plugins.ErrorCodes;
using PelneRex.Resonance.Web.Shared.Utility;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using System.ComponentModel.Design.Serialization;
using PelneRex.Resonance.Client.Controls;
using Telerik.Windows.Documents.Flow.Model;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// Interaction logic for OperationsPage.xaml
    /// </summary>
    [ResonancePlugin(
        "e3aaade4-441e-4242-b5d0-28229e2af7ad",
        Type = "ClientPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Resonance.Client;component/Pages/OperationsPage.xaml",
        IsOperationsRequired = true,
        IsAdministrationRequired = false)]
    public partial class OperationsPage : ClientPage
    {
    }
}
