/*
 * Declares the PropertyChanged event that lets the partial InteractionDesignerPage class meet the
 * INotifyPropertyChanged contract.
 */
using System;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.ClientFramework;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Media.Animation;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Shared;
using System.Xml.XPath;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.Client.InteractionDesigner;
using System.IO.Compression;
using System.Xml.Serialization;
using PelneRex.Resonance.Client;
using PelneRex.Resonance.ClientFramework.Controls;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// Interaction logic for InteractionDesignerPage.xaml
    /// </summary>
    public partial class InteractionDesignerPage : ClientPage, INotifyPropertyChanged, IConfigPanelHost
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// As a field-like event it stays null until a handler subscribes, so any code raising it
        /// must check for null first. WPF data binding listens on it to learn which property name
        /// changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
