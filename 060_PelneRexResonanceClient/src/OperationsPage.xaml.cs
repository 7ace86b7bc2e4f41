using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared;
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
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using System.ComponentModel.Design.Serialization;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// Interaction logic for OperationsPage.xaml
    /// </summary>
    [ResonancePlugin(
        "e3aaade4-441e-4242-b5d0-28229e2af7ad",
        Type = "ClientPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Pages/OperationsPage.xaml",
        IsOperationsRequired = true,
        IsAdministrationRequired = false)]
    public partial class OperationsPage : ClientPage
    {
    }
}
