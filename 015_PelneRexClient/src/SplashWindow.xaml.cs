/*
 * Splash screen that picks a logo image by display scaling, shows the major and minor parts of the
 * executing assembly's file version, and can fade itself out before closing.
 */
using System.Reflection;
using PelneRex.Resonance.ClientFramework;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System;
using PelneRex.Shared;

namespace PelneRex.Client;

/// <summary>
/// The splash window doesn't actually have any functionality within XAML - it's largely controlled in code.
/// </summary>
public partial class SplashWindow : Window
{
    public SplashWindow()
    {
        this.InitializeComponent();
        // A DPI factor of 1.5 or more, e.g. 150% scaling, selects the large logo; anything below
        // uses the normal one.
        double factor = AeroGlassHelper.GetDPIFactor();
        if (factor >= 1.5)
        {
            this.SplashImage.Source = new BitmapImage(new Uri("pack://application:,,,/images/PelneRex-Logo-Splash-Large-New.png"));
        }
        else
        {
            this.SplashImage.Source = new BitmapImage(new Uri("pack://application:,,,/images/PelneRex-Logo-Splash-Normal-New.png"));
        }

        var version = Version.Parse(AssemblyMetadataHelper.GetAssemblyFileVersion(Assembly.GetExecutingAssembly()));
        this.VersionText.Text = $"Version {version.Major}.{version.Minor}";
    }

    public void FadeOutAndClose(TimeSpan duration)
    {
        // Opacity animates from fully visible to transparent, and the window closes only once the
        // animation completes.
        var anim = new DoubleAnimation(1.0, 0.0, new Duration(duration));
        anim.Completed += (_, _) =>
        {
            this.Close();
        };
        this.BeginAnimation(OpacityProperty, anim);
    }
}
