/*
 * Two plugin-registered designers tell the content framework which Facebook insert type they edit,
 * create empty instances of it, and supply names, an icon and permission flags; both allow editing
 * only. The social plugin designer also watches its selected plugin and, on any change, has the
 * insert revalidate and report an edit. Two WPF value converters turn OptimizationGoal and
 * PictureSource values into display strings and back, using lookup tables held by
 * FacebookBroadcastOfferDesigner.
 */
using PelneRex.Resonance.ClientFramework.DigitalContent;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [ResonancePlugin("df0a66f9-3249-4761-a875-008e1adb1cd8",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookSocialPluginDesigner",
        IsAdministrationRequired = false,
        Type = "ContentInsertDesigner",
        XAMLFileName = "/PelneRex.Client;component/FacebookSocialPluginDesigner.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png")]
    public partial class FacebookSocialPluginDesigner : ContentInsertDesignerBase
    {
        /// <summary>
        /// Filled in by the load handler from the base class's ContentInsert; it stays null until
        /// then, and the property change handler depends on it being set.
        /// </summary>
        private FacebookSocialPluginInsert _contentInsert;

        public FacebookSocialPluginDesigner()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns an empty insert of the same type ObjectType reports, so these two members must
        /// change together.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new FacebookSocialPluginInsert();
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(FacebookSocialPluginInsert);
            }
        }

        public override string DisplayName
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.FacebookSocialPlugin;
            }
        }

        public override string Title
        {
            // Title and DisplayName return the same resource string here, unlike the visit button
            // designer, which uses separate page and page button strings.
            get { return PelneRex.Plugins.Globalization.Shared.FacebookSocialPlugin; }
        }
        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png"; }
        }

        /// <summary>
        /// Of the three permission flags, only editing is turned on; the chooser and the file info
        /// view stay off.
        /// </summary>
        public override bool IsChooserAllowed
        {
            get { return false; }
        }

        public override bool IsEditAllowed
        {
            get { return true; }
        }

        public override bool IsViewFileInfoAllowed
        {
            get { return false; }
        }

        private void thisSocialPluginDesigner_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // A null ContentInsert throws on the next line, and a different insert type throws
                // on this cast; either way control goes to the catch block and no subscription is
                // made.
                this._contentInsert = (FacebookSocialPluginInsert)this.ContentInsert;
                if (this._contentInsert.SelectedPlugin != null)
                {
                    // Only the plugin object present at this moment is subscribed; if
                    // SelectedPlugin is null, no change notifications reach the insert.
                    this._contentInsert.SelectedPlugin.PropertyChanged += this.SelectedPlugin_PropertyChanged;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through the application's UI handler rather than escaping
                // the event handler.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Every property change triggers both calls, whatever e.PropertyName is; the sender is
        /// ignored and the change is reported under the name "SelectedPlugin".
        /// </summary>
        private void SelectedPlugin_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this._contentInsert.ValidationStateChanged();
            this._contentInsert.PropogateEditStatus(nameof(this._contentInsert.SelectedPlugin));
        }
    }

    [ResonancePlugin("bfdfb729-8f93-4cee-822d-8850042314f1",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookVisitButtonDesigner",
        IsAdministrationRequired = false,
        Type = "ContentInsertDesigner",
        XAMLFileName = "/PelneRex.Client;component/FacebookVisitButtonDesigner.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png")]
    public partial class FacebookVisitButtonDesigner : ContentInsertDesignerBase
    {
        public FacebookVisitButtonDesigner()
        {
            this.InitializeComponent();
        }

        public override ISerializor CreateNewObjectInstance()
        {
            return new FacebookVisitButtonInsert();
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(FacebookVisitButtonInsert);
            }
        }

        public override string DisplayName
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.FacebookPage;
            }
        }

        public override string Title
        {
            get { return PelneRex.Plugins.Globalization.Shared.FacebookPageButton; }
        }
        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png"; }
        }

        public override bool IsChooserAllowed
        {
            get { return false; }
        }

        public override bool IsEditAllowed
        {
            get { return true; }
        }

        public override bool IsViewFileInfoAllowed
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Shows the text for a known goal; for an unmapped goal, null or any other type, the input
    /// value is returned unchanged.
    /// </summary>
    [ValueConversion(typeof(OptimizationGoal), typeof(string))]
    public class OptimizationGoalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is OptimizationGoal goal)
            {
                if (FacebookBroadcastOfferDesigner.OptimizationGoals.ContainsKey(goal))
                {
                    return FacebookBroadcastOfferDesigner.OptimizationGoals[goal];
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ContainsValue gates the lookup, but the lookup itself compares case-insensitively
            // and takes the first key whose text matches; strings not in the table are passed back
            // as they are.
            if (value is string str && FacebookBroadcastOfferDesigner.OptimizationGoals.ContainsValue(str))
            {
                return FacebookBroadcastOfferDesigner.OptimizationGoals.Where(
                    item => string.Equals(item.Value, str, StringComparison.InvariantCultureIgnoreCase)).Select(item => item.Key).FirstOrDefault();
            }

            return value;
        }
    }

    /// <summary>
    /// Follows the same pattern as OptimizationGoalConverter, using the PictureModes table and the
    /// PictureSource enum.
    /// </summary>
    [ValueConversion(typeof(PictureSource), typeof(string))]
    public class PictureSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is PictureSource source)
            {
                if (FacebookBroadcastOfferDesigner.PictureModes.ContainsKey(source))
                {
                    return FacebookBroadcastOfferDesigner.PictureModes[source];
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // When no entry matches, the string itself is returned, so an unknown text reaches the
            // binding source unchanged.
            if (value is string str && FacebookBroadcastOfferDesigner.PictureModes.ContainsValue(str))
            {
                return FacebookBroadcastOfferDesigner.PictureModes.Where(
                    item => string.Equals(item.Value, str, StringComparison.InvariantCultureIgnoreCase)).Select(item => item.Key).FirstOrDefault();
            }

            return value;
        }
    }
}
