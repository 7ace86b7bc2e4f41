/*
 * A channel admin page that edits a ChannelMarigold: it tells the base class which object type to
 * create and edit, and it supplies the display name, icon, contact wording and category. The
 * password box is kept in step with the current channel's Password by hand. The box is loaded
 * whenever the current channel changes, and each edit in the box is written back to the channel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

/// <summary>
/// The Marigold channel's settings page: the service address and sign-in, the opt-out message and
/// the priority its data imports run at (the names DataImportPriorityConverter shows).
/// </summary>
[ResonancePlugin(
    "0b7f6c2e-5d1a-4c8e-9f3b-2a6d8e4c1f70",
    Type = "ChannelAdminDesigner",
    Icon = "pack://application:,,,/PelneRex.Client;component/images/marigold_64.png",
    TitleKey = "PelneRex.Plugins.Globalization.Shared.MarigoldChannelAdmin",
    XAMLFileName = "/PelneRex.Client;component/MarigoldChannelAdmin.xaml",
    IsAdministrationRequired = false)]
public partial class MarigoldChannelAdmin : ChannelAdminBase
{
    /// <summary>
    /// Display text for each import priority, keyed by enum member; being static, every page
    /// instance shares this one table.
    /// </summary>
    public static readonly Dictionary<DataImportPriority, string> DataImportPriorityOptions = new()
    {
        [DataImportPriority.Low] = "Low",
        [DataImportPriority.Normal] = "Normal",
        [DataImportPriority.High] = "High",
        [DataImportPriority.Urgent] = "Urgent"
    };

    public MarigoldChannelAdmin()
    {
        this.InitializeComponent();
    }

    public override string DisplayName => PelneRex.Plugins.Globalization.Shared.MarigoldChannelAdmin;

    /// <summary>
    /// Same pack URI as the Icon given in the plugin attribute above, so a change to one belongs in
    /// both.
    /// </summary>
    public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/marigold_64.png";

    public override string ContactKeyName => "Email Address";

    public override string ContactKeyPluralName => "Email Addresses";

    public override string Category => PelneRex.Plugins.Globalization.Shared.EmailTitle;

    public override Type ObjectType => typeof(ChannelMarigold);

    /// <summary>
    /// Hands the base class a fresh ChannelMarigold, the same type ObjectType reports.
    /// </summary>
    public override ISerializor CreateNewObjectInstance() => new ChannelMarigold();

    protected override void OnCurrentChannelChanged()
    {
        base.OnCurrentChannelChanged();
        // PasswordBox.Password is not a dependency property and cannot be bound, so it is set
        // here; no Marigold channel, or a null password, shows an empty box.
        MarigoldPassword.Password = (CurrentChannel as ChannelMarigold)?.Password ?? string.Empty;
    }

    private void MarigoldPassword_OnPasswordChanged(object sender, RoutedEventArgs e)
    {
        // The inequality check skips the write when nothing differs, as when setting the box from
        // the channel on channel change raises this event, so loading a channel never writes its
        // own password back.
        if (CurrentChannel is ChannelMarigold channel && channel.Password != MarigoldPassword.Password)
        {
            channel.Password = MarigoldPassword.Password;
        }
    }
}
